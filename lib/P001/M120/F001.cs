/*
 * Discount entry dialog. OK parses the text box as a number in the current culture and rejects
 * anything outside 0 to 100. It then raises updateDiscountEvent with the value formatted back to
 * text and closes with DialogResult.OK.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace P001.M120
{
    /// <summary>
    /// 修改折扣:输入一个折扣(百分比,100为不打折),经 updateDiscountEvent 交给单据,然后关闭
    /// </summary>
    public partial class F001 : Form
    {
        ///<summary>折扣事件的委托:折扣为数字文字,如"85"</summary>
        public delegate void UpdateDiscountEvent(string discount);

        ///<summary>用户确定折扣时引发</summary>
        public event UpdateDiscountEvent updateDiscountEvent;

        /// <summary>
        /// 建立窗口
        /// </summary>
        public F001()
        {
            InitializeComponent();
        }

        ///<summary>折扣框的标题</summary>
        public string GroupText
        {
            get { return grp_Discount.Text; }
            set
            {
                grp_Discount.Text = value;
                // An empty group caption also resets the window title to the default.
                Text = string.IsNullOrEmpty(value) ? "修改折扣" : value;
            }
        }

        /// <summary>
        /// 检查折扣在0到100之间,交给单据并关闭窗口
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            decimal discount;
            // Both bounds are inclusive, so 0 and 100 pass. Input such as 100.5 or "abc" shows the
            // message and reselects the text for correction.
            if (!decimal.TryParse(txt_Discount.Text.Trim(), NumberStyles.Number, CultureInfo.CurrentCulture, out discount)
                || discount < 0 || discount > 100)
            {
                MessageBox.Show("请输入0到100之间的折扣!", Text);
                txt_Discount.Focus();
                txt_Discount.SelectAll();
                return;
            }

            if (updateDiscountEvent != null)
                updateDiscountEvent(discount.ToString(CultureInfo.CurrentCulture));

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
