using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Client;
using DataAgent;
using Entity;
using Xunit;
using static Enterprise.Tests.TestEnv;

namespace Enterprise.Tests
{
    /// <summary>
    /// Issue 9: data books, clearing and checking data, the print test and the remaining menu panels.
    /// </summary>
    public class DataTests : IDisposable
    {
        private readonly TestEnv env = new TestEnv();

        /// <summary>The texts of the plain message boxes closed by CloseMessageBoxes.</summary>
        private readonly List<string> boxes = new List<string>();
        private Timer boxTimer;

        public void Dispose()
        {
            boxTimer?.Stop();
            env.Dispose();
        }

        /// <summary>Closes each plain MessageBox as it opens, keeping its text.</summary>
        private void CloseMessageBoxes()
        {
            boxTimer = new Timer { Interval = 50 };
            boxTimer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    boxes.Add(Field<string>(box, "msgbox_text"));
                    box.Close();
                }
            };
            boxTimer.Start();
        }

        private static string[] Names(ListView list) => list.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(n => n).ToArray();

        private static void Select(ListView list, string name)
        {
            foreach (ListViewItem item in list.Items)
                item.Selected = item.Text == name;
        }

        private static int IndexOf(ListView list, string name) => list.Items.Cast<ListViewItem>().First(i => i.Text == name).Index;

        private MyUser LogIn(params string[] rights)
        {
            var user = env.Store.Get<MyUser>(1);
            user.Roles = rights;
            return ClientContent.CurrentUser = user;
        }

        /// <summary>Clicks OK on a new book form and waits until it has closed.</summary>
        private void AddBook(frmBookAdd form, bool service)
        {
            Find<CheckBox>(form, "chkServiceBook").Checked = service;
            Find<Button>(form, "btnOK").PerformClick();
            WaitFor(() => form.IsDisposed || !form.Visible || boxes.Contains("导出成功!按[导入最近业务数据]."), 20000);
        }

        [Fact]
        public void BooksListAddRenameDeleteAndRestore()
        {
            string folder = Module.Main.Setting["业务数据"];
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "old.bak"), "");
            File.WriteAllText(Path.Combine(folder, "note.txt"), "");
            env.Store.Save(new MyGoods { GoodsNo = "G1" });
            env.Store.Save(new MyService());
            LogIn("+ADD_SERVICE_PROBLEM_BOOK");
            CloseMessageBoxes();
            var list = new frmBookList();
            list.Show();
            var lv = Find<ListView>(list, "lvBooks");
            Assert.Equal(new[] { "old.bak" }, Names(lv));

            OnDialog<frmBookAdd>(f => AddBook(f, true));
            Field<ToolStripButton>(list, "btnAdd").PerformClick();
            Assert.Equal("导出成功!按[导入最近业务数据].", boxes.Last());
            string added = Assert.Single(Names(lv), n => n != "old.bak");
            var book = new Store(Path.Combine(folder, added));
            Assert.Equal("G1", Assert.Single(book.List<MyGoods>()).GoodsNo);
            Assert.Single(book.List<MyService>());

            Select(lv, added);
            Call(list, "lvBooks_AfterLabelEdit", lv, new LabelEditEventArgs(IndexOf(lv, added), "mine.bak"));
            Assert.True(File.Exists(Path.Combine(folder, "mine.bak")));
            Assert.False(File.Exists(Path.Combine(folder, added)));

            Select(lv, "old.bak");
            Field<ToolStripButton>(list, "btnDelete").PerformClick();
            Assert.Equal(new[] { "mine.bak" }, Names(lv));
            Assert.False(File.Exists(Path.Combine(folder, "old.bak")));

            env.Store.Save(new MyGoods { GoodsNo = "G2" });
            Select(lv, "mine.bak");
            OnDialog<frmRestore>(f => Find<Button>(f, "btnOK").PerformClick());
            Field<ToolStripButton>(list, "btnRestore").PerformClick();
            Assert.Equal("恢复成功！", env.Messages.Last());
            Assert.Equal("G1", Assert.Single(env.Store.List<MyGoods>()).GoodsNo);
            list.Dispose();
        }

        [Fact]
        public void BookAddWithoutTheRightLeavesOutServiceData()
        {
            env.Store.Save(new MyGoods { GoodsNo = "G1" });
            env.Store.Save(new MyService());
            LogIn();
            CloseMessageBoxes();
            var form = new frmBookAdd { BookName = "a.bak" };
            form.Show();
            AddBook(form, true);
            Assert.Equal(new[] { "你没有创建服务质保单的权限！", "导出成功!按[导入最近业务数据]." }, boxes);
            var book = new Store(Path.Combine(Module.Main.Setting["业务数据"], "a.bak"));
            Assert.Single(book.List<MyGoods>());
            Assert.Empty(book.List<MyService>());
        }

        [Fact]
        public void BookAddThatFailsReportsTheErrorAndNoSuccess()
        {
            LogIn();
            File.WriteAllText(Path.Combine(env.Dir, "file"), "");
            LocalSetting.Settings["业务数据"] = Path.Combine(env.Dir, "file");
            CloseMessageBoxes();
            var form = new frmBookAdd { BookName = "a.bak" };
            form.Show();
            AddBook(form, false);
            WaitFor(() => form.IsDisposed);
            Assert.DoesNotContain("导出成功!按[导入最近业务数据].", boxes);
            Assert.Single(boxes);
        }

        [Fact]
        public void RenameToATakenNameIsRefusedAndToNothingCancelled()
        {
            string folder = Module.Main.Setting["业务数据"];
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "a.bak"), "");
            File.WriteAllText(Path.Combine(folder, "b.bak"), "");
            CloseMessageBoxes();
            var list = new frmBookList();
            list.Show();
            var lv = Find<ListView>(list, "lvBooks");
            Select(lv, "a.bak");
            var taken = new LabelEditEventArgs(IndexOf(lv, "a.bak"), "b.bak");
            Call(list, "lvBooks_AfterLabelEdit", lv, taken);
            Assert.True(taken.CancelEdit);
            Assert.Equal("b.bak已经存在，请重新命名", Assert.Single(boxes));
            var empty = new LabelEditEventArgs(IndexOf(lv, "a.bak"), "");
            Call(list, "lvBooks_AfterLabelEdit", lv, empty);
            Assert.True(empty.CancelEdit);
            Assert.Equal(new[] { "a.bak", "b.bak" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n).ToArray());
            list.Dispose();
        }

        [Fact]
        public void MenuPanelsShowTheirLayouts()
        {
            foreach (var panel in new UserControl[] { new uc3MenuGoods(), new uc6MenuData(), new uc8MenuHelp() })
            {
                using (var host = new Form())
                {
                    host.Controls.Add(panel);
                    host.Show();
                    var actions = Find<FlowLayoutPanel>(panel, "flpActions");
                    Assert.True(actions.Visible);
                    Assert.Equal(panel.ClientSize, actions.Size);
                }
            }
        }
    }
}
