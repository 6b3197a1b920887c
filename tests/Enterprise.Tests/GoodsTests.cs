/*
 * Drives the goods, inventory, model, tag and merge forms through their controls and checks what
 * they list, what they pass back through events or callbacks and what they leave in env.Store.
 * Rows are seeded straight into the store, the form is shown, and grids are read with Column.
 * Forms that fill later are awaited with WaitFor, and nested dialogs are answered by OnDialog
 * handlers registered before the click that opens them. Messages are read from env.Messages or,
 * for a form that shows message boxes, from the list CatchMessageBoxes returns.
 */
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

        /// <summary>
        /// The grid's blank new-row placeholder is skipped, and Convert.ToString turns a null cell
        /// into an empty string, so each row yields one comparable string.
        /// </summary>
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
            // The grid fills after the form is shown, so its three rows are polled for.
            WaitFor(() => grid.Rows.Count == 3);
            var browser = Find<ucTextboxBrowser>(form, "ucTextboxBrowser1");
            var reload = Find<Button>(form, "FormReload");
            // Each pair is an ExtFilter condition and the GoodsNo list, in order, that the reload
            // must show; the same grid and button serve all four.
            foreach (var pair in new[] { ("StockWarning=1", "B,C"), ("StockWarning=2", "A,B"), ("StockWarning=3", "A,C"), ("No_Order_Goods=1", "A") })
            {
                browser.ExtFilter = pair.Item1;
                reload.PerformClick();
                WaitFor(() => string.Join(",", Column(grid, 0)) == pair.Item2);
            }
            // label1 shows the text of the last applied condition.
            Assert.Equal("No_Order_Goods=1", Find<Label>(form, "label1").Text);
            // Clearing ExtFilter brings back every goods, including D saved after the form opened,
            // so the reload reads the store again.
            browser.ExtFilter = null;
            env.Store.Save(new MyGoods { GoodsNo = "D" });
            reload.PerformClick();
            WaitFor(() => grid.Rows.Count == 4);
            // After the reload the current cell is on the first row, and the loading overlay is
            // eventually taken out of groupBox1.
            Assert.Equal(0, grid.CurrentCell.RowIndex);
            WaitFor(() => !Field<Control>(form, "groupBox1").Controls.OfType<ucLoading>().Any());
            form.Dispose();
        }

        [Fact]
        public void UnitsShowWithTheFirstSelectedAndOkNeedsASelectedCell()
        {
            // The unit of goods 8 must not appear: the form lists only the units of the GoodsId it
            // was built with, in saved order.
            env.Store.Save(new MyGoodsUnit { GoodsId = 7, Unit1 = "个", Rate = 1 });
            env.Store.Save(new MyGoodsUnit { GoodsId = 7, Unit1 = "箱", Rate = 12 });
            env.Store.Save(new MyGoodsUnit { GoodsId = 8, Unit1 = "包", Rate = 1 });
            var form = new frmGoodsUnitList(7);
            MyGoodsUnit chosen = null;
            form.OnSelected = u => chosen = u;
            form.Show();
            var grid = Find<DataGridView>(form, "dgvUnits");
            Assert.Equal(new[] { "个", "箱" }, Column(grid, 0));
            Assert.True(grid.Rows[0].Selected);
            // With nothing selected OK leaves the form open; once a cell of the second row is
            // selected OK hides it and hands that unit to OnSelected.
            grid.ClearSelection();
            Find<Button>(form, "btnOk").PerformClick();
            Assert.True(form.Visible);
            grid.Rows[1].Cells[0].Selected = true;
            Find<Button>(form, "btnOk").PerformClick();
            Assert.False(form.Visible);
            Assert.Equal(("箱", 12m), (chosen.Unit1, chosen.Rate));
        }

        [Fact]
        public void InventoryFlowOfOneGoodsInOneWarehouseIsListedAndChosen()
        {
            var goods = env.Store.Save(new MyGoods { GoodsNo = "G1", GoodsName = "螺丝" });
            var warehouse = env.Store.Get<MyWarehouse>(1);
            // Of the four flows only the two of this goods in warehouse 1 are listed, the older R1
            // before R2; R3 is in another warehouse and R4 belongs to goods 99.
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
            // The chosen row is the current cell's row, and Selected passes its flow item before
            // the form hides.
            grid.CurrentCell = grid.Rows[1].Cells[0];
            Find<Button>(form, "bSure").PerformClick();
            Assert.Equal("R2", chosen.RecordNo);
            Assert.False(form.Visible);
        }

        [Fact]
        public void RelationFormsShowTheSourceFlowsAndTheCountDifference()
        {
            // Only the S1 flow of a minute ago is listed: F0 shares the source but is two months
            // old, and F2 has another source.
            env.Store.Save(new MyInventoryFlow { SourceSeedNo = "S1", RecordNo = "F1", CreateTime = DateTime.Now.AddMinutes(-1), User = new MyUser { WorkNo = "007" } });
            env.Store.Save(new MyInventoryFlow { SourceSeedNo = "S1", RecordNo = "F0", CreateTime = DateTime.Now.AddMonths(-2) });
            env.Store.Save(new MyInventoryFlow { SourceSeedNo = "S2", RecordNo = "F2", CreateTime = DateTime.Now.AddMinutes(-1) });
            var source = new frmInventoryRelationForSource("螺丝", 0, 1, "S1", 1, 1, 1);
            source.Show();
            var flows = Find<DataGridView>(source, "dgvFlows");
            Assert.Equal(new[] { "F1" }, Column(flows, 2));
            // Column 4 shows the user's WorkNo.
            Assert.Equal("007", flows.Rows[0].Cells[4].Value);
            Assert.Equal("S1", Find<Label>(source, "lblSourceNo").Text);
            source.Dispose();

            // For TargetId 5 the counts add to 4 + 2 = 6; 垫片 belongs to TargetId 6 and is never
            // listed.
            env.Store.Save(new MyGoodsInventory { TargetId = 5, GoodsName = "螺丝", RecycleCount = 4, Count = 4 });
            env.Store.Save(new MyGoodsInventory { TargetId = 5, GoodsName = "螺母", RecycleCount = 2, Count = 2 });
            env.Store.Save(new MyGoodsInventory { TargetId = 6, GoodsName = "垫片", RecycleCount = 9 });
            // The result label is 6 less the last argument, signed and to two places: 6 - 6 =
            // 0.00, 6 - 5 = +1.00, 6 - 7.5 = -1.50.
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
            // The name is trimmed, " X1 " being stored as "X1", and the category comes from the
            // constructor.
            Find<TextBox>(add, "txtName").Text = " X1 ";
            Find<Button>(add, "btnOK").PerformClick();
            Assert.Equal(DialogResult.OK, add.DialogResult);
            var saved = env.Store.List<MyModel>().Single();
            Assert.Equal(("手机", "X1"), (saved.Category, saved.Name));

            // Setting Original switches the form to editing: it shows the stored values, and OK
            // updates that record.
            var edit = new frmModelAdd { Original = saved };
            edit.Show();
            Assert.Equal(("手机", "X1"), (Find<ComboBox>(edit, "cmbCategory").Text, Find<TextBox>(edit, "txtName").Text));
            Find<TextBox>(edit, "txtName").Text = "P2";
            Find<Button>(edit, "btnOK").PerformClick();
            Assert.Equal(("手机", "P2"), (env.Store.Get<MyModel>(saved.Id).Category, env.Store.Get<MyModel>(saved.Id).Name));

            var del = new frmModelAdd { Original = env.Store.Get<MyModel>(saved.Id) };
            del.Show();
            // btnDel removes the record in Original and still closes with OK.
            Find<Button>(del, "btnDel").PerformClick();
            Assert.Equal(DialogResult.OK, del.DialogResult);
            Assert.Empty(env.Store.List<MyModel>());
        }

        [Fact]
        public void ModelNeedsCategoryAndName()
        {
            var form = new frmModelAdd();
            form.Show();
            // This form reports through message boxes, so they are caught before the first click;
            // the category check fires first, and a name of only spaces counts as empty.
            var boxes = env.CatchMessageBoxes();
            Find<Button>(form, "btnOK").PerformClick();
            Assert.Equal("分类不能为空", boxes.Last());
            Find<ComboBox>(form, "cmbCategory").Text = "手机";
            Find<TextBox>(form, "txtName").Text = "  ";
            Find<Button>(form, "btnOK").PerformClick();
            Assert.Equal("名称不能为空", boxes.Last());
            Assert.Empty(env.Store.List<MyModel>());
        }

        [Fact]
        public void SearchFindsByKeywordNarrowsByStockAndWarehouseAndChooses()
        {
            // Goods A has stock in warehouse 1 and B in the new second warehouse; C's name lacks
            // the keyword.
            var second = env.Store.Save(new MyWarehouse { Name = "二库", IsEnabled = 1 });
            var a = env.Store.Save(new MyGoods { GoodsNo = "A", GoodsName = "螺丝甲" });
            var b = env.Store.Save(new MyGoods { GoodsNo = "B", GoodsName = "螺丝乙" });
            env.Store.Save(new MyGoods { GoodsNo = "C", GoodsName = "螺母" });
            env.Store.Save(new MyInventoryFlowItem { GoodsId = a.Id, WarehouseId = 1, Count = 5 });
            env.Store.Save(new MyInventoryFlowItem { GoodsId = b.Id, WarehouseId = second.Id, Count = 3 });
            var form = new frmGoodsSearch { Keyword = "螺丝" };
            MyGoods chosen = null;
            MyWarehouse from = null;
            form.Selected += (g, w, i) => { chosen = g; from = w; };
            form.Show();
            var grid = Find<DataGridView>(form, "dgvGoods");
            // The Keyword set before Show lists both names containing it.
            Assert.Equal(new[] { "A", "B" }, Column(grid, 1));
            // With chkHasInventory checked only A remains while index 0 is selected; switching to
            // index 1 shows B, with its count 3 in column 8.
            Find<CheckBox>(form, "chkHasInventory").Checked = true;
            Assert.Equal(new[] { "A" }, Column(grid, 1));
            Find<ComboBox>(form, "cboWarehouse").SelectedIndex = 1;
            Assert.Equal(new[] { "B" }, Column(grid, 1));
            Assert.Equal(3m, grid.Rows[0].Cells[8].Value);
            // The double-click handler is called with row 0; Selected passes the goods and the
            // warehouse of the box, then the form hides.
            Call(form, "dgvGoods_CellDoubleClick", grid, new DataGridViewCellEventArgs(1, 0));
            Assert.Equal(("B", "二库"), (chosen.GoodsNo, from.Name));
            Assert.False(form.Visible);

            var other = new frmGoodsSearch();
            other.Show();
            // Without a preset keyword the search runs from txtKeyword on btnSearch, and Escape
            // through the KeyDown handler hides the form.
            Find<TextBox>(other, "txtKeyword").Text = "螺母";
            Find<Button>(other, "btnSearch").PerformClick();
            Assert.Equal(new[] { "C" }, Column(Find<DataGridView>(other, "dgvGoods"), 1));
            Call(other, "frmGoodsSearch_KeyDown", other, new KeyEventArgs(Keys.Escape));
            Assert.False(other.Visible);
        }

        [Fact]
        public void FilterChoicesNarrowTheGoodsList()
        {
            var supplier = env.Store.Save(new MySupplier { Name = "甲厂" });
            env.Store.Save(new MyGoodsCate { Code = "C1", CateName = "五金" });
            // Only A meets every condition: B has no stock, C sells at 30 above the 20 limit, D
            // has no supplier, and E's Price 2 is below the cost floor of 5 and it has no
            // category.
            env.Store.Save(new MyGoods { GoodsNo = "A", Stock = 2, SalePrice1 = 10, PurPrice = 6, Price = 7, SupplierId = supplier.Id, Xplx = "C1" });
            env.Store.Save(new MyGoods { GoodsNo = "B", Stock = 0, SalePrice1 = 10, PurPrice = 6, Price = 7, SupplierId = supplier.Id, Xplx = "C1" });
            env.Store.Save(new MyGoods { GoodsNo = "C", Stock = 2, SalePrice1 = 30, PurPrice = 6, Price = 7, SupplierId = supplier.Id, Xplx = "C1" });
            env.Store.Save(new MyGoods { GoodsNo = "D", Stock = 2, SalePrice1 = 10, PurPrice = 6, Price = 7, Xplx = "C1" });
            env.Store.Save(new MyGoods { GoodsNo = "E", Stock = 2, SalePrice1 = 10, PurPrice = 6, Price = 2, SupplierId = supplier.Id });
            var filter = new frmGoodsFilter();
            filter.Show();
            Find<RadioButton>(filter, "rdCountExist").Checked = true;
            Find<TextBox>(filter, "txtPriceLeft").Text = "5";
            Find<TextBox>(filter, "txtPriceRight").Text = "20";
            Find<TextBox>(filter, "txtPurchasePriceRight").Text = "8";
            Find<TextBox>(filter, "txtCostPriceLeft").Text = "5";
            // Index 0 of both boxes is the one supplier and the one category saved here, which
            // Current then carries.
            Find<ComboBox>(filter, "cbSuppliers").SelectedIndex = 0;
            Find<ComboBox>(filter, "cbCategory").SelectedIndex = 0;
            Find<Button>(filter, "btnOk").PerformClick();
            Assert.Equal(DialogResult.OK, filter.DialogResult);
            // Current holds the choices as typed values, the upper sale price 20 and the supplier
            // Id among them; the search built on it lists only A.
            Assert.Equal((GoodsStockState.InStock, 20m, supplier.Id, "C1"), (filter.Current.StockState, filter.Current.PriceMax.Value, filter.Current.SupplierId.Value, filter.Current.Xplx));

            var search = new frmGoodsSearch { Filter = filter.Current };
            search.Show();
            Assert.Equal(new[] { "A" }, Column(Find<DataGridView>(search, "dgvGoods"), 1));
        }

        [Fact]
        public void BatchEditsSetPriceRemarkAndSalesMemo()
        {
            var a = env.Store.Save(new MyGoods { GoodsNo = "A", SalePrice1 = 1, Remark = "旧" });
            var b = env.Store.Save(new MyGoods { GoodsNo = "B", SalePrice1 = 2, Remark = "旧" });
            var c = env.Store.Save(new MyGoods { GoodsNo = "C", SalePrice1 = 3, Remark = "旧" });
            var edit = new frmGoodsBatchEdit(new List<ulong> { a.Id, b.Id });
            edit.Show();
            Find<TextBox>(edit, "txtSalePrice").Text = "12.5";
            Find<TextBox>(edit, "txtRemark").Text = "新";
            Find<Button>(edit, "btnSave").PerformClick();
            // Only the two listed Ids change; C keeps its old price and remark.
            Assert.Equal(new[] { (12.5m, "新"), (12.5m, "新"), (3m, "旧") }, env.Store.List<MyGoods>().Select(g => (g.SalePrice1, g.Remark)));

            var blank = new frmGoodsBatchEdit(new List<ulong> { a.Id });
            blank.Show();
            // A remark of one space is saved as empty, while the empty price box leaves the
            // earlier 12.5 in place.
            Find<TextBox>(blank, "txtRemark").Text = " ";
            Find<Button>(blank, "btnSave").PerformClick();
            Assert.Equal((12.5m, ""), (env.Store.Get<MyGoods>(a.Id).SalePrice1, env.Store.Get<MyGoods>(a.Id).Remark));

            var p1 = env.Store.Save(new Product());
            var p2 = env.Store.Save(new Product());
            var memo = new frmMakeBatchEdit(new List<ulong> { p1.Id, p2.Id });
            memo.Show();
            // An empty sales memo is refused with a message and the form stays open; once it is
            // filled each listed product takes it.
            Find<Button>(memo, "btnSave").PerformClick();
            Assert.Equal("销售文本不能为空！", env.Messages.Last());
            Assert.True(memo.Visible);
            Find<TextBox>(memo, "txtSalesMemo").Text = "包邮";
            Find<Button>(memo, "btnSave").PerformClick();
            Assert.Equal("保存成功！", env.Messages.Last());
            Assert.All(env.Store.List<Product>(), p => Assert.Equal("包邮", p.SalesMemo));
        }

        [Fact]
        public void TagsAreListedAddedEditedAndDeleted()
        {
            env.Store.Save(new MyGoods { GoodsName = "螺丝", Barcode1 = "690001", GoodsUnit = "个" });
            var list = new frmTagList();
            list.Show();
            var grid = Find<DataGridView>(list, "dataGridView1");
            // The add form's handler is registered before tbNew is clicked, and inside it the
            // picker's handler is registered before toolStripButton1 is clicked.
            OnDialog<frmTagAdd>(add =>
            {
                // Picking the first item adds the only goods as a detail, so the tag's detail
                // carries its barcode.
                OnDialog<frmMyTagDetailFilter>(pick => { Find<ListBox>(pick, "lstItems").SelectedIndex = 0; Find<Button>(pick, "btnOK").PerformClick(); });
                Field<ToolStrip>(add, "toolStrip2").Items["toolStripButton1"].PerformClick();
                Find<TextBox>(add, "txtRemark").Text = "促销";
                Find<NumericUpDown>(add, "txtPrice2").Value = 5;
                Find<Button>(add, "btnGet").PerformClick();
            });
            Field<ToolStrip>(list, "toolStrip1").Items["tbNew"].PerformClick();
            var tag = env.Store.List<MyTag>().Single();
            // The saved tag has the typed remark and price, and the list's third column shows the
            // remark.
            Assert.Equal(("促销", 5m, "690001"), (tag.Remark, tag.Price2, tag.Details.Single().Barcode));
            Assert.Equal(new[] { "促销" }, Column(grid, 2));

            OnDialog<frmTagAdd>(edit =>
            {
                // The edit form opens with the tag's one detail; after the save only Price3
                // changes, while Price2 and the detail count stay.
                Assert.Equal(1, Find<DataGridView>(edit, "dgvTagDetail").Rows.Count);
                Find<NumericUpDown>(edit, "txtPrice3").Value = 2;
                Find<Button>(edit, "btnGet").PerformClick();
            });
            Field<ToolStrip>(list, "toolStrip1").Items["tbEdit"].PerformClick();
            tag = env.Store.List<MyTag>().Single();
            Assert.Equal((5m, 2m, 1), (tag.Price2, tag.Price3, tag.Details.Count));

            // Delete empties the store and the grid and leaves tbEdit disabled.
            Field<ToolStrip>(list, "toolStrip1").Items["tbDelete"].PerformClick();
            Assert.Empty(env.Store.List<MyTag>());
            Assert.Equal(0, grid.Rows.Count);
            Assert.False(Field<ToolStrip>(list, "toolStrip1").Items["tbEdit"].Enabled);
        }

        [Fact]
        public void MergeAsksWarehouseAndSourceAndSavesTheStock()
        {
            var goods = env.Store.Save(new MyGoods { GoodsNo = "A", GoodsName = "螺丝", Stock = 1 });
            // The two flows share RelativeId 7 and RecordNo, and the saved stock 7 is their sum 5
            // + 2, not added to the earlier 1.
            env.Store.Save(new MyInventoryFlowItem { RelativeId = 7, RecordNo = "IN-7", WarehouseId = 1, Count = 5, CreateTime = DateTime.Now.AddDays(-1) });
            env.Store.Save(new MyInventoryFlowItem { RelativeId = 7, RecordNo = "IN-7", WarehouseId = 1, Count = 2, CreateTime = DateTime.Now.AddDays(-2) });
            var form = new frmGoodsMerge(goods);
            form.Show();
            // Both pickers take their first item; the save's message is polled with WaitFor.
            OnDialog<frmMyWarehouseFilter>(f => { Find<ListBox>(f, "lstItems").SelectedIndex = 0; Find<Button>(f, "btnOK").PerformClick(); });
            OnDialog<frmMyInventorySource>(f => { Find<ListBox>(f, "lstItems").SelectedIndex = 0; Find<Button>(f, "btnOK").PerformClick(); });
            Find<Button>(form, "btnSave").PerformClick();
            WaitFor(() => env.Messages.Contains("暂存成功"));
            var saved = env.Store.List<MyGoods>().Single();
            Assert.Equal(("螺丝", 7m), (saved.GoodsName, saved.Stock));

            var browser = new frmGoodsBrowser();
            browser.Show();
            // The browser form's close button hides it.
            Find<Button>(browser, "btnCloseGoodBrowser").PerformClick();
            Assert.False(browser.Visible);
        }

        [Fact]
        public void MergeNeedsAWarehouse()
        {
            var form = new frmGoodsMerge(env.Store.Save(new MyGoods { Stock = 1 }));
            form.Show();
            // The warehouse picker is closed without a choice, so the save is refused and the
            // stock stays at 1.
            OnDialog<frmMyWarehouseFilter>(f => { });
            Find<Button>(form, "btnSave").PerformClick();
            Assert.Equal("请至少选择一个仓库", env.Messages.Last());
            Assert.Equal(1m, env.Store.List<MyGoods>().Single().Stock);
        }
    }
}
