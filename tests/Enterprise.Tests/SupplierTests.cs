/*
 * Drives the supplier list frmSupplierList through its toolbar and its add, edit and filter
 * dialogs, checking both env.Store and the names shown in the grid. Click fires a toolbar item by
 * name. Edit makes a row current, registers the dialog callback and then calls the double-click
 * handler, so the callback runs in the frmSupplierAdd that the edit opens. The second test checks
 * the messages for an empty search and for an empty number or name.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Client;
using Entity;
using Xunit;
using static Enterprise.Tests.TestEnv;

namespace Enterprise.Tests
{
    public class SupplierTests : IDisposable
    {
        private readonly TestEnv env = new TestEnv();

        public void Dispose() => env.Dispose();

        /// <summary>
        /// The third cell of each row holds the supplier name.
        /// </summary>
        private static string[] Names(DataGridView grid) => grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[2].Value).ToArray();

        private static void Edit(frmSupplierList form, int row, Action<frmSupplierAdd> act)
        {
            var grid = Find<DataGridView>(form, "dgvSuppliers");
            grid.CurrentCell = grid.Rows[row].Cells[1];
            OnDialog(act);
            Call(form, "dgvSuppliers_CellDoubleClick", grid, new DataGridViewCellEventArgs(1, row));
        }

        [Fact]
        public void ListFindFilterNewEditDeleteAndChoose()
        {
            env.Store.Save(new MySupplier { No = "S01", Name = "甲公司", Remark = "老客户" });
            env.Store.Save(new MySupplier { No = "S02", Name = "乙工厂" });
            var form = new frmSupplierList();
            form.Show();
            var grid = Find<DataGridView>(form, "dgvSuppliers");
            Click(form, "tsb_Refresh");
            Assert.Equal(new[] { "甲公司", "乙工厂" }, Names(grid));
            // The search box must be at least 100 pixels wide.
            Assert.True(Field<ToolStripTextBox>(form, "txtSearch").Bounds.Width >= 100);
            // tsb_SearchNo matches number S02, and tsb_SearchCate finds 甲公司 from the fragment 甲.
            Field<ToolStripTextBox>(form, "txtSearch").Text = "S02";
            Click(form, "tsb_SearchNo");
            Assert.Equal(new[] { "乙工厂" }, Names(grid));
            Field<ToolStripTextBox>(form, "txtSearch").Text = "甲";
            Click(form, "tsb_SearchCate");
            Assert.Equal(new[] { "甲公司" }, Names(grid));

            OnDialog<frmSupplierAdd>(f =>
            {
                Find<TextBox>(f, "txtNo").Text = "S03";
                Find<TextBox>(f, "txtName").Text = "丙";
                Find<Button>(f, "btnOK").PerformClick();
            });
            Click(form, "tsb_NewSupplier");
            Assert.Equal("丙", env.Store.List<MySupplier>(s => s.No == "S03").Single().Name);
            // After the add, the grid lists all three suppliers in saved order.
            Assert.Equal(new[] { "甲公司", "乙工厂", "丙" }, Names(grid));

            string shown = null;
            // The edit dialog opens filled with the row's current name, and saving updates both
            // the store and the grid.
            Edit(form, 2, f =>
            {
                shown = Find<TextBox>(f, "txtName").Text;
                Find<TextBox>(f, "txtName").Text = "丙公司";
                Find<Button>(f, "btnOK").PerformClick();
            });
            Assert.Equal("丙", shown);
            Assert.Equal("丙公司", env.Store.List<MySupplier>(s => s.No == "S03").Single().Name);
            Assert.Equal("丙公司", Names(grid)[2]);

            // The keyword 老客户 matches only the remark of 甲公司.
            OnDialog<frmSupplierFilter>(f =>
            {
                Find<TextBox>(f, "txtKeyword").Text = "老客户";
                Find<Button>(f, "btnOK").PerformClick();
            });
            Click(form, "tsb_Filter");
            Assert.Equal(new[] { "甲公司" }, Names(grid));

            // btnDel in the edit dialog removes S01. The filter matched only S01, so the grid ends
            // up empty.
            Edit(form, 0, f => Find<Button>(f, "btnDel").PerformClick());
            Assert.Empty(env.Store.List<MySupplier>(s => s.No == "S01"));
            Assert.Empty(Names(grid));

            // Clearing Filter and refreshing lists 乙工厂 and 丙公司, so row 1 is S03. Choosing raises
            // Selected and hides the form.
            form.Filter = null;
            Click(form, "tsb_Refresh");
            MySupplier chosen = null;
            form.Selected += s => chosen = s;
            grid.CurrentCell = grid.Rows[1].Cells[1];
            Click(form, "tsb_Choose");
            Assert.Equal("S03", chosen.No);
            Assert.False(form.Visible);
        }

        [Fact]
        public void EmptySearchNumberOrNameIsRefused()
        {
            var list = new frmSupplierList();
            list.Show();
            var boxes = env.CatchMessageBoxes();
            Click(list, "tsb_SearchNo");
            Assert.Equal("请填写查询条件", boxes.Last());

            var form = new frmSupplierAdd();
            form.Show();
            Find<Button>(form, "btnOK").PerformClick();
            Assert.Equal("编号不能为空", boxes.Last());
            Find<TextBox>(form, "txtNo").Text = "S09";
            // A name of spaces alone is refused just like an empty one, nothing is stored, and the
            // form stays open.
            Find<TextBox>(form, "txtName").Text = "  ";
            Find<Button>(form, "btnOK").PerformClick();
            Assert.Equal("名称不能为空", boxes.Last());
            Assert.Empty(env.Store.List<MySupplier>());
            Assert.True(form.Visible);
            form.Dispose();
            list.Dispose();
        }
    }
}
