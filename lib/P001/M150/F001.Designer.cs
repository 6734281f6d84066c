namespace P001.M150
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
            this.pnl_Top = new System.Windows.Forms.Panel();
            this.lbl_Sheet = new System.Windows.Forms.Label();
            this.btn_Close = new System.Windows.Forms.Button();
            this.gv_Track = new System.Windows.Forms.DataGridView();
            this.pnl_Top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Track)).BeginInit();
            this.SuspendLayout();
            //
            // pnl_Top
            //
            this.pnl_Top.Controls.Add(this.lbl_Sheet);
            this.pnl_Top.Controls.Add(this.btn_Close);
            this.pnl_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Top.Location = new System.Drawing.Point(0, 0);
            this.pnl_Top.Name = "pnl_Top";
            this.pnl_Top.Size = new System.Drawing.Size(684, 38);
            this.pnl_Top.TabIndex = 0;
            //
            // lbl_Sheet
            //
            this.lbl_Sheet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Sheet.Location = new System.Drawing.Point(8, 12);
            this.lbl_Sheet.Name = "lbl_Sheet";
            this.lbl_Sheet.Size = new System.Drawing.Size(500, 16);
            this.lbl_Sheet.TabIndex = 0;
            //
            // btn_Close
            //
            this.btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Close.Location = new System.Drawing.Point(601, 7);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 2;
            this.btn_Close.Text = "关闭";
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            //
            // gv_Track
            //
            this.gv_Track.AllowUserToAddRows = false;
            this.gv_Track.AllowUserToDeleteRows = false;
            this.gv_Track.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.gv_Track.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_Track.Location = new System.Drawing.Point(0, 38);
            this.gv_Track.Name = "gv_Track";
            this.gv_Track.ReadOnly = true;
            this.gv_Track.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gv_Track.Size = new System.Drawing.Size(684, 323);
            this.gv_Track.TabIndex = 1;
            //
            // F001
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 361);
            this.Controls.Add(this.gv_Track);
            this.Controls.Add(this.pnl_Top);
            this.Name = "F001";
            this.Text = "单据跟踪";
            this.Load += new System.EventHandler(this.F001_Load);
            this.pnl_Top.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv_Track)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnl_Top;
        private System.Windows.Forms.Label lbl_Sheet;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.DataGridView gv_Track;
    }
}
