/*
 * A selection form for copying a sheet, with only Search and Exit on its toolbar; SheetCopyEvent
 * is a public field, so any holder may invoke or replace it.
 */
using System;
using System.Data;

namespace HX.PublicModule
{
    ///<summary>
    /// 复制单据的查询挑选窗体:工具栏"查询"调用Search,子类把选中的表头与明细经SheetCopyEvent交给打开它的单据。
    ///</summary>
    public class FormCopy : FormBase
    {
        ///<summary>复制单据的回调,ds含选中的表头行与明细行(原表名)</summary>
        public delegate void SheetCopy(DataSet ds);

        ///<summary>复制单据的回调(字段,子类直接调用)</summary>
        public SheetCopy SheetCopyEvent;

        ///<summary>工具栏:查询与退出</summary>
        public override void SetBarTool()
        {
            SetButton("Search,Exit");
        }
    }
}
