/*
 * Drives the user forms (adding a user, changing a password, logging in) against a fresh TestEnv
 * per test, reaching their private controls by reflection. The tests rely on that environment
 * already holding one user, with id 1 and an empty password, beside any user a test saves, and
 * follow each password change into the store and the next login.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Client;
using Common;
using Entity;
using Xunit;
using static Enterprise.Tests.TestEnv;

namespace Enterprise.Tests
{
    public class UserTests : IDisposable
    {
        /// <summary>
        /// Built whenever xUnit constructs the class for a test, so every test starts on new
        /// databases and a new server.
        /// </summary>
        private readonly TestEnv env = new TestEnv();

        public void Dispose() => env.Dispose();

        /// <summary>
        /// True only when every node and every descendant has Checked equal to check; an empty
        /// collection gives true, which ends the recursion at the leaves.
        /// </summary>
        private static bool AllChecked(TreeNodeCollection nodes, bool check) =>
            nodes.Cast<TreeNode>().All(n => n.Checked == check && AllChecked(n.Nodes, check));

        [Fact]
        public void RightsTreeSelectAllAndNoneAndDefaults()
        {
            var group = env.Store.Save(new OperationGroup { Name = "销售" });
            env.Store.Save(new OperationRow { GroupId = group.Id, Name = "开单" });
            env.Store.Save(new OperationRow { GroupId = group.Id, Name = "退货" });
            var form = new frmUserAdd();
            form.Show();
            var tree = Field<TriStateTreeView>(form, "tvRoles");
            Assert.Equal("销售", tree.Nodes[0].Text);
            Assert.Equal(new[] { "开单", "退货" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            // checkBox3 starts checked on a fresh form, before any click.
            Assert.True(Field<CheckBox>(form, "checkBox3").Checked);
            Find<Button>(form, "btnSelectAll").PerformClick();
            Assert.True(AllChecked(tree.Nodes, true));
            Find<Button>(form, "btnSelectNone").PerformClick();
            Assert.True(AllChecked(tree.Nodes, false));
            form.Dispose();
        }

        [Fact]
        public void SaveStopsAtTheLicenceCheckAndAddsNoUser()
        {
            var form = new frmUserAdd();
            form.Show();
            Find<TextBox>(form, "txtUserId").Text = "u1";
            Find<TextBox>(form, "txtPassword").Text = "p";
            Find<TextBox>(form, "txtConfirmPassword").Text = "p";
            // Save throws FormatException out of the click handler; the asserts after it show that
            // no user was stored and the form stayed open.
            Assert.Throws<FormatException>(() => Find<Button>(form, "btnSave").PerformClick());
            Assert.Null(ClientContent.MainDataAgent.users.GetItemByUserId("u1"));
            // Only the user the fresh environment starts with.
            Assert.Single(env.Store.List<MyUser>());
            Assert.True(form.Visible);
            form.Dispose();
        }

        /// <summary>
        /// Fills the private text boxes through Field and clicks OK; the form is returned still
        /// shown, so callers can read DialogResult or Visible and must dispose it.
        /// </summary>
        private static frmChangePass ChangePass(string old, string pass, string confirm)
        {
            var form = new frmChangePass();
            form.Show();
            Field<TextBox>(form, "txtOldPass").Text = old;
            Field<TextBox>(form, "txtNewPass").Text = pass;
            Field<TextBox>(form, "txtConfirmPass").Text = confirm;
            Field<Button>(form, "btnOk").PerformClick();
            return form;
        }

        /// <summary>
        /// Returns the DialogResult left by clicking OK; the tests treat OK as an accepted login.
        /// </summary>
        private static DialogResult Login(string user, string pass)
        {
            var login = new frmLogin();
            login.Show();
            Find<TextBox>(login, "txtUser").Text = user;
            Find<TextBox>(login, "txtPass").Text = pass;
            Find<Button>(login, "btnOK").PerformClick();
            return login.DialogResult;
        }

        [Fact]
        public void RightChangeIsWhatTheNextLoginAccepts()
        {
            env.Store.Save(new MyUser { UserId = "lisi", Password = "li-44" });
            Assert.Equal(DialogResult.OK, Login("lisi", "li-44"));
            // An empty old password is refused while lisi's is li-44.
            Assert.NotEqual(DialogResult.OK, ChangePass("", "abc", "abc").DialogResult);
            Assert.Equal(DialogResult.OK, ChangePass("li-44", "li-55", "li-55").DialogResult);
            // The change reaches only lisi: user 1 keeps its empty password.
            Assert.Equal(("", "li-55"), (env.Store.Get<MyUser>(1).Password, env.Store.List<MyUser>(u => u.UserId == "lisi").Single().Password));
            Assert.Equal(DialogResult.OK, Login("lisi", "li-55"));
            // With no current user, even the right old password must not be accepted.
            ClientContent.CurrentUser = null;
            Assert.NotEqual(DialogResult.OK, ChangePass("li-55", "li-66", "li-66").DialogResult);
            Assert.Equal("li-55", LocalConfigHelper.Password);
        }

        [Fact]
        public void WrongOldPasswordOrUnconfirmedNewIsRefused()
        {
            // User 1's password is empty, so "" is the right old password below.
            ClientContent.CurrentUser = env.Store.Get<MyUser>(1);
            var wrong = ChangePass("zzz", "abc", "abc");
            // The expected text is the decrypted stored string, compared with the last message box
            // shown.
            Assert.Equal(DESEncrypt.Decrypt("flXnbqTSq5mJ9+7xaUuix1Rx+1LhrL/KJ4etPK0yxGSED38bhBbTT/ZZG8RoPh3x"), env.Messages.Last());
            Assert.True(wrong.Visible);
            // The old password is right here, so only the differing confirmation can be refused.
            var differs = ChangePass("", "abc", "abd");
            Assert.Equal(DESEncrypt.Decrypt("ffFtNgeFNiQnUXATYmLmlQ=="), env.Messages.Last());
            Assert.True(differs.Visible);
            Assert.Equal("", env.Store.Get<MyUser>(1).Password);
            wrong.Dispose();
            differs.Dispose();
        }
    }
}
