/*
 * Checks the derived, read-only figures of the report entities: each case sets a few stored
 * amounts or counts and asserts what the computed properties return, with no store or forms
 * involved. Every expected value follows by plain arithmetic from the inputs, so each assertion
 * pins one formula.
 */
using System;
using Entity;
using Xunit;

namespace Enterprise.Tests
{
    public class EntityTests
    {
        [Fact]
        public void ChartRowsComputeProfitAndAveragePrices()
        {
            // Profit is income minus expense, 300 - 200 = 100, and ProfitPercent puts that against
            // income, 100 of 300 giving 33.
            var byTime = new MyChartIncomeExpenseByTimeItem { IncomeAmount = 300, ExpenseAmount = 200 };
            Assert.Equal(100m, byTime.Profit);
            Assert.Equal(33, byTime.ProfitPercent);
            // With no income the percentage is 0.
            Assert.Equal(0, new MyChartIncomeExpenseByTimeItem { ExpenseAmount = 50 }.ProfitPercent);
            Assert.Equal(33, new MyIncomeExpenseTotal { IncomeAmount = 300, ExpenseAmount = 200 }.ProfitPercent);
            // Average price is amount over count, 10 / 4 = 2.5, and 0 when the count is left at
            // zero.
            Assert.Equal(2.5m, new MyChartGoodsSumItem { GoodsAmount = 10, GoodsCount = 4 }.GoodsPrice);
            Assert.Equal(0m, new MyChartGoodsDetailTotal { GoodsAmount = 10 }.GoodsPrice);
            // ToDictionary exposes computed values such as Profit under their property names, next
            // to stored ones like Count.
            var total = new MyTotalModel { IncomeAmount = 300, ExpenseAmount = 200, Count = 2 }.ToDictionary();
            Assert.Equal(100m, total["Profit"]);
            Assert.Equal(2, total["Count"]);
            // Only the six stored fields are read from the JSON; the rest is derived: Count 2 + 1
            // = 3, Amount 300 + 200 = 500, WoAmount 30 + 20 = 50, UnWoAmount 500 - 50 = 450,
            // Profit 300 - 200 = 100.
            var journal = Newtonsoft.Json.JsonConvert.DeserializeObject<MyJournalTotal>("{\"IncomeCount\":2,\"ExpenseCount\":1,\"IncomeAmount\":300,\"ExpenseAmount\":200,\"IncomeWoAmount\":30,\"ExpenseWoAmount\":20}");
            Assert.Equal((3, 500m, 50m, 450m, 100m), (journal.Count, journal.Amount, journal.WoAmount, journal.UnWoAmount, journal.Profit));
        }

        [Fact]
        public void CompanyAmountsAndAgeing()
        {
            var bill = new MyCompanyBillTotal
            {
                NeedReceiveAmount = 100, NeedReceiveWoAmount = 30, ReceiveAmount = 80, ReceiveWoAmount = 20,
                NeedPayAmount = 50, NeedPayWoAmount = 10, PayAmount = 40, PayWoAmount = 5, Init2Amount = 7,
                TimeStart = new DateTime(2026, 1, 1), TimeEnd = new DateTime(2026, 1, 31)
            };
            // Each UnWo figure is the amount less its write-off: 100 - 30 = 70, 80 - 20 = 60, 50 -
            // 10 = 40, 40 - 5 = 35.
            Assert.Equal(70m, bill.NeedReceiveUnWoAmount);
            Assert.Equal(60m, bill.ReceiveUnWoAmount);
            Assert.Equal(40m, bill.NeedPayUnWoAmount);
            Assert.Equal(35m, bill.PayUnWoAmount);
            // The totals add the receive and pay sides: 100 + 50 = 150 owed and 80 + 40 = 120
            // settled.
            Assert.Equal(150m, bill.TotalNeedAmount);
            Assert.Equal(120m, bill.TotalRpAmount);
            // CurrentAmount 25 matches 60 received minus 35 paid, both net of write-off;
            // Current2Amount adds Init2Amount 7 for 32, and Total2WoAmount 25 is the write-offs 20
            // + 5.
            Assert.Equal(25m, bill.CurrentAmount);
            Assert.Equal(32m, bill.Current2Amount);
            Assert.Equal(25m, bill.Total2WoAmount);
            Assert.Equal("2026-01-01 ~ 2026-01-31", bill.TimeRangeTitle);

            // Here the opening balance is InitAmount, and CurrentAmount already includes it: 7 +
            // 60 - 35 = 32.
            var item = new MyCompanyAmountItem2 { InitAmount = 7, NeedReceiveAmount = 100, NeedReceiveWoAmount = 30, ReceiveAmount = 80, ReceiveWoAmount = 20, PayAmount = 40, PayWoAmount = 5 };
            Assert.Equal(70m, item.NeedReceiveUnWoAmount);
            Assert.Equal(32m, item.CurrentAmount);
            Assert.Equal(32m, new MyCompanyAmountTotal2 { InitAmount = 7, ReceiveAmount = 80, ReceiveWoAmount = 20, PayAmount = 40, PayWoAmount = 5 }.CurrentAmount);
            Assert.Equal(60m, new MyCompanyAgeItem { NeedAmount = 90, NeedWoAmount = 30 }.NeedUnWoAmount);
            Assert.Equal(60m, new MyCompanyAgeTotal { NeedAmount = 90, NeedWoAmount = 30 }.NeedUnWoAmount);
        }

