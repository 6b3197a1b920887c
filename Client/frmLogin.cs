/*
 * Login dialog: it looks up the typed user id among the users held by ClientContent.MainDataAgent
 * and compares the typed password with the stored one as plain text. On success it passes the user
 * to ClientContent, the agent provider and the local config, then closes with DialogResult.OK.
 * Cancel needs no handler, because the button's own DialogResult closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Entity;

namespace Client
{
    /// <summary>
    /// 登录: the user and password are checked against the users of the database.
    /// </summary>
    public class frmLogin : Form
    {
        private Label lblUser;
        private TextBox txtUser;
        private Label lblPass;
        private TextBox txtPass;
        private Button btnOK;
        private Button btnCancel;

        public frmLogin()
        {
            this.InitializeComponent();
            // Prefills the last user who logged in; a null value leaves the box empty.
            this.txtUser.Text = CustomConfig.LastUser ?? "";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string userId = this.txtUser.Text.Trim();
            if (userId.Length == 0)
            {
                MessageUtil.ShowTips("请输入用户名");
                this.txtUser.Focus();
                return;
            }
            MyUser user = ClientContent.MainDataAgent.users.GetItemByUserId(userId);
            if (user == null)
            {
                MessageUtil.ShowTips("用户不存在");
                this.txtUser.Focus();
                return;
            }
            // A null stored password matches only an empty box, and the typed password is not
            // trimmed, unlike the user id.
            if ((user.Password ?? "") != this.txtPass.Text)
            {
                MessageUtil.ShowTips("密码错误");
                this.txtPass.Focus();
                return;
            }
            ClientContent.CurrentUser = user;
            LocalConfigHelper.Password = this.txtPass.Text;
            DataAgent.AgentProvider.Instance.CurrentUser = user;
            CustomConfig.LastUser = userId;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblUser = new Label { Text = "用户名", Location = new Point(20, 23), AutoSize = true };
            this.txtUser = new TextBox { Name = "txtUser", Location = new Point(90, 20), Size = new Size(180, 21) };
            this.lblPass = new Label { Text = "密码", Location = new Point(20, 58), AutoSize = true };
            this.txtPass = new TextBox { Name = "txtPass", Location = new Point(90, 55), Size = new Size(180, 21), UseSystemPasswordChar = true };
            this.btnOK = new Button { Name = "btnOK", Text = "登录", Location = new Point(90, 95) };
            this.btnCancel = new Button { Name = "btnCancel", Text = "取消", Location = new Point(195, 95), DialogResult = DialogResult.Cancel };
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.Text = "登录";
            this.ClientSize = new Size(300, 140);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Controls.AddRange(new Control[] { this.lblUser, this.txtUser, this.lblPass, this.txtPass, this.btnOK, this.btnCancel });
        }
    }
}
