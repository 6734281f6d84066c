/*
 * Opens the size grid form modally for a document's header and detail rows and passes its result
 * to one of two events. FieldsList is handed to the form by reference, so mappings added before
 * ShowSizeViewForm decide which detail columns are read. Save raises SizeViewSaveDateEvent, OK
 * raises SizeViewChangeEvent, and nothing is raised on cancel.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace P001.M040
{
    /// <summary>
    /// 尺码视图:把单据明细按款色×尺码显示成数量矩阵供输入,确定时以 SizeViewChangeEvent、
    /// 保存时以 SizeViewSaveDateEvent 交回每个商品编码一行(数量有变动的与新加的)
    /// </summary>
    public class SizeViewManage
    {
        ///<summary>交回数量(确定)</summary>
        public delegate void SizeViewChange(DataTable dt);

        ///<summary>交回数量并保存</summary>
        public delegate void SizeViewSaveDate(DataTable dt);

        ///<summary>确定:交回数量</summary>
        public event SizeViewChange SizeViewChangeEvent;

        ///<summary>保存:交回数量,单据随即保存</summary>
        public event SizeViewSaveDate SizeViewSaveDateEvent;

        /// <summary>
        /// Created once and kept for the object's life; callers fill it through FieldsList.
        /// </summary>
        private readonly Hashtable fieldsList = new Hashtable();

        ///<summary>明细栏位的对应(键:GCodeID、Quantity、StoID、StoName、StoCode...,值:明细行的栏位名)</summary>
        public Hashtable FieldsList
        {
            get { return fieldsList; }
        }

        ///<summary>显示尺码视图(模态)</summary>
        ///<param name="header">表头:SheetText、SheetID、SheetCode、SheetDate、Status、RelName、MakerName、AuditorName、StoID、StoName、StoCode(缺省仓库)</param>
        ///<param name="detailRows">单据的明细行</param>
        public void ShowSizeViewForm(Hashtable header, DataRow[] detailRows)
        {
            DataTable result = null;
            bool save = false;
            // A null header or row array is replaced by an empty one; with no Status the grid
            // stays editable.
            using (F001.SizeViewForm frm = new F001.SizeViewForm(header ?? new Hashtable(), detailRows ?? new DataRow[0], fieldsList))
            {
                IWin32Window owner = ClientSys.User.ParentForm;
                DialogResult answer = owner != null ? frm.ShowDialog(owner) : frm.ShowDialog();
                if (answer == DialogResult.OK)
                {
                    result = frm.Result;
                    save = frm.SaveRequested;
                }
            }
            // result is set only when the form closed with OK; cancelling or closing the window
            // leaves it null.
            if (result == null)
            {
                return;
            }
            // With Save chosen but no save handler attached, nothing is raised; the change event
            // does not stand in for it.
            if (save)
            {
                if (SizeViewSaveDateEvent != null)
                {
                    SizeViewSaveDateEvent(result);
                }
            }
            else if (SizeViewChangeEvent != null)
            {
                SizeViewChangeEvent(result);
            }
        }
    }
}
