namespace P001.M070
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
            this.lbl_FileName = new System.Windows.Forms.Label();
            this.txt_FileName = new System.Windows.Forms.TextBox();
            this.btn_Browse = new System.Windows.Forms.Button();
            this.btn_Read = new System.Windows.Forms.Button();
            this.gv_Data = new System.Windows.Forms.DataGridView();
            this.pnl_Bottom = new System.Windows.Forms.Panel();
            this.lbl_Info = new System.Windows.Forms.Label();
            this.btn_Import = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.pnl_Top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Data)).BeginInit();
            this.pnl_Bottom.SuspendLayout();
            this.SuspendLayout();
            //
            // pnl_Top
            //
            this.pnl_Top.Controls.Add(this.lbl_FileName);
            this.pnl_Top.Controls.Add(this.txt_FileName);
            this.pnl_Top.Controls.Add(this.btn_Browse);
            this.pnl_Top.Controls.Add(this.btn_Read);
            this.pnl_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Top.Location = new System.Drawing.Point(0, 0);
            this.pnl_Top.Name = "pnl_Top";
            this.pnl_Top.Size = new System.Drawing.Size(684, 38);
            this.pnl_Top.TabIndex = 0;
            //
            // lbl_FileName
            //
            this.lbl_FileName.AutoSize = true;
            this.lbl_FileName.Location = new System.Drawing.Point(8, 12);
            this.lbl_FileName.Name = "lbl_FileName";
            this.lbl_FileName.Size = new System.Drawing.Size(65, 12);
            this.lbl_FileName.TabIndex = 0;
            this.lbl_FileName.Text = "Excel文件:";
            //
            // txt_FileName
            //
            this.txt_FileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_FileName.Location = new System.Drawing.Point(80, 8);
            this.txt_FileName.Name = "txt_FileName";
            this.txt_FileName.Size = new System.Drawing.Size(434, 21);
            this.txt_FileName.TabIndex = 1;
            //
            // btn_Browse
            //
            this.btn_Browse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Browse.Location = new System.Drawing.Point(520, 7);
            this.btn_Browse.Name = "btn_Browse";
            this.btn_Browse.Size = new System.Drawing.Size(75, 23);
            this.btn_Browse.TabIndex = 2;
            this.btn_Browse.Text = "浏览...";
            this.btn_Browse.Click += new System.EventHandler(this.btn_Browse_Click);
            //
            // btn_Read
            //
            this.btn_Read.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Read.Location = new System.Drawing.Point(601, 7);
            this.btn_Read.Name = "btn_Read";
            this.btn_Read.Size = new System.Drawing.Size(75, 23);
            this.btn_Read.TabIndex = 3;
            this.btn_Read.Text = "读取";
            this.btn_Read.Click += new System.EventHandler(this.btn_Read_Click);
            //
            // gv_Data
            //
            this.gv_Data.AllowUserToAddRows = false;
            this.gv_Data.AllowUserToDeleteRows = false;
            this.gv_Data.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.gv_Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_Data.Location = new System.Drawing.Point(0, 38);
            this.gv_Data.Name = "gv_Data";
            this.gv_Data.ReadOnly = true;
            this.gv_Data.Size = new System.Drawing.Size(684, 335);
            this.gv_Data.TabIndex = 1;
            //
            // pnl_Bottom
            //
            this.pnl_Bottom.Controls.Add(this.lbl_Info);
            this.pnl_Bottom.Controls.Add(this.btn_Import);
            this.pnl_Bottom.Controls.Add(this.btn_Close);
            this.pnl_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_Bottom.Location = new System.Drawing.Point(0, 373);
            this.pnl_Bottom.Name = "pnl_Bottom";
            this.pnl_Bottom.Size = new System.Drawing.Size(684, 38);
            this.pnl_Bottom.TabIndex = 2;
            //
            // lbl_Info
            //
            this.lbl_Info.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Info.Location = new System.Drawing.Point(8, 12);
            this.lbl_Info.Name = "lbl_Info";
            this.lbl_Info.Size = new System.Drawing.Size(500, 16);
            this.lbl_Info.TabIndex = 0;
            //
            // btn_Import
            //
            this.btn_Import.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Import.Location = new System.Drawing.Point(520, 7);
            this.btn_Import.Name = "btn_Import";
            this.btn_Import.Size = new System.Drawing.Size(75, 23);
            this.btn_Import.TabIndex = 1;
            this.btn_Import.Text = "导入";
            this.btn_Import.Click += new System.EventHandler(this.btn_Import_Click);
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
            // F001
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 411);
            this.Controls.Add(this.gv_Data);
            this.Controls.Add(this.pnl_Bottom);
            this.Controls.Add(this.pnl_Top);
            this.Name = "F001";
            this.Text = "从箱送单";
            this.pnl_Top.ResumeLayout(false);
            this.pnl_Top.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Data)).EndInit();
            this.pnl_Bottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnl_Top;
        private System.Windows.Forms.Label lbl_FileName;
        private System.Windows.Forms.TextBox txt_FileName;
        private System.Windows.Forms.Button btn_Browse;
        private System.Windows.Forms.Button btn_Read;
        private System.Windows.Forms.DataGridView gv_Data;
        private System.Windows.Forms.Panel pnl_Bottom;
        private System.Windows.Forms.Label lbl_Info;
        private System.Windows.Forms.Button btn_Import;
        private System.Windows.Forms.Button btn_Close;
    }
}
