using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Client;
using Common;
using Entity;
using Xunit;
using static Enterprise.Tests.TestEnv;

namespace Enterprise.Tests
{
    public class GoodsTests : IDisposable
    {
        private readonly TestEnv env = new TestEnv();

        public void Dispose() => env.Dispose();

        /// <summary>Answers the next plain MessageBox with OK and gives its text.</summary>
        private static Func<string> OnMessageBox()
        {
            string text = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                if (box == null) return;
                timer.Stop();
                text = Field<string>(box, "msgbox_text");
                box.Close();
            };
            timer.Start();
            return () => text;
        }

        private static List<string> Column(DataGridView grid, int column)
        {
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Convert.ToString(r.Cells[column].Value)).ToList();
        }

        [Fact]
        public void GoodsListNarrowsByEachConditionAndReloads()
        {
            env.Store.Save(new MyGoodsCate { Code = "C1", CateName = "五金" });
            env.Store.Save(new MyGoods { GoodsNo = "A", Stock = 0, StockMax = 5, SellNum = 2, Xplx = "C1" });
            env.Store.Save(new MyGoods { GoodsNo = "B", Stock = 10, StockMax = 5, SellNum = 0 });
            env.Store.Save(new MyGoods { GoodsNo = "C", Stock = 30, StockMax = 40, SellNum = 0 });
            var form = new frmGoodsListDisabled();
            form.Show();
            var grid = Find<DataGridView>(form, "dataGridView1");
            WaitFor(() => grid.Rows.Count == 3);
            var browser = Find<ucTextboxBrowser>(form, "ucTextboxBrowser1");
            var reload = Find<Button>(form, "FormReload");
            foreach (var pair in new[] { ("StockWarning=1", "B,C"), ("StockWarning=2", "A,B"), ("StockWarning=3", "A,C"), ("No_Order_Goods=1", "A") })
            {
                browser.ExtFilter = pair.Item1;
                reload.PerformClick();
                WaitFor(() => string.Join(",", Column(grid, 0)) == pair.Item2);
            }
            Assert.Equal("No_Order_Goods=1", Find<Label>(form, "label1").Text);
            browser.ExtFilter = null;
            env.Store.Save(new MyGoods { GoodsNo = "D" });
            reload.PerformClick();
            WaitFor(() => grid.Rows.Count == 4);
            Assert.Equal(0, grid.CurrentCell.RowIndex);
            form.Dispose();
        }

        [Fact]
        public void UnitsShowWithTheFirstSelectedAndOkNeedsASelectedCell()
        {
            env.Store.Save(new MyGoodsUnit { GoodsId = 7, Unit1 = "个", Rate = 1 });
            env.Store.Save(new MyGoodsUnit { GoodsId = 7, Unit1 = "箱", Rate = 12 });
            env.Store.Save(new MyGoodsUnit { GoodsId = 8, Unit1 = "包", Rate = 1 });
            var form = new frmGoodsUnitList(7);
            form.Show();
            var grid = Find<DataGridView>(form, "dgvUnits");
            Assert.Equal(new[] { "个", "箱" }, Column(grid, 0));
            Assert.True(grid.Rows[0].Selected);
            grid.ClearSelection();
            Find<Button>(form, "btnOk").PerformClick();
            Assert.True(form.Visible);
            grid.Rows[1].Cells[0].Selected = true;
            Find<Button>(form, "btnOk").PerformClick();
            Assert.False(form.Visible);
        }

        [Fact]
        public void InventoryFlowOfOneGoodsInOneWarehouseIsListedAndChosen()
        {
            var goods = env.Store.Save(new MyGoods { GoodsNo = "G1", GoodsName = "螺丝" });
            var warehouse = env.Store.Get<MyWarehouse>(1);
            env.Store.Save(new MyInventoryFlowItem { GoodsId = goods.Id, WarehouseId = 1, RecordNo = "R1", Count = 5, CreateTime = DateTime.Today.AddDays(-1) });
            env.Store.Save(new MyInventoryFlowItem { GoodsId = goods.Id, WarehouseId = 1, RecordNo = "R2", Count = -2, CreateTime = DateTime.Today });
            env.Store.Save(new MyInventoryFlowItem { GoodsId = goods.Id, WarehouseId = 2, RecordNo = "R3", Count = 1 });
            env.Store.Save(new MyInventoryFlowItem { GoodsId = 99, WarehouseId = 1, RecordNo = "R4", Count = 1 });

            var form = new frmGoodsInventoryList(goods, warehouse, 3);
            MyInventoryFlowItem chosen = null;
            form.Selected += (g, w, i) => chosen = i;
            form.Show();
            var grid = Find<DataGridView>(form, "dgv");
            WaitFor(() => grid.Rows.Count == 2);
            Assert.Equal(new[] { "R1", "R2" }, Column(grid, 1));
            Assert.Equal("螺丝", Find<Label>(form, "label2").Text);
            grid.CurrentCell = grid.Rows[1].Cells[0];
            Find<Button>(form, "bSure").PerformClick();
            Assert.Equal("R2", chosen.RecordNo);
            Assert.False(form.Visible);
        }

        [Fact]
        public void RelationFormsShowTheSourceFlowsAndTheCountDifference()
        {
            env.Store.Save(new MyInventoryFlow { SourceSeedNo = "S1", RecordNo = "F1", CreateTime = DateTime.Now.AddMinutes(-1), User = new MyUser { WorkNo = "007" } });
            env.Store.Save(new MyInventoryFlow { SourceSeedNo = "S1", RecordNo = "F0", CreateTime = DateTime.Now.AddMonths(-2) });
            env.Store.Save(new MyInventoryFlow { SourceSeedNo = "S2", RecordNo = "F2", CreateTime = DateTime.Now.AddMinutes(-1) });
            var source = new frmInventoryRelationForSource("螺丝", 0, 1, "S1", 1, 1, 1);
            source.Show();
            var flows = Find<DataGridView>(source, "dgvFlows");
            Assert.Equal(new[] { "F1" }, Column(flows, 2));
            Assert.Equal("007", flows.Rows[0].Cells[4].Value);
            Assert.Equal("S1", Find<Label>(source, "lblSourceNo").Text);
            source.Dispose();

            env.Store.Save(new MyGoodsInventory { TargetId = 5, GoodsName = "螺丝", RecycleCount = 4, Count = 4 });
            env.Store.Save(new MyGoodsInventory { TargetId = 5, GoodsName = "螺母", RecycleCount = 2, Count = 2 });
            env.Store.Save(new MyGoodsInventory { TargetId = 6, GoodsName = "垫片", RecycleCount = 9 });
            foreach (var pair in new[] { (6m, "0.00"), (5m, "+1.00"), (7.5m, "-1.50") })
            {
                var target = new frmInventoryRelationForTarget("螺丝", 0, 5, "T5", pair.Item1);
                target.Show();
                Assert.Equal(pair.Item2, Find<RoundLabel>(target, "lblResult").Text);
                Assert.Equal(new[] { "螺丝", "螺母" }, Column(Find<DataGridView>(target, "grdMain"), 0));
                target.Dispose();
            }
        }

        [Fact]
        public void ModelsAreAddedUpdatedAndDeletedThroughTheServer()
        {
            var add = new frmModelAdd("手机");
            add.Show();
            Find<TextBox>(add, "txtName").Text = " X1 ";
            Find<Button>(add, "btnOK").PerformClick();
            Assert.Equal(DialogResult.OK, add.DialogResult);
            var saved = env.Store.List<MyModel>().Single();
            Assert.Equal(("手机", "X1"), (saved.Category, saved.Name));

            var edit = new frmModelAdd { Original = saved };
            edit.Show();
            Find<ComboBox>(edit, "cmbCategory").Text = "平板";
            Find<TextBox>(edit, "txtName").Text = "P2";
            Find<Button>(edit, "btnOK").PerformClick();
            Assert.Equal("P2", env.Store.Get<MyModel>(saved.Id).Name);

            var del = new frmModelAdd { Original = env.Store.Get<MyModel>(saved.Id) };
            del.Show();
            Find<Button>(del, "btnDel").PerformClick();
            Assert.Equal(DialogResult.OK, del.DialogResult);
            Assert.Empty(env.Store.List<MyModel>());
        }

        [Fact]
        public void ModelNeedsCategoryAndName()
        {
            var form = new frmModelAdd();
            form.Show();
            var text = OnMessageBox();
            Find<Button>(form, "btnOK").PerformClick();
            Assert.Equal("分类不能为空", text());
            Find<ComboBox>(form, "cmbCategory").Text = "手机";
            Find<TextBox>(form, "txtName").Text = "  ";
            text = OnMessageBox();
            Find<Button>(form, "btnOK").PerformClick();
            Assert.Equal("名称不能为空", text());
            Assert.Empty(env.Store.List<MyModel>());
        }
    }
}