        [Fact]
        public void DetailLinesPriceFromAmountAndCount()
        {
            // Sales price is amount over count, 30 / 12 = 2.5; with count zero it is 0.
            Assert.Equal(2.5m, new MySalesDetail { Amount = 30, Count = 12 }.Price);
            Assert.Equal(0m, new MySalesDetail { Amount = 30 }.Price);
            // On reject, recycle and service-part lines UnitPrice divides by UnitCount, 30 / 3 =
            // 10, and Price by Count, 30 / 12 = 2.5.
            var reject = new MySalesRejectDetail { Amount = 30, UnitCount = 3, Count = 12 };
            Assert.Equal(10m, reject.UnitPrice);
            Assert.Equal(2.5m, reject.Price);
            // The stock line uses the fields the other way: UnitPrice is 120 / 4 = 30 over Count,
            // and Price 2.5 equals 120 over 4 × 12.
            var stock = new MyStockDetail { Amount = 120, Count = 4, UnitCount = 12 };
            Assert.Equal(30m, stock.UnitPrice);
            Assert.Equal(2.5m, stock.Price);
            Assert.Equal(2.5m, new MyStockRejectDetail { Amount = 30, Count = 12 }.Price);
            var recycle = new MyRecycleDetail { Amount = 30, UnitCount = 3, Count = 12 };
            Assert.Equal(10m, recycle.UnitPrice);
            Assert.Equal(2.5m, recycle.Price);
            var parts = new MyServiceDetailParts { Amount = 30, UnitCount = 3, Count = 12 };
            Assert.Equal(10m, parts.UnitPrice);
            Assert.Equal(2.5m, parts.Price);
            Assert.Equal(0m, new MyServiceDetailParts { Amount = 30 }.UnitPrice);
            Assert.Equal(2.5m, new MyJournalGoods { Amount = 30, Count = 12 }.Price);
            Assert.Equal(0m, new MyJournalGoods { Amount = 30 }.Price);
        }

        [Fact]
        public void JournalWithoutTagsHasNoTagNames()
        {
            // TagNames is null, not an empty array, when TagsList is unset.
            Assert.Null(new MyJournal().TagNames);
            Assert.Equal(new[] { "A" }, new MyJournal { TagsList = new System.Collections.Generic.List<MyTag> { new MyTag { Name = "A" } } }.TagNames);
        }

        [Fact]
        public void WalkInCustomerIsSanke()
        {
            // Only customer Id 1 is flagged; another Id gives null rather than false.
            Assert.True(new MyCustomer { Id = 1 }.IsSanke);
            Assert.Null(new MyCustomer { Id = 2 }.IsSanke);
        }
    }
}
