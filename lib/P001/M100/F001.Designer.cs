namespace P001.M100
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
            this.lbl_Filter = new System.Windows.Forms.Label();
            this.txt_Filter = new System.Windows.Forms.TextBox();
            this.gv_Storage = new System.Windows.Forms.DataGridView();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Storage)).BeginInit();
            this.SuspendLayout();
            //
            // lbl_Filter
            //
            this.lbl_Filter.AutoSize = true;
            this.lbl_Filter.Location = new System.Drawing.Point(12, 15);
            this.lbl_Filter.Name = "lbl_Filter";
            this.lbl_Filter.Size = new System.Drawing.Size(41, 12);
            this.lbl_Filter.TabIndex = 0;
            this.lbl_Filter.Text = "查找:";
            //
            // txt_Filter
            //
            this.txt_Filter.Location = new System.Drawing.Point(56, 11);
            this.txt_Filter.Name = "txt_Filter";
            this.txt_Filter.Size = new System.Drawing.Size(200, 21);
            this.txt_Filter.TabIndex = 1;
            this.txt_Filter.TextChanged += new System.EventHandler(this.txt_Filter_TextChanged);
            //
            // gv_Storage
            //
            this.gv_Storage.AllowUserToAddRows = false;
            this.gv_Storage.AllowUserToDeleteRows = false;
            this.gv_Storage.AutoGenerateColumns = false;
            this.gv_Storage.Location = new System.Drawing.Point(12, 40);
            this.gv_Storage.MultiSelect = false;
            this.gv_Storage.Name = "gv_Storage";
            this.gv_Storage.ReadOnly = true;
            this.gv_Storage.RowHeadersVisible = false;
            this.gv_Storage.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gv_Storage.Size = new System.Drawing.Size(360, 260);
            this.gv_Storage.TabIndex = 2;
            this.gv_Storage.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gv_Storage_CellDoubleClick);
            //
            // btn_OK
            //
            this.btn_OK.Location = new System.Drawing.Point(216, 312);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 3;
            this.btn_OK.Text = "确定";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            //
            // btn_Cancel
            //
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(297, 312);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 4;
            this.btn_Cancel.Text = "取消";
            //
            // F001
            //
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(384, 347);
            this.Controls.Add(this.lbl_Filter);
            this.Controls.Add(this.txt_Filter);
            this.Controls.Add(this.gv_Storage);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F001";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择仓库";
            this.Load += new System.EventHandler(this.F001_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gv_Storage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbl_Filter;
        private System.Windows.Forms.TextBox txt_Filter;
        private System.Windows.Forms.DataGridView gv_Storage;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
