namespace P001.M110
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
            this.lbl_Fields = new System.Windows.Forms.Label();
            this.clb_Fields = new System.Windows.Forms.CheckedListBox();
            this.lbl_Order = new System.Windows.Forms.Label();
            this.chk_Desc = new System.Windows.Forms.CheckBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // lbl_Fields
            //
            this.lbl_Fields.Location = new System.Drawing.Point(12, 12);
            this.lbl_Fields.Name = "lbl_Fields";
            this.lbl_Fields.Size = new System.Drawing.Size(260, 18);
            this.lbl_Fields.TabIndex = 0;
            this.lbl_Fields.Text = "排序栏位(按勾选的先后排序):";
            //
            // clb_Fields
            //
            this.clb_Fields.CheckOnClick = true;
            this.clb_Fields.Location = new System.Drawing.Point(12, 34);
            this.clb_Fields.Name = "clb_Fields";
            this.clb_Fields.Size = new System.Drawing.Size(260, 100);
            this.clb_Fields.TabIndex = 1;
            this.clb_Fields.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clb_Fields_ItemCheck);
            //
            // lbl_Order
            //
            this.lbl_Order.Location = new System.Drawing.Point(12, 140);
            this.lbl_Order.Name = "lbl_Order";
            this.lbl_Order.Size = new System.Drawing.Size(260, 18);
            this.lbl_Order.TabIndex = 2;
            this.lbl_Order.Text = "排序:按目前顺序";
            //
            // chk_Desc
            //
            this.chk_Desc.Location = new System.Drawing.Point(12, 162);
            this.chk_Desc.Name = "chk_Desc";
            this.chk_Desc.Size = new System.Drawing.Size(120, 22);
            this.chk_Desc.TabIndex = 3;
            this.chk_Desc.Text = "降序";
            //
            // btn_OK
            //
            this.btn_OK.Location = new System.Drawing.Point(116, 194);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 4;
            this.btn_OK.Text = "确定";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            //
            // btn_Cancel
            //
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(197, 194);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 5;
            this.btn_Cancel.Text = "取消";
            //
            // F001
            //
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(284, 229);
            this.Controls.Add(this.lbl_Fields);
            this.Controls.Add(this.clb_Fields);
            this.Controls.Add(this.lbl_Order);
            this.Controls.Add(this.chk_Desc);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F001";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "重新编号";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lbl_Fields;
        private System.Windows.Forms.CheckedListBox clb_Fields;
        private System.Windows.Forms.Label lbl_Order;
        private System.Windows.Forms.CheckBox chk_Desc;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
