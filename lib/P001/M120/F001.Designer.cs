namespace P001.M120
{
    partial class F001
    {
        ///<summary>设计器所需的容器</summary>
        private System.ComponentModel.IContainer components = null;

        ///<summary>释放使用中的资源</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        ///<summary>设计器支持所需的方法</summary>
        private void InitializeComponent()
        {
            this.grp_Discount = new System.Windows.Forms.GroupBox();
            this.lbl_Discount = new System.Windows.Forms.Label();
            this.txt_Discount = new System.Windows.Forms.TextBox();
            this.lbl_Percent = new System.Windows.Forms.Label();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.grp_Discount.SuspendLayout();
            this.SuspendLayout();
            //
            // grp_Discount
            //
            this.grp_Discount.Controls.Add(this.lbl_Discount);
            this.grp_Discount.Controls.Add(this.txt_Discount);
            this.grp_Discount.Controls.Add(this.lbl_Percent);
            this.grp_Discount.Location = new System.Drawing.Point(12, 12);
            this.grp_Discount.Name = "grp_Discount";
            this.grp_Discount.Size = new System.Drawing.Size(260, 64);
            this.grp_Discount.TabIndex = 0;
            this.grp_Discount.TabStop = false;
            this.grp_Discount.Text = "折扣";
            //
            // lbl_Discount
            //
            this.lbl_Discount.AutoSize = true;
            this.lbl_Discount.Location = new System.Drawing.Point(16, 29);
            this.lbl_Discount.Name = "lbl_Discount";
            this.lbl_Discount.Size = new System.Drawing.Size(41, 12);
            this.lbl_Discount.TabIndex = 0;
            this.lbl_Discount.Text = "折扣:";
            //
            // txt_Discount
            //
            this.txt_Discount.Location = new System.Drawing.Point(64, 25);
            this.txt_Discount.Name = "txt_Discount";
            this.txt_Discount.Size = new System.Drawing.Size(120, 21);
            this.txt_Discount.TabIndex = 1;
            this.txt_Discount.Text = "100";
            this.txt_Discount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // lbl_Percent
            //
            this.lbl_Percent.AutoSize = true;
            this.lbl_Percent.Location = new System.Drawing.Point(190, 29);
            this.lbl_Percent.Name = "lbl_Percent";
            this.lbl_Percent.Size = new System.Drawing.Size(11, 12);
            this.lbl_Percent.TabIndex = 2;
            this.lbl_Percent.Text = "%";
            //
            // btn_OK
            //
            this.btn_OK.Location = new System.Drawing.Point(116, 88);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 1;
            this.btn_OK.Text = "确定";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            //
            // btn_Cancel
            //
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(197, 88);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 2;
            this.btn_Cancel.Text = "取消";
            //
            // F001
            //
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(284, 123);
            this.Controls.Add(this.grp_Discount);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F001";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "修改折扣";
            this.grp_Discount.ResumeLayout(false);
            this.grp_Discount.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grp_Discount;
        private System.Windows.Forms.Label lbl_Discount;
        private System.Windows.Forms.TextBox txt_Discount;
        private System.Windows.Forms.Label lbl_Percent;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
