/*
 * Checks the stock filter dialog and the stock batch edit dialog against records in env.Store. The
 * filter test takes the MyStockFilter the dialog produces, assigns it to the ucStockList on
 * frmRegentInHistory and reloads, so the dialog's output and the list's query are tested together.
 * The batch test first steps through each validation message, then makes a valid save and reads
 * the stored records back. UCTB<T>.Instance.FromView writes entity arrays into ucTextboxBrowser
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Client;
using Common;
using Entity;
using Xunit;
using static Enterprise.Tests.TestEnv;

namespace Enterprise.Tests
{
    public class StockEditTests : IDisposable
    {
        private readonly TestEnv env = new TestEnv();

        public void Dispose() => env.Dispose();

        [Fact]
        public void FilterSetsEachFilledConditionAndTheListShowsOnlyMatches()
        {
            var warehouse = env.Store.Get<MyWarehouse>(1);
            var card = env.Store.Get<MyPayType>(2);
            // Each record differs from the filter by one condition. JH02 has pay type 1 instead of
            // 2, and XX03's code lacks JH, so only JH01 meets all four conditions.
            env.Store.Save(new MyStock { Code = "JH01", Remark = "急", Warehouse = warehouse, PayType = card, CreateTime = DateTime.Today });
            env.Store.Save(new MyStock { Code = "JH02", Remark = "急", Warehouse = warehouse, PayType = env.Store.Get<MyPayType>(1), CreateTime = DateTime.Today });
            env.Store.Save(new MyStock { Code = "XX03", Remark = "急", Warehouse = warehouse, PayType = card, CreateTime = DateTime.Today });

            var filter = new frmStockFilter();
            filter.Show();
            // No pay type is preselected. Index 1, chosen below, maps to pay type 2, as the check
            // on PayTypes shows.
            Assert.Null(Find<ComboBox>(filter, "cmbPayType").SelectedItem);
            Find<TextBox>(filter, "txtNo").Text = "JH";
            Find<TextBox>(filter, "txtRemark").Text = "急";
            UCTB<MyWarehouse[]>.Instance.FromView(Find<ucTextboxBrowser>(filter, "txtWarehouses"), new[] { warehouse });
            Find<ComboBox>(filter, "cmbPayType").SelectedIndex = 1;
            Find<Button>(filter, "btnOK").PerformClick();
            Assert.Equal(DialogResult.OK, filter.DialogResult);
            var current = filter.Current;
            // Priority holds one flag for each filled condition: number, remark, warehouses and
            // pay types give four flags combined with |.
            Assert.Equal(StockFilterPriority.No | StockFilterPriority.StockRemark | StockFilterPriority.Warehouses | StockFilterPriority.PayTypes, current.Priority);
            Assert.Equal("JH", current.No);
            Assert.Equal(card.Id, current.PayTypes.Single().Id);

            var form = new frmRegentInHistory();
            form.Show();
            var list = Find<ucStockList>(form, "ucStockList1");
            var dgv = Find<DataGridView>(list, "dgv");
            // The list first loads all three records unfiltered. The assigned filter only takes
            // effect when btnReload is clicked.
            WaitFor(() => dgv.Rows.Count == 3);
            list.Filter = current;
            Find<ToolStrip>(list, "toolStrip1").Items["btnReload"].PerformClick();
            WaitFor(() => dgv.Rows.Count == 1);
            Assert.Equal("JH01", ((MyStock)dgv.Rows[0].DataBoundItem).Code);
        }

        [Fact]
        public void BatchEditSetsGroupInspectorSupplierAndPayTypeOnEachDocument()
        {
            var supplier = env.Store.Save(new MySupplier { Name = "甲供应商" });
            var group = env.Store.Save(new MyWarehouse { Name = "二组" });
            var inspector = env.Store.Get<MyUser>(1);
            // Three stocks are saved but only the first two ids go to the dialog, so the third
            // must come out unchanged.
            var ids = Enumerable.Range(1, 3).Select(i => env.Store.Save(new MyStock { Code = "S" + i }).Id).ToList();
            var form = new frmStockBatchEdit(ids.Take(2).ToList());
            form.Show();
            // The group picker is the control named txtRemark, and the inspector picker is
            // txtVerifyUser.
            var txtGroup = Find<ucTextboxBrowser>(form, "txtRemark");
            var txtInspector = Find<ucTextboxBrowser>(form, "txtVerifyUser");
            var ok = Find<Button>(form, "btnOK");

            var boxes = env.CatchMessageBoxes();
            ok.PerformClick();
            // With every field empty, OK is refused.
            Assert.Contains("设置的内容不能全部为空", boxes.Last());
            // The picker's text joins the chosen names with commas. Two groups are refused.
            UCTB<MyWarehouse[]>.Instance.FromView(txtGroup, new[] { group, env.Store.Get<MyWarehouse>(1) });
            Assert.Equal("二组," + env.Store.Get<MyWarehouse>(1).Name, txtGroup.Text);
            ok.PerformClick();
            Assert.Contains("只能选择一个小组", boxes.Last());
            UCTB<MyWarehouse[]>.Instance.FromView(txtGroup, new[] { group });
            // The same inspector given twice still counts as two and is refused. No failed attempt
            // writes anything, as the null Warehouse on the first stock shows.
            UCTB<MyUser[]>.Instance.FromView(txtInspector, new[] { inspector, inspector });
            ok.PerformClick();
            Assert.Contains("只能选择一个验货员", boxes.Last());
            Assert.Null(env.Store.Get<MyStock>(ids[0]).Warehouse);

            UCTB<MyUser[]>.Instance.FromView(txtInspector, new[] { inspector });
            // cmbSupplier index 0 picks the only saved supplier. cmbPayType index 2 maps to pay
            // type id 3, as the loop checks.
            Find<ComboBox>(form, "cmbSupplier").SelectedIndex = 0;
            Find<ComboBox>(form, "cmbPayType").SelectedIndex = 2;
            ok.PerformClick();
            Assert.Equal(DialogResult.OK, form.DialogResult);
            foreach (var id in ids.Take(2))
            {
                var stock = env.Store.Get<MyStock>(id);
                Assert.Equal("二组", stock.Warehouse.Name);
                Assert.Equal(inspector.Id, stock.VerifyUser.Id);
                Assert.Equal(supplier.Id, stock.Supplier.Id);
                Assert.Equal(3UL, stock.PayType.Id);
            }
            // The stock that was not passed to the dialog keeps a null Supplier.
            Assert.Null(env.Store.Get<MyStock>(ids[2]).Supplier);
        }
    }
}
