namespace Client
{
    partial class frmBookAdd
    {
        private void InitializeComponent()
        {
            this.lblInfo = new System.Windows.Forms.Label();
            this.chkServiceBook = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(12, 12);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(356, 40);
            this.lblInfo.Text = "把基础资料导出为新的业务数据账套。";
            // 
            // chkServiceBook
            // 
            this.chkServiceBook.AutoSize = true;
            this.chkServiceBook.Location = new System.Drawing.Point(12, 60);
            this.chkServiceBook.Name = "chkServiceBook";
            this.chkServiceBook.Text = "为本次同步创建服务质保单";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(212, 100);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 28);
            this.btnOK.Text = "确定";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(293, 100);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.Text = "取消";
            // 
            // frmBookAdd
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(380, 140);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.chkServiceBook);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBookAdd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新增账套";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
