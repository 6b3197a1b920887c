/*
 * Exercises the chart forms end to end against a fresh store per test. Each test seeds sales,
 * expenses, recycles or problems and opens a form. It reads the grid through GridRows, then
 * narrows it by period or choice box and reads it again. In several tests the opening view holds
 * only today's records, and Query then switches to January 2025, where Old falls. Forms are shown
 * before use so their load code fills the grids. Events that setting a property does not raise are
 * fired by calling the handler through Call, and every test disposes the forms it opened.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Client;
using Entity;
using Xunit;
using static Enterprise.Tests.TestEnv;

namespace Enterprise.Tests
{
    public class ChartTests : IDisposable
    {
        /// <summary>
        /// Created once per test, because xUnit constructs the class for each test; Dispose
        /// releases it when that test ends.
        /// </summary>
        private readonly TestEnv env = new TestEnv();
        /// <summary>
        /// A fixed moment inside the January 2025 range that Query sets, so records stamped with it
        /// only appear after Query has run.
        /// </summary>
        private static readonly DateTime Old = new DateTime(2025, 1, 10, 15, 0, 0);
        /// <summary>
        /// Seeded in the constructor: two customers of different categories and two goods of
        /// different types, so each category or type filter has one record to keep and one to drop.
        /// </summary>
        private MyCustomer retail, trade;
        private MyGoods screw, nut;

        public ChartTests()
        {
            retail = env.Store.Save(new MyCustomer { Name = "张三", Cate = "零售" });
            trade = env.Store.Save(new MyCustomer { Name = "李四", Cate = "批发" });
            screw = env.Store.Save(new MyGoods { GoodsNo = "G1", GoodsName = "螺丝", Xplx = "五金", RetailPrice = 5 });
            nut = env.Store.Save(new MyGoods { GoodsNo = "G2", GoodsName = "螺母", Xplx = "配件", RetailPrice = 2 });
        }

        public void Dispose() => env.Dispose();

        /// <summary>
        /// Saves one sale with a single line whose amount equals the sale's amount. The line
        /// defaults to the screw goods, a count of 1 and store id 1, and its cost is set equal to
        /// the count, so a line of count 3 carries cost 3. The user (id 1) and the pay type are
        /// referenced by id only.
        /// </summary>
        private void Sale(DateTime time, MyCustomer customer, ulong payType, decimal amount, MyGoods goods = null, decimal count = 1, ulong store = 1)
        {
            env.Store.Save(new MySales
            {
                CreateTime = time, Customer = customer, PayType = new MyPayType { Id = payType }, User = new MyUser { Id = 1 },
                Store = new MyStore { Id = store }, Amount = amount,
                Details = new List<MySalesDetail> { new MySalesDetail { Goods = goods ?? screw, Count = count, Amount = amount, Cost = count } }
            });
        }

        /// <summary>
        /// Shows the form as well as creating it, so its load code has filled the grid before the
        /// test reads it.
        /// </summary>
        private static T Open<T>() where T : Form, new()
        {
            var form = new T();
            form.Show();
            return form;
        }

        /// <summary>
        /// The grid named dataGridView1, which the simpler chart forms use as their main grid.
        /// </summary>
        private static List<object[]> Rows(Form form) => GridRows(form, "dataGridView1");

        /// <summary>Sets the range to January 2025 and the choice box to the item named, then queries.</summary>
        private static void Query(Form form, string box, string item)
        {
            Field<DateTimePicker>(form, "dpStartTime").Value = new DateTime(2025, 1, 1);
            Field<DateTimePicker>(form, "dpEndTime").Value = new DateTime(2025, 1, 31, 23, 59, 59);
            var combo = Find<ComboBox>(form, box);
            // FindStringExact returns -1 when no item matches, and SelectedIndex -1 clears the
            // selection, so a wrong item name shows as wrong rows rather than an exception.
            combo.SelectedIndex = combo.FindStringExact(item);
            Find<Button>(form, "btnQuery").PerformClick();
        }

        [Fact]
        public void CustomerChartSumsTheSalesOfTheCategory()
        {
            Sale(DateTime.Today, retail, 1, 30);
            Sale(Old, retail, 1, 10);
            Sale(Old, retail, 2, 15);
            Sale(Old, trade, 1, 99);
            var form = Open<frmChartCustomer>();
            // Before any query the start picker defaults to the first day of the current month, so
            // for the retail customer only today's sale of 30 is counted; the January sales are
            // out of range.
            Assert.Equal(new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1), Field<DateTimePicker>(form, "dpStartTime").Value);
            Assert.Equal("30.00", Rows(form).Single(r => (string)r[0] == "张三")[4]);
            // For January and the retail category, the other customer's 99 drops out. One row
            // remains: two sales, 10 + 15 = 25.00 in total and 25 / 2 = 12.50 per sale, regardless
            // of the pay type of each sale.
            Query(form, "cbxCategory", "零售");
            var row = Assert.Single(Rows(form));
            Assert.Equal(new object[] { "张三", 2, "25.00", "12.50" }, new[] { row[0], row[3], row[4], row[5] });
            form.Dispose();
        }

        [Fact]
        public void PayTypeChartCountsTheSalesPaidThatWay()
        {
            Sale(DateTime.Today, retail, 1, 30);
            Sale(Old, retail, 1, 10);
            Sale(Old, trade, 2, 15);
            env.Store.Save(new MyStock { CreateTime = Old, PayType = new MyPayType { Id = 2 }, Amount = 70 });
            env.Store.Save(new MyService { CreateTime = Old, PayType = new MyPayType { Id = 2 }, Amount = 25 });
            var form = Open<frmChartPayType>();
            // The opening view starts with pay type 1 and only today's sale: count 1 and amount
            // 30.00 in columns 7 and 8.
            Assert.Equal(new object[] { "现金", 1, "30.00" }, new[] { Rows(form)[0][0], Rows(form)[0][7], Rows(form)[0][8] });
            // For pay type 2 in January, the row holds one count/amount pair per kind of record.
            // Stock bill: 1 and 70.00 in columns 1–2. Sale: 1 and 15.00 in columns 7–8. Service: 1
            // and 25.00 in columns 11–12. The January pay type 1 sale of 10 is not counted.
            Query(form, "cbPayType", "银行卡");
            var row = Assert.Single(Rows(form));
            Assert.Equal(new object[] { "银行卡", 1, "70.00", 1, "15.00", 1, "25.00" }, new[] { row[0], row[1], row[2], row[7], row[8], row[11], row[12] });
            form.Dispose();
        }

        [Fact]
        public void UserChartCountsTheUsersSales()
        {
            // A second user who owns only the January sale of 8, since Sale always records user id
            // 1.
            var other = env.Store.Save(new MyUser { UserId = "u2", Name = "王五" });
            Sale(DateTime.Today, retail, 1, 30);
            Sale(Old, retail, 1, 10);
            env.Store.Save(new MySales { CreateTime = Old, User = other, Amount = 8 });
            var form = Open<frmChartUser>();
            // Column 8 is the sales amount; only today's sale of 30 is in the opening range.
            Assert.Equal("30.00", Rows(form)[0][8]);
            // Choosing the second user leaves out both sales of user 1, so the first row reads one
            // sale of 8.00.
            Query(form, "cbxUser", "王五");
            Assert.Equal(new object[] { "王五", 1, "8.00" }, new[] { Rows(form)[0][0], Rows(form)[0][7], Rows(form)[0][8] });
            form.Dispose();
        }

        [Fact]
        public void SupplierChartListsTheTopGoodsOfTheStore()
        {
            // A second store; the last sale below is saved against store id 2.
            env.Store.Save(new MyStore { Name = "分店" });
            Sale(DateTime.Today, retail, 1, 30, screw, 6);
            Sale(Old, retail, 1, 10, screw, 2);
            Sale(Old, retail, 1, 40, nut, 20);
            Sale(Old, retail, 1, 99, nut, 50, 2);
            var form = Open<frmChartSupplier>();
            // The opening view holds only today's screw sale, with count 6.00 and amount 30.00 in
            // a single row.
            Assert.Equal(new object[] { "G1", "螺丝", "6.00", "30.00" }, Assert.Single(Rows(form)));
            // In January, with this choice, the store-2 nut sale of 99 is left out. The nut line
            // of 40 and the screw line of 10 remain, nut first, and the form's Store is id 1.
            Query(form, "cbxSuppliers", "本店");
            Assert.Equal(new[] { "螺母", "螺丝" }, Rows(form).Select(r => r[1]));
            Assert.Equal("40.00", Rows(form)[0][3]);
            Assert.Equal(1ul, form.Store.Id);
            form.Dispose();
        }

        [Fact]
        public void ExpendChartSumsTheProjectsOfTheCategory()
        {
            var rent = env.Store.Save(new MyExpendProject { Name = "房租", Cate = "费用" });
            var loss = env.Store.Save(new MyExpendProject { Name = "退款", Cate = "客户损失" });
            env.Store.Save(new MyExpend { Project = rent, Amount = 100, CreateTime = DateTime.Today });
            env.Store.Save(new MyExpend { Project = loss, Amount = 60, CreateTime = Old });
            env.Store.Save(new MyExpend { Project = loss, Amount = 20, CreateTime = Old });
            var form = Open<frmChartExpend>();
            // Empty, although an expense of 100 is dated today.
            Assert.Empty(Rows(form));
            // The chosen category holds only the second project. Its two January expenses give
            // count 2 and 60 + 20 = 80.00.
            Query(form, "cbExpendType", "客户损失");
            Assert.Equal(new object[] { "退款", 2, "80.00" }, Assert.Single(Rows(form)).Take(3));
            form.Dispose();
        }

        [Fact]
        public void RecycleChartSumsTheGoodsOfTheType()
        {
            // Saves a recycle with one line of count 2 for the given goods and amount.
            Func<DateTime, MyGoods, decimal, MyRecycle> recycle = (t, g, a) => env.Store.Save(new MyRecycle
            {
                CreateTime = t, Amount = a, Details = new List<MyRecycleDetail> { new MyRecycleDetail { Goods = g, Count = 2, Amount = a } }
            });
            recycle(DateTime.Today, screw, 12);
            recycle(Old, screw, 4);
            recycle(Old, nut, 6);
            var form = Open<frmChartRecycle>();
            // Only today's screw recycle of 12 is in the opening range; column 5 carries its
            // amount.
            Assert.Equal("12.00", Assert.Single(Rows(form))[5]);
            // The nut's goods type filters out both screw recycles. The expected value is column 0
            // followed by columns 3 to 5, which requires the row to have exactly six cells.
            Query(form, "cbRequireType", "配件");
            Assert.Equal(new object[] { "螺母", 1, "2.00", "6.00" }, Assert.Single(Rows(form)).Skip(3).Prepend(Rows(form)[0][0]));
            form.Dispose();
        }

        [Fact]
        public void EachDateRangeChartRefusesAStartNotBeforeTheEnd()
        {
            // Each form is shown and its messages are cleared before the query, so Assert.Single
            // sees only the refusal produced by the button.
            foreach (var form in new Form[] { new frmChartCustomer(), new frmChartExpend(), new frmChartPayType(), new frmChartRecycle(), new frmChartSupplier(), new frmChartUser() })
            {
                form.Show();
                env.Messages.Clear();
                Field<DateTimePicker>(form, "dpStartTime").Value = new DateTime(2025, 2, 1);
                // Start and end are set to the same moment, and this is refused too, so the start
                // must lie strictly before the end.
                Field<DateTimePicker>(form, "dpEndTime").Value = new DateTime(2025, 2, 1);
                Find<Button>(form, "btnQuery").PerformClick();
                Assert.Equal("开始时间不能在结束时间之后！", Assert.Single(env.Messages));
                form.Dispose();
            }
        }

        [Fact]
        public void ProblemChartGroupsTheLastYearsProblemsByTypeAndOpensTheStockBills()
        {
            // Every problem made here has a sales volume of 2, a net value of 50 and a one-day
            // span starting daysAgo days back.
            Func<string, string, int, MyProblem> problem = (name, maker, daysAgo) => env.Store.Save(new MyProblem
            {
                Name = name, BigCategory = maker, Category = "手机", SalesVolume = 2, SalesNetvalue = 50,
                Start = DateTime.Now.AddDays(-daysAgo), End = DateTime.Now.AddDays(-daysAgo + 1)
            });
            problem("屏幕", "华为", 10);
            problem("屏幕", "小米", 20);
            problem("电池", "华为", 30);
            // 800 days back lies outside the last year, so this problem never reaches the grid.
            problem("按键", "华为", 800);
            // Has no start or end set; its volume of 9 and value of 90 appear in no result below,
            // so it is excluded.
            env.Store.Save(new MyProblem { Name = "屏幕", BigCategory = "华为", SalesVolume = 9, SalesNetvalue = 90 });
            // One stock bill a month old and one five months old; opening a row lists only the
            // first.
            env.Store.Save(new MyStock { Code = "S1", CreateTime = DateTime.Now.AddMonths(-1) });
            env.Store.Save(new MyStock { Code = "S2", CreateTime = DateTime.Now.AddMonths(-5) });
            var form = new frmChartProblem();
            form.Show();
            Func<List<object[]>> rows = () => GridRows(form, "dgvProblems");
            // Grouped by problem name. The two screen problems from 10 and 20 days ago give count
            // 2, volume 2 + 2 = 4 and value 50 + 50 = 100, and the single battery problem follows.
            Assert.Equal(new object[] { "屏幕", 2, 4m, 100m }, rows()[0]);
            Assert.Equal(new[] { "屏幕", "电池" }, rows().Select(r => r[0]));
            Find<ComboBox>(form, "cboType").SelectedIndex = 1;
            // Setting SelectedIndex in code does not raise SelectionChangeCommitted in WinForms,
            // so the handler is called directly to regroup by maker.
            Call(form, "cboType_SelectionChangeCommitted", form, EventArgs.Empty);
            Assert.Equal(new[] { "华为", "小米" }, rows().Select(r => r[0]));
            // The first maker has three problems, but the 800-day one is left out, giving count 2,
            // volume 4 and value 100.
            Assert.Equal(new object[] { "华为", 2, 4m, 100m }, rows()[0]);
            // The double-click opens a stock bill form without blocking, so it is found afterward
            // in Application.OpenForms; only the month-old bill is listed.
            Call(form, "dgvProblems_CellDoubleClick", Find<DataGridView>(form, "dgvProblems"), new DataGridViewCellEventArgs(0, 0));
            var bills = Application.OpenForms.OfType<frmStockBill>().Single();
            Assert.Equal("S1", Assert.Single(Find<DataGridView>(bills, "dgvBills").Rows.Cast<DataGridViewRow>()).Cells[0].Value);
            bills.Dispose();
            form.Dispose();
        }

        /// <summary>
        /// Copies each row's cell values in column order, so assertions can index cells by column
        /// number.
        /// </summary>
        private static List<object[]> GridRows(Form form, string grid) => Find<DataGridView>(form, grid).Rows.Cast<DataGridViewRow>()
            .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray()).ToList();

        /// <summary>
        /// The fourth day of the month two months back, for example the 4th of March for any day in
        /// May. Adding one day in a test keeps the sale in that same month.
        /// </summary>
        private static readonly DateTime MonthBeforeLast = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-2).AddDays(3);

        [Fact]
        public void ModelChartGivesThePeriodsSalesPerModelAndOpensItsLines()
        {
            // Two screw sales in that month at store 1, a nut sale the same day at store 2 and a
            // nut sale today.
            Sale(MonthBeforeLast, retail, 1, 15, screw, 3);
            Sale(MonthBeforeLast.AddDays(1), retail, 1, 5, screw, 1);
            Sale(MonthBeforeLast, retail, 1, 40, nut, 20, 2);
            Sale(DateTime.Today, retail, 1, 8, nut, 4);
            var form = new frmChartModel();
            form.Show();
            // The opening view holds only the screw row, and neither nut sale is in it. Count: 3 +
            // 1 = 4. Cost: 3 + 1 = 4.00, because Sale sets cost to the count. Amount: 15 + 5 =
            // 20.00. And 20.00 − 4.00 = 16.00.
            Assert.Equal(new object[] { "G1", "螺丝", "4", 1m, "4.00", "16.00", "20.00" }, Assert.Single(GridRows(form, "dgvModels")));
            Find<ComboBox>(form, "cboMonth").SelectedIndex = 13;
            // Month item 13 leaves a single nut row.
            Call(form, "cboMonth_SelectionChangeCommitted", form, EventArgs.Empty);
            Assert.Equal("螺母", Assert.Single(GridRows(form, "dgvModels"))[1]);

            // Item 1 brings back the screw row, which the double-click below opens.
            Find<ComboBox>(form, "cboMonth").SelectedIndex = 1;
            Call(form, "cboMonth_SelectionChangeCommitted", form, EventArgs.Empty);
            List<object[]> lines = null;
            // Registers a handler for the sales chart that the double-click opens; it copies that
            // chart's line grid.
            OnDialog<frmChartSales>(f => lines = GridRows(f, "dgvSales"));
            Call(form, "dgvModels_CellDoubleClick", form, new DataGridViewCellEventArgs(0, 0));
            // The opened chart lists the two screw sales of that month, one line each.
            Assert.Equal(2, lines.Count);
            Assert.All(lines, l => Assert.Equal("G1", l[0]));
            form.Dispose();
        }

        [Fact]
        public void SalesChartShowsTheLinesOfTheGoodsAndPeriodAndOpensAModelsLines()
        {
            Sale(DateTime.Today, retail, 1, 8, nut, 4);
            Sale(DateTime.Today, retail, 1, 9, screw, 2);
            Sale(MonthBeforeLast, retail, 1, 15, screw, 3);
            // A draft sale of 6 screws for 60, dated today; neither figure appears in any result
            // below.
            env.Store.Save(new MySales { CreateTime = DateTime.Today, RecordStatus = RecordStatus.Draft, Store = new MyStore { Id = 1 },
                Details = new List<MySalesDetail> { new MySalesDetail { Goods = screw, Count = 6, Amount = 60 } } });
            var form = new frmChartSales();
            form.Show();
            Assert.Equal(200, Field<SplitContainer>(form, "splitContainer").SplitterDistance);
            // Today's lines are listed nut first, then screw; the earlier screw sale is out of the
            // opening range.
            Assert.Equal(new[] { "G2", "G1" }, GridRows(form, "dgvSales").Select(r => r[0]));
            var tree = Field<ucGoodsBrowse>(form, "goodsBrowse").treeView1;
            // Setting SelectedNode raises the tree's selection events, which narrow the grid to
            // the screw goods without a direct handler call.
            tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "螺丝");
            var row = Assert.Single(GridRows(form, "dgvSales"));
            // Today's screw sale: count 2.00, and 7.00 is its amount of 9 less its cost of 2. The
            // draft's 6 screws are not counted.
            Assert.Equal(new object[] { "G1", "螺丝", "2.00", "5.0", "1.00", "10.00", "7.00", "2.00" }, row.Take(8));
            Find<ComboBox>(form, "cboMonth").SelectedIndex = 1;
            // Month item 1 keeps the screw filter and shows the earlier sale, with 15.00 in column
            // 5.
            Call(form, "cboMonth_SelectionChangeCommitted", form, EventArgs.Empty);
            Assert.Equal("15.00", Assert.Single(GridRows(form, "dgvSales"))[5]);

            List<object[]> lines = null;
            // The double-click opens another sales chart that blocks until closed. This timer's
            // ticks still run inside that modal loop, so it polls every 50 ms for the second
            // visible chart, copies its grid and closes it. Stopping the timer first ensures the
            // grid is read only once.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (o, e) =>
            {
                var inner = Application.OpenForms.OfType<frmChartSales>().FirstOrDefault(f => f != form && f.Visible);
                if (inner == null) return;
                timer.Stop();
                lines = GridRows(inner, "dgvSales");
                inner.Close();
            };
            timer.Start();
            Call(form, "dgvSales_CellDoubleClick", form, new DataGridViewCellEventArgs(0, 0));
            // Call returns only after the inner chart has closed, so lines is set by now; it holds
            // one screw line.
            Assert.Equal("G1", Assert.Single(lines)[0]);
            form.Dispose();
        }
    }
}
