/*
 * Tests the stocktake list frmCheckList and its paging, new, void, edit and filter commands, plus
 * the warehouse picker. ShowList shows the list and then binds it with an empty MyCheckFilter,
 * which loads every stored check. Dialogs that a toolbar command opens are driven by OnDialog
 * callbacks registered before the command is clicked.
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
    public class StocktakeTests : IDisposable
    {
        private readonly TestEnv env = new TestEnv();

        public void Dispose() => env.Dispose();

        private static frmCheckList ShowList()
        {
            var list = new frmCheckList();
            list.Show();
            list.BindData(new MyCheckFilter());
            return list;
        }

        [Fact]
        public void ListPagesAHundredAtATime()
        {
            // 150 records with three-digit numbers split into pages of 100: C001–C100, then
            // C101–C150.
            for (int i = 1; i <= 150; i++)
                env.Store.Save(new MyCheck { OrderNo = "C" + i.ToString("000") });
            var list = ShowList();
            var dgv = Find<DataGridViewSummary>(list, "dgvList");
            WaitFor(() => dgv.Rows.Count == 100);
            Find<Button>(list, "btnNext").PerformClick();
            WaitFor(() => dgv.Rows.Count == 50 && ((MyCheck)dgv.Rows[0].DataBoundItem).OrderNo == "C101");
            Find<Button>(list, "btnPrev").PerformClick();
            WaitFor(() => dgv.Rows.Count == 100 && ((MyCheck)dgv.Rows[0].DataBoundItem).OrderNo == "C001");
        }

        [Fact]
        public void NewSavesTheStocktakeWithItsLinesButNotWithoutLines()
        {
            var list = ShowList();
            // The first save, with no detail lines, is refused. After two rows of name and count
            // are added, the save succeeds.
            OnDialog<frmCheckAdd>(f =>
            {
                Find<TextBox>(f, "textBox1").Text = "NEW1";
                var save = Find<Button>(f, "btnSave");
                save.PerformClick();
                Assert.Equal("单据明细不能为空!", env.Messages.Last());
                var grid = Find<DataGridView>(f, "grdMain");
                grid.Rows.Add("螺丝", "5");
                grid.Rows.Add("螺母", "7");
                save.PerformClick();
                Assert.Equal("保存成功!", env.Messages.Last());
            });
            Find<ToolStrip>(list, "toolStrip1").Items["tbNew"].PerformClick();
            var check = env.Store.List<MyCheck>().Single();
            Assert.Equal("NEW1", check.OrderNo);
            // The new check is stored under warehouse 1, and that id is also kept in the
            // CheckWarehouse local setting.
            Assert.Equal(1UL, check.WarehouseId);
            Assert.Equal(new[] { "螺丝", "螺母" }, check.Details.Select(d => d.GoodsName));
            Assert.Equal(7, check.Details[1].Count);
            Assert.Equal("1", LocalSetting.Settings["CheckWarehouse"]);
        }

        [Fact]
        public void VoidAsksAndYesVoids()
        {
            var check = env.Store.Save(new MyCheck { OrderNo = "V1", Status = RecordStatus.初始 });
            var list = ShowList();
            var dgv = Find<DataGridViewSummary>(list, "dgvList");
            WaitFor(() => dgv.Rows.Count == 1);
            dgv.CurrentCell = dgv.Rows[0].Cells[0];
            // Answering No keeps the 初始 status. The second delete has no queued answer, and it
            // voids the check to Discard.
            env.Answers.Enqueue(DialogResult.No);
            var delete = Find<ToolStrip>(list, "toolStrip1").Items["tbDelete"];
            delete.PerformClick();
            Assert.Equal("确实要删除引用单位为【V1】的单据吗？", env.Messages.Last());
            Assert.Equal(RecordStatus.初始, env.Store.Get<MyCheck>(check.Id).Status);
            delete.PerformClick();
            WaitFor(() => env.Messages.Last() == "单据作废成功！");
            Assert.Equal(RecordStatus.Discard, env.Store.Get<MyCheck>(check.Id).Status);

            // The edit form shows the selected check's number, V1. A filter on number X then
            // matches nothing and empties the grid.
            OnDialog<frmMyCheckEdit>(f => Assert.Equal("V1", Find<TextBox>(f, "textBox1").Text));
            Find<ToolStrip>(list, "toolStrip1").Items["tbUpdate"].PerformClick();
            OnDialog<frmMyCheckFilter>(f => { Find<TextBox>(f, "txtOrderNo").Text = "X"; Find<Button>(f, "btnOK").PerformClick(); });
            Find<ToolStrip>(list, "toolStrip1").Items["tbFilter"].PerformClick();
            WaitFor(() => dgv.Rows.Count == 0);
        }

        [Fact]
        public void WarehousePickerReportsTheChosenWarehouse()
        {
            var second = env.Store.Save(new MyWarehouse { Name = "二号库" });
            var picker = new frmCheckSelectWarehouse();
            // chosen starts at 0. Index 1 selects the newly saved warehouse, which is second in
            // the list.
            ulong chosen = 0;
            picker.Selected += id => chosen = id;
            picker.Show();
            Find<ComboBox>(picker, "txtTarget").SelectedIndex = 1;
            Find<Button>(picker, "btnOK").PerformClick();
            Assert.Equal(second.Id, chosen);
        }
    }
}
