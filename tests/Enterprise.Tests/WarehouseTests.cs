/*
 * Opens the warehouse list over the default warehouse plus one saved empty-pallet warehouse, then
 * edits, deletes and chooses rows through its tool strip buttons, checking grid cells, store rows
 * and the messages the env's handler recorded.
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
    public class WarehouseTests : IDisposable
    {
        private readonly TestEnv env = new TestEnv();

        public void Dispose() => env.Dispose();


        /// <summary>
        /// Values of each cell in the row, left to right.
        /// </summary>
        private static object[] Cells(DataGridView grid, int row) => grid.Rows[row].Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray();

        /// <summary>
        /// Saves the second warehouse (id 2) before opening, then waits for the grid to load both
        /// rows; the grid goes back through out.
        /// </summary>
        private frmWarehouseList ShowList(out DataGridView grid)
        {
            env.Store.Save(new MyWarehouse { Name = "空托盘库", IsEmptyPallet = 1, IsEnabled = 0 });
            var form = new frmWarehouseList();
            form.Show();
            var g = grid = Find<DataGridView>(form, "dgvMain");
            WaitFor(() => g.Rows.Count == 2);
            return form;
        }

        [Fact]
        public void ListChooseEditAndDelete()
        {
            var form = ShowList(out var grid);
            Assert.Equal(new object[] { "默认仓库", "否", "启用" }, Cells(grid, 0));
            Assert.Equal(new object[] { "空托盘库", "是", "未启用" }, Cells(grid, 1));

            grid.Rows[1].Selected = true;
            // Editing opens a frmWarehouseAdd filled from the selected row.
            Click(form, "toolStripButton2");
            var add = Application.OpenForms.OfType<frmWarehouseAdd>().Last();
            Assert.Equal("空托盘库", Find<TextBox>(add, "txtName").Text);
            Find<TextBox>(add, "txtName").Text = "二号库";
            Find<CheckBox>(add, "chkEnabled").Checked = true;
            Find<Button>(add, "btnOK").PerformClick();
            Assert.Equal(new object[] { "二号库", "是", "启用" }, Cells(grid, 1));
            Assert.Equal(1, env.Store.Get<MyWarehouse>(2).IsEnabled);

            // A row without a warehouse is passed over, not looped on.
            grid.Rows.Insert(0, "?", "", "");
            // The inserted row shifts 二号库 from index 1 to 2.
            grid.Rows[2].Selected = true;
            Click(form, "toolStripButton3");
            Assert.Equal("您确认要删除 [二号库] 吗?", env.Messages.Last());
            // The confirmation got the handler's default Yes; the inserted row and the default
            // warehouse are what remain.
            WaitFor(() => grid.Rows.Count == 2);
            Assert.Equal("成功", env.Messages.Last());
            Assert.Null(env.Store.Get<MyWarehouse>(2));
            grid.Rows.RemoveAt(0);

            MyWarehouse chosen = null;
            form.Selected += w => chosen = w;
            grid.Rows[0].Selected = true;
            Click(form, "toolStripButton1");
            Assert.Equal("默认仓库", chosen.Name);
            // Choosing raises Selected with the row's warehouse and hides the list.
            Assert.False(form.Visible);
        }

        [Fact]
        public void DeleteAnsweredNoKeepsTheWarehouse()
        {
            var form = ShowList(out var grid);
            grid.Rows[1].Selected = true;
            // The handler answers the delete confirmation with No.
            env.Answers.Enqueue(DialogResult.No);
            Click(form, "toolStripButton3");
            // Gives any deletion time to run before checking that nothing changed.
            Pump(200);
            Assert.Equal(2, grid.Rows.Count);
            Assert.NotNull(env.Store.Get<MyWarehouse>(2));
            form.Dispose();
        }
    }
}
