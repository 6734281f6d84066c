namespace P001.M060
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
            this.grp_Status = new System.Windows.Forms.GroupBox();
            this.rdo_Active = new System.Windows.Forms.RadioButton();
            this.rdo_Post = new System.Windows.Forms.RadioButton();
            this.rdo_Cancel = new System.Windows.Forms.RadioButton();
            this.lbl_Remark = new System.Windows.Forms.Label();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.grp_Status.SuspendLayout();
            this.SuspendLayout();
            //
            // grp_Status
            //
            this.grp_Status.Controls.Add(this.rdo_Active);
            this.grp_Status.Controls.Add(this.rdo_Post);
            this.grp_Status.Controls.Add(this.rdo_Cancel);
            this.grp_Status.Location = new System.Drawing.Point(12, 36);
            this.grp_Status.Name = "grp_Status";
            this.grp_Status.Size = new System.Drawing.Size(280, 100);
            this.grp_Status.TabIndex = 1;
            this.grp_Status.TabStop = false;
            this.grp_Status.Text = "处理后的状态";
            //
            // rdo_Active
            //
            this.rdo_Active.Checked = true;
            this.rdo_Active.Location = new System.Drawing.Point(16, 20);
            this.rdo_Active.Name = "rdo_Active";
            this.rdo_Active.Size = new System.Drawing.Size(250, 22);
            this.rdo_Active.TabIndex = 0;
            this.rdo_Active.TabStop = true;
            this.rdo_Active.Text = "活动(退回整理,修改后再过账)";
            //
            // rdo_Post
            //
            this.rdo_Post.Location = new System.Drawing.Point(16, 44);
            this.rdo_Post.Name = "rdo_Post";
            this.rdo_Post.Size = new System.Drawing.Size(250, 22);
            this.rdo_Post.TabIndex = 1;
            this.rdo_Post.Text = "过帐发出(重新过账)";
            //
            // rdo_Cancel
            //
            this.rdo_Cancel.Location = new System.Drawing.Point(16, 68);
            this.rdo_Cancel.Name = "rdo_Cancel";
            this.rdo_Cancel.Size = new System.Drawing.Size(250, 22);
            this.rdo_Cancel.TabIndex = 2;
            this.rdo_Cancel.Text = "已取消(作废单据)";
            //
            // lbl_Remark
            //
            this.lbl_Remark.Location = new System.Drawing.Point(12, 12);
            this.lbl_Remark.Name = "lbl_Remark";
            this.lbl_Remark.Size = new System.Drawing.Size(280, 18);
            this.lbl_Remark.TabIndex = 0;
            this.lbl_Remark.Text = "单据过帐失败,请选择处理后的状态:";
            //
            // btn_OK
            //
            this.btn_OK.Location = new System.Drawing.Point(136, 148);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 2;
            this.btn_OK.Text = "确定";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            //
            // btn_Cancel
            //
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(217, 148);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 3;
            this.btn_Cancel.Text = "取消";
            //
            // F001
            //
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(304, 183);
            this.Controls.Add(this.lbl_Remark);
            this.Controls.Add(this.grp_Status);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F001";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "错误审核";
            this.grp_Status.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grp_Status;
        private System.Windows.Forms.RadioButton rdo_Active;
        private System.Windows.Forms.RadioButton rdo_Post;
        private System.Windows.Forms.RadioButton rdo_Cancel;
        private System.Windows.Forms.Label lbl_Remark;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
