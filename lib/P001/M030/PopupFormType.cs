using System;

namespace P001.M030
{
    /// <summary>
    /// 商品选择/商品查询窗体的样式。各单据为同一用途取了不同的名称;
    /// 仓库类(仓位、StyleForStorage、PopupOnhandType)在查询窗体中加上仓库条件。
    /// </summary>
    public enum PopupFormType
    {
        ///<summary>对话框</summary>
        Dialog,
        ///<summary>文件</summary>
        File,
        ///<summary>商品选择</summary>
        GOODSSELECT,
        ///<summary>商品编码</summary>
        GoodsCode,
        ///<summary>模块M030样式</summary>
        M030,
        ///<summary>仅次品商品</summary>
        OnlyDefectGoodsGrid,
        ///<summary>商品资料送单</summary>
        P001M030_Styleid_2,
        ///<summary>库存商品</summary>
        PopupOnhandType,
        ///<summary>简单</summary>
        Simple,
        ///<summary>样式1</summary>
        Style1,
        ///<summary>按仓库</summary>
        StyleForStorage,
        ///<summary>单选商品编码</summary>
        Style_GCodeSingle,
        ///<summary>仓位</summary>
        仓位,
        ///<summary>款式</summary>
        款式,
        ///<summary>自定义</summary>
        自定义
    }
}
