/*
 * Restores a data book: shows the book's name, and OK puts that book (a copy of the shop's
 * database file in the books folder) back as the shop's database.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Common;

namespace Client
{
    public class frmRestore : Form
    {
        private Label lblInfo;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// The book's file name in the books folder.
        /// </summary>
        public string BookName { get; set; }

        public frmRestore()
        {
            InitializeComponent();
            this.Shown += delegate { this.lblInfo.Text = string.Format("用账套 {0} 恢复当前数据？", this.BookName); };
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string path = Path.Combine(Module.Main.Setting["业务数据"], this.BookName);
            File.Copy(path, ClientContent.MainDataBaseFile, true);
            MessageUtil.ShowTips("恢复成功！");
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblInfo = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();

            this.lblInfo.Location = new System.Drawing.Point(12, 12);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(356, 40);

            this.btnOK.Location = new System.Drawing.Point(212, 64);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 28);
            this.btnOK.Text = "恢复";

            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(293, 64);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.Text = "取消";

            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(380, 104);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRestore";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "恢复账套";
            this.ResumeLayout(false);
        }
    }
}
