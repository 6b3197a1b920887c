/*
 * Drives the expense forms end to end: each case seeds projects and expenses into env.Store, opens
 * a form, sets its controls by name, clicks buttons and then checks the store, the messages env
 * records and what the controls show. Project saves a project whose Code is its group, a '>' and
 * its name, and ShowAdd fills the add form for one project. Dialog answers are queued on
 * env.Answers before the click that asks, and forms that update later are awaited with WaitFor.
 * xUnit builds a new instance per test, so each test gets a fresh TestEnv and disposes it
 * afterwards.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Client;
using Common;
using Entity;
using Xunit;
using static Enterprise.Tests.TestEnv;

namespace Enterprise.Tests
{
    public class ExpendTests : IDisposable
    {
        private readonly TestEnv env = new TestEnv();

        public void Dispose() => env.Dispose();

        /// <summary>
        /// Cate decides the tree root the project shows under; the default group "3" lines up with
        /// the type index 3 that the edit test expects the add form to preselect.
        /// </summary>
        private MyExpendProject Project(string name, string cate = "费用", string group = "3")
        {
            return env.Store.Save(new MyExpendProject { Name = name, Cate = cate, ItemGroup = group, Code = group + ">" + name });
        }

        private frmExpendAdd ShowAdd(string project, string amount)
        {
            // MyDataManager.Instance is shared across tests, so its project list is emptied before
            // each add form is built.
            MyDataManager.Instance.ExpendProjectList.Clear();
            var form = new frmExpendAdd();
            form.Show();
            var box = Find<ComboBox>(form, "cbxProject");
            // The project is picked by Name among the box's items; a name not present gives null
            // and leaves the box with no selection.
            box.SelectedItem = box.Items.Cast<MyExpendProject>().FirstOrDefault(p => p.Name == project);
            Find<TextBox>(form, "txtAmount").Text = amount;
            Find<DateTimePicker>(form, "dtpExpendDate").Value = new DateTime(2026, 3, 5);
            Find<TextBox>(form, "txtNote").Text = "三月";
            return form;
        }

        [Fact]
        public void AddSavesTheExpenseOfTheProject()
        {
            var rent = Project("房租");
            MyExpend saved = null;
            var form = ShowAdd("房租", "1200.50");
            form.Saved += v => saved = v;
            // Handled is read back from the same args after the call: a second dot is refused
            // while the text "1200.50" already holds one, then accepted once the text is "1200".
            var dot = new KeyPressEventArgs('.');
            Call(Find<TextBox>(form, "txtAmount"), "OnKeyPress", dot);
            Assert.True(dot.Handled);
            Find<TextBox>(form, "txtAmount").Text = "1200";
            Call(Find<TextBox>(form, "txtAmount"), "OnKeyPress", dot = new KeyPressEventArgs('.'));
            Assert.False(dot.Handled);
            Find<TextBox>(form, "txtAmount").Text = "1200.50";
            Find<Button>(form, "btnConfirm").PerformClick();
            // One click saves exactly one expense, linked to the chosen project by Id, with the
            // note stored as Remark.
            var e = Assert.Single(env.Store.List<MyExpend>());
            Assert.Equal(rent.Id, e.Project.Id);
            Assert.Equal(1200.50m, e.Amount);
            Assert.Equal("三月", e.Remark);
            Assert.Equal(new DateTime(2026, 3, 5), e.CreateTime.Date);
            // Month is the picked date's year and month as six digits, and the Saved event hands
            // back the stored record.
            Assert.Equal("202603", e.Month);
            Assert.Equal(e.Id, saved.Id);
        }

        [Fact]
        public void AddRefusesNoProjectAndAnAmountThatIsNoNumber()
        {
            Project("房租");
            // "12元" is no number, so with a project still chosen the amount message appears; only
            // after the box is cleared does the project message follow.
            var form = ShowAdd("房租", "12元");
            Find<Button>(form, "btnConfirm").PerformClick();
            Assert.Equal("请填写金额!", env.Messages.Last());
            Find<ComboBox>(form, "cbxProject").SelectedIndex = -1;
            Find<Button>(form, "btnConfirm").PerformClick();
            Assert.Equal("请选择费用项目!", env.Messages.Last());
            // Neither refused click reaches the store.
            Assert.Empty(env.Store.List<MyExpend>());
            form.Dispose();
        }

        [Fact]
        public void ListShowsTheExpensesAndItsChartSumsThem()
        {
            var rent = Project("房租");
            var power = Project("电费");
            env.Store.Save(new MyExpend { Project = rent, Amount = 100, CreateTime = new DateTime(2026, 3, 1) });
            env.Store.Save(new MyExpend { Project = rent, Amount = 50, CreateTime = new DateTime(2026, 3, 2) });
            env.Store.Save(new MyExpend { Project = power, Amount = 30, CreateTime = new DateTime(2026, 3, 3) });
            var list = new frmExpendList();
            list.Show();
            // The grid lists every expense and the total label sums them, 100 + 50 + 30 = 180.00.
            Assert.Equal(3, Find<DataGridView>(list, "dgvExpend").Rows.Count);
            Assert.Equal("合计: 180.00", Find<Label>(list, "lblTotal").Text);
            Find<Button>(list, "btnChart").PerformClick();
            // The chart form is found among the open forms; its rows group by project, rent with 2
            // expenses adding to 150.00 and power with 30.00.
            var chart = Application.OpenForms.OfType<frmExpendListChart>().Single();
            var rows = Find<DataGridView>(chart, "dgvChart").Rows.Cast<DataGridViewRow>().ToList();
            Assert.Equal(new object[] { "房租", 2, "150.00" }, rows[0].Cells.Cast<DataGridViewCell>().Take(3).Select(c => c.Value));
            Assert.Equal("30.00", rows[1].Cells[2].Value);
            list.Dispose();
        }

        [Fact]
        public void FilterNarrowsTheListByDatesAndProject()
        {
            var rent = Project("房租");
            var power = Project("电费");
            env.Store.Save(new MyExpend { Project = rent, Amount = 100, CreateTime = new DateTime(2026, 3, 1, 9, 0, 0) });
            env.Store.Save(new MyExpend { Project = rent, Amount = 50, CreateTime = new DateTime(2026, 4, 2) });
            env.Store.Save(new MyExpend { Project = power, Amount = 30, CreateTime = new DateTime(2026, 3, 3) });
            var filter = new frmExpendFilter();
            filter.Show();
            // The range covers one month and the project is rent, so only the 100 expense
            // qualifies: the other rent expense falls a month later and the 30 belongs to power.
            Find<DateTimePicker>(filter, "DtpFromDate").Value = new DateTime(2026, 3, 1);
            Find<DateTimePicker>(filter, "DtpToDate").Value = new DateTime(2026, 3, 31);
            var browser = Find<ucTextboxBrowser>(filter, "txtProject");
            browser.Value = rent;
            // After setting browser.Value the test raises the filter's change handler itself, so
            // the filter picks up the chosen project.
            Call(filter, "Project_SelectedValueChanged", browser);
            Find<Button>(filter, "BtnSearch").PerformClick();
            Assert.Equal(DialogResult.OK, filter.DialogResult);
            // The search result reaches the list only through its Filter property, assigned before
            // the list is shown.
            var list = new frmExpendList { Filter = filter.Filter };
            list.Show();
            var row = Assert.Single(Find<DataGridView>(list, "dgvExpend").Rows.Cast<DataGridViewRow>());
            Assert.Equal("100.00", row.Cells[2].Value);
            list.Dispose();

            // The default range is today, from its beginning: an expense of a moment ago is found.
            env.Store.Save(new MyExpend { Project = power, Amount = 7, CreateTime = DateTime.Now.AddSeconds(-2) });
            // A fresh filter searched without changes finds the expense of two seconds ago and
            // nothing else.
            filter = new frmExpendFilter();
            filter.Show();
            Find<Button>(filter, "BtnSearch").PerformClick();
            list = new frmExpendList { Filter = filter.Filter };
            list.Show();
            Assert.Equal("7.00", Assert.Single(Find<DataGridView>(list, "dgvExpend").Rows.Cast<DataGridViewRow>()).Cells[2].Value);
            list.Dispose();
        }

        private static frmExpendProjectList ShowProjects()
        {
            var form = new frmExpendProjectList();
            form.Show();
            return form;
        }

        private static TreeView Tree(Form form) => Find<TreeView>(form, "treeView1");

        private static DataGridView Grid(Form form) => Find<DataGridView>(form, "dgvMain");

        [Fact]
        public void ProjectTreeGroupsUnderTheRootsAndARootListsItsProjects()
        {
            Project("房租");
            Project("退款", "客户损失", "无");
            var form = ShowProjects();
            var roots = Tree(form).Nodes.Cast<TreeNode>().ToList();
            // Roots come in a fixed order, ending with one that holds no project here; roots[3] is
            // the "费用" root, under which the default project appears.
            Assert.Equal(new[] { "其它", "客户损失", "品质事故", "费用", "过滤条件" }, roots.Select(n => n.Text));
            Assert.Equal("房租", roots[3].Nodes[0].Text);
            // Selecting a root fills the grid with that root's projects, here the single one saved
            // under "客户损失".
            Tree(form).SelectedNode = roots[1];
            Assert.Equal("退款", Assert.Single(Grid(form).Rows.Cast<DataGridViewRow>()).Cells[0].Value);
            form.Dispose();
        }

        [Fact]
        public void EditSavesTheProjectThroughTheAddForm()
        {
            var rent = Project("房租");
            var form = ShowProjects();
            Tree(form).SelectedNode = Tree(form).Nodes[3].Nodes[0];
            Find<ToolStrip>(form, "toolStrip1").Items["btnEdit"].PerformClick();
            var add = Application.OpenForms.OfType<frmExpendProjectAdd>().Single();
            // The add form's combo box is read only after Pump.
            Pump();
            var type = Find<ComboBox>(add, "txtParentName");
            // The type box opens on index 3, the project's group; choosing index 1 rewrites Code
            // to "1>店租", so the code prefix follows the chosen index.
            Assert.Equal(3, type.SelectedIndex);
            Find<TextBox>(add, "txtName").Text = "店租";
            type.SelectedIndex = 1;
            Find<Button>(add, "btnConfirm").PerformClick();
            var saved = env.Store.Get<MyExpendProject>(rent.Id);
            Assert.Equal("店租", saved.Name);
            Assert.Equal("1>店租", saved.Code);
            // The tree node takes the new name after the save with no manual refresh.
            Assert.Equal("店租", Tree(form).Nodes[3].Nodes[0].Text);
            form.Dispose();
        }

        [Fact]
        public void ProjectAddAsksForTypeAndName()
        {
            var add = new frmExpendProjectAdd();
            add.Show();
            // Type is checked before name: with no type the type message appears though the name
            // is empty too.
            Find<ComboBox>(add, "txtParentName").SelectedIndex = -1;
            Find<Button>(add, "btnConfirm").PerformClick();
            Assert.Equal("请选择类型!", env.Messages.Last());
            Find<ComboBox>(add, "txtParentName").SelectedIndex = 0;
            Find<Button>(add, "btnConfirm").PerformClick();
            Assert.Equal("请填写名称!", env.Messages.Last());
            Assert.Empty(env.Store.List<MyExpendProject>());
            add.Dispose();
        }

        [Fact]
        public void DeleteAsksAndRemovesTheProjectItsExpensesAndChildren()
        {
            var loss = Project("退款", "客户损失", "无");
            // The child's ItemGroup is its parent's Name; the delete below removes it along with
            // the parent.
            Project("退款运费", "客户损失", "退款");
            var rent = Project("房租");
            env.Store.Save(new MyExpend { Project = loss, Amount = 9 });
            var form = ShowProjects();
            Tree(form).SelectedNode = Tree(form).Nodes[1];
            var delete = Find<ToolStrip>(form, "toolStrip1").Items["btnDelete"];
            // The queued No declines the confirmation, so after the warning all three projects
            // remain.
            env.Answers.Enqueue(DialogResult.No);
            delete.PerformClick();
            Assert.Equal("如项目中存在费用流水，将一同被删除，您确定删除吗?", env.Messages.Last());
            Assert.Equal(3, env.Store.List<MyExpendProject>().Count);

            // This click has no queued answer; after it the parent, its child and its expense are
            // gone, rent alone remains and the root has no children.
            delete.PerformClick();
            WaitFor(() => env.Messages.Last() == "成功");
            Assert.Equal(rent.Id, Assert.Single(env.Store.List<MyExpendProject>()).Id);
            Assert.Empty(env.Store.List<MyExpend>());
            Assert.Empty(Tree(form).Nodes[1].Nodes);

            // After a delete the node of the grid's first item is selected by its Id under its own root.
            var lost = Project("赔偿", "品质事故", "3");
            // The shared list is reloaded and the tree rebuilt before selecting, so the project
            // saved after the delete has a node.
            MyDataManager.Instance.InitExpendProjectList();
            Call(form, "InitProjectTree");
            Call(form, "SetNodeSelected", env.Store.Get<MyExpendProject>(lost.Id));
            Assert.Equal("赔偿", Tree(form).SelectedNode?.Text);
            form.Dispose();
        }

        [Fact]
        public void RefreshReloadsTheTree()
        {
            var form = ShowProjects();
            // The fourth root starts empty; a project saved afterwards appears only after Refresh,
            // polled with WaitFor.
            Assert.Empty(Tree(form).Nodes[3].Nodes);
            Project("水费");
            Find<ToolStrip>(form, "toolStrip1").Items["btnRefresh"].PerformClick();
            WaitFor(() => Tree(form).Nodes[3].Nodes.Count == 1);
            form.Dispose();
        }

        [Fact]
        public void NumberTileShowsItsCaptionAndNumberAndClicksAsALink()
        {
            var tile = new ucNumItem("客户总量", "42", Color.White, true);
            object clicked = null;
            // Clicking the inner label raises the tile's ControlClick with the tile, not the
            // label, as sender.
            tile.ControlClick += (s, e) => clicked = s;
            Assert.Equal("客户总量", tile.LabName);
            Assert.Equal("42", tile.LabValue);
            Assert.Equal(Color.White, tile.BgColor);
            Call(Find<Label>(tile, "lblCustomerCount"), "OnClick", EventArgs.Empty);
            Assert.Same(tile, clicked);
        }
    }
}
