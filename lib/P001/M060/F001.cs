/*
 * Modal dialog that turns the checked radio button into StatusID; callers should read StatusID
 * only after ShowDialog returns OK.
 */
using System;
using System.Windows.Forms;

namespace P001.M060
{
    /// <summary>
    /// 错误审核:为过帐失败(状态6)的单据选择处理后的状态
    /// </summary>
    public partial class F001 : Form
    {
        /// <summary>
        /// 建立窗口
        /// </summary>
        public F001()
        {
            InitializeComponent();
        }

        ///<summary>选择的新状态:0 活动,4 过帐发出,2 已取消</summary>
        public int StatusID { get; private set; }

        /// <summary>
        /// 记下选择的状态并以OK关闭
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Active is checked by default, so it is the fallback; the Cancel button closes
            // without setting StatusID, which leaves it at 0.
            if (rdo_Post.Checked)
                StatusID = 4;
            else if (rdo_Cancel.Checked)
                StatusID = 2;
            else
                StatusID = 0;

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
