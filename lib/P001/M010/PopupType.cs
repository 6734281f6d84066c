using System;

namespace P001.M010
{
    /// <summary>
    /// 查询控件的样式。各单据为同一用途取了不同的名称,控件按栏位对应(FieldsList)决定查询的资料,
    /// 样式只作记录。往来单位的供应商/客户两项可以组合(|)。
    /// </summary>
    [Flags]
    public enum PopupType
    {
        ///<summary>一般</summary>
        Normal = 0,
        ///<summary>往来单位:供应商</summary>
        PopupRelUnitStyle = 0x1000,
        ///<summary>往来单位:客户</summary>
        PopupCustomerStyle = 0x2000,
        ///<summary>地址</summary>
        AddressPopupType = 1,
        ///<summary>分配模式</summary>
        AllAllocateModel = 2,
        ///<summary>往来单位(供应商)</summary>
        BCT_0101 = 3,
        ///<summary>业务类型</summary>
        BD_SaleType = 4,
        ///<summary>单据性质</summary>
        BD_SheetProperty = 5,
        ///<summary>合同月(采购退货申请)</summary>
        Buy_BuyApplySheet = 6,
        ///<summary>合同月</summary>
        ContactMonth = 7,
        ///<summary>联系人</summary>
        ContactPerson = 8,
        ///<summary>联系人</summary>
        ContactPersonPopupType = 9,
        ///<summary>往来单位地址</summary>
        FOT_RelatedUnitAddress = 10,
        ///<summary>往来单位联系人</summary>
        FOT_RelatedUnitLinkman = 11,
        ///<summary>模块M010样式</summary>
        M010 = 12,
        ///<summary>月份</summary>
        Month = 13,
        ///<summary>合同月</summary>
        MonthPopupType = 14,
        ///<summary>不按尺码文件名</summary>
        NoBycssFileNameVert = 15,
        ///<summary>仅仓库</summary>
        OnlyStorage = 16,
        ///<summary>单据性质缺省值</summary>
        P125SheetPopup = 17,
        ///<summary>查询窗体</summary>
        P_Form = 18,
        ///<summary>往来伙伴</summary>
        Partner = 19,
        ///<summary>地址</summary>
        PopupAddressStyle = 20,
        ///<summary>基础资料</summary>
        PopupBaseType = 21,
        ///<summary>联系人</summary>
        PopupContactPersonStyle = 22,
        ///<summary>月份</summary>
        PopupMonthStyle = 23,
        ///<summary>业务类型</summary>
        PopupSaleTypeStyle = 24,
        ///<summary>单据性质</summary>
        PopupSheetPropertyStyle = 25,
        ///<summary>仓库</summary>
        PopupStorageStyle = 26,
        ///<summary>查询:业务类型</summary>
        Query_SaleType2 = 27,
        ///<summary>查询:供应商</summary>
        Query_Supplier = 28,
        ///<summary>往来单位名称</summary>
        RelName = 29,
        ///<summary>往来单位关系</summary>
        RelationPopupType = 30,
        ///<summary>单据性质缺省值(采购退货申请)</summary>
        SalePHCase = 31,
        ///<summary>业务类型</summary>
        SaleType = 32,
        ///<summary>业务类型</summary>
        SaleTypePopupType = 33,
        ///<summary>单据性质</summary>
        SheetProperty = 34,
        ///<summary>单选不检查</summary>
        Single_NotCheck = 35,
        ///<summary>仓库</summary>
        Storage = 36,
        ///<summary>仓库</summary>
        StoragePopupType = 37,
        ///<summary>自定义样式1</summary>
        StyleCustom1 = 38,
        ///<summary>缺省样式</summary>
        StyleDefault = 39,
        ///<summary>查询样式</summary>
        StyleSearch = 40,
        ///<summary>供应商</summary>
        Supplier = 41,
        ///<summary>往来单位类型</summary>
        UnitRelType = 42,
        ///<summary>仓库查询</summary>
        仓库查询 = 43,
        ///<summary>单据特性</summary>
        单据特性 = 44,
        ///<summary>往来单位关系</summary>
        往来单位关系 = 45,
        ///<summary>接洽地址</summary>
        接洽地址 = 46,
        ///<summary>类别(单据性质缺省值)</summary>
        类别 = 47,
        ///<summary>缺省</summary>
        缺省 = 48,
        ///<summary>联系人</summary>
        联系人 = 49,
        ///<summary>销售单属性(单据性质缺省值)</summary>
        销售单属性 = 50,
        ///<summary>销售方式</summary>
        销售方式 = 51
    }
}
