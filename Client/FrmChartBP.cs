/*
 * The report helpers of the date-range charts: each computes its rows from the records of the
 * shop's database inside [start, end] and fills the chart's grid. ChartLists gives the items of
 * the charts' choice boxes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common;
using DataAgent;
using Entity;

namespace Client
{
    public static class ChartLists
    {
        /// <summary>
        /// 全部 (id 0), then each customer category of the database (ids from 1, by name).
        /// </summary>
        public static CustomerCategory[] CustomerCategories()
        {
            var names = new Store().List<MyCustomer>().Select(c => c.Cate).Where(c => !string.IsNullOrEmpty(c)).Distinct().OrderBy(c => c).ToList();
            return new[] { new CustomerCategory { CustomerCategoryId = 0, Name = "全部" } }
                .Concat(names.Select((n, i) => new CustomerCategory { CustomerCategoryId = i + 1, Name = n })).ToArray();
        }

        /// <summary>
        /// The five roots (categories) of the expense projects.
        /// </summary>
        public static readonly string[] ExpendRoots = { "其它", "客户损失", "品质事故", "费用", "过滤条件" };

        /// <summary>
        /// The five roots of the expense projects (ids from 1).
        /// </summary>
        public static ExpendCategory[] ExpendCategories()
        {
            return ExpendRoots
                .Select((n, i) => new ExpendCategory { ExpendCategoryId = i + 1, Name = n }).ToArray();
        }

        /// <summary>
        /// 全部 (id 0), then each goods category of the database (ids from 1, by name).
        /// </summary>
        public static ExpendCategory[] RecycleTypes()
        {
            var names = new Store().List<MyGoods>().Select(g => g.Xplx).Where(x => !string.IsNullOrEmpty(x)).Distinct().OrderBy(x => x).ToList();
            return new[] { new ExpendCategory { ExpendCategoryId = 0, Name = "全部" } }
                .Concat(names.Select((n, i) => new ExpendCategory { ExpendCategoryId = i + 1, Name = n })).ToArray();
        }

        public static MyPayType[] PayTypes()
        {
            return new Store().List<MyPayType>().ToArray();
        }

        public static MyUser[] Users()
        {
            return new Store().List<MyUser>().ToArray();
        }

        public static MyStore[] Stores()
        {
            return new Store().List<MyStore>().ToArray();
        }

        internal static List<MySales> Sales(DateTime start, DateTime end)
        {
            return ExportReceipt.Sales(s => s.CreateTime >= start && s.CreateTime <= end);
        }

        internal static List<MyStock> Stocks(DateTime start, DateTime end)
        {
            return new Store().List<MyStock>(s => s.CreateTime >= start && s.CreateTime <= end);
        }

        internal static List<MyRecycle> Recycles(DateTime start, DateTime end)
        {
            return new Store().List<MyRecycle>(s => s.CreateTime >= start && s.CreateTime <= end);
        }

        /// <summary>
        /// One row of the pay-type and user charts: name, then count and amount of stock bills,
        /// stock returns, recycles, sales, sales returns and services.
        /// </summary>
        internal static object[] DocumentRow(string name, List<MyStock> stocks, List<MyRecycle> recycles, List<MySales> sales, List<MyService> services)
        {
            return new object[] { name, stocks.Count, stocks.Sum(x => x.Amount).ToString("F2"), 0, "0.00",
                recycles.Count, recycles.Sum(x => x.Amount).ToString("F2"), sales.Count, sales.Sum(x => x.Amount).ToString("F2"),
                0, "0.00", services.Count, services.Sum(x => x.Amount).ToString("F2") };
        }

        internal static List<MyService> Services(DateTime start, DateTime end)
        {
            return new Store().List<MyService>(s => s.CreateTime >= start && s.CreateTime <= end);
        }
    }

    public static class FrmChartCustomerBP
    {
        /// <summary>
        /// A row per customer of the category (all for 0): sales count and amount in the range,
        /// average, first and last sale, and the amounts owed.
        /// </summary>
        public static void ucChartCustomerBP(DateTime start, DateTime end, long customerCategoryId, DataGridViewSummary grid)
        {
            var category = ChartLists.CustomerCategories().FirstOrDefault(c => c.CustomerCategoryId == customerCategoryId);
            var sales = ChartLists.Sales(start, end).Where(s => s.Customer != null).ToList();
            grid.Rows.Clear();
            foreach (var customer in new Store().List<MyCustomer>(c => customerCategoryId == 0 || (category != null && c.Cate == category.Name)))
            {
                var own = sales.Where(s => s.Customer.Id == customer.Id).ToList();
                decimal amount = own.Sum(s => s.Amount);
                grid.Rows.Add(customer.Name, customer.Number, customer.Phone, own.Count, amount.ToString("F2"),
                    own.Count == 0 ? "0.00" : (amount / own.Count).ToString("F2"),
                    own.Count == 0 ? "" : own.Min(s => s.CreateTime).ToString("yyyy-MM-dd"),
                    own.Count == 0 ? "" : own.Max(s => s.CreateTime).ToString("yyyy-MM-dd"),
                    customer.SalesUnAmount.ToString("F2"), customer.RecycleUnAmount.ToString("F2"), customer.ServiceUnAmount.ToString("F2"));
            }
        }
    }

    public static class FrmChartExpendBP
    {
        /// <summary>
        /// A row per project of the category: count, amount and share of the category's expenses.
        /// </summary>
        public static void ucChartExpendBP(DateTime start, DateTime end, long expendCategoryId, DataGridViewSummary grid)
        {
            var category = ChartLists.ExpendCategories().First(c => c.ExpendCategoryId == expendCategoryId);
            var list = new Store().List<MyExpend>(e => e.CreateTime >= start && e.CreateTime <= end && e.Project != null && (e.Project.Cate ?? "").Trim() == category.Name);
            decimal total = list.Sum(e => e.Amount);
            grid.Rows.Clear();
            foreach (var g in list.GroupBy(e => e.Project.Id))
            {
                decimal amount = g.Sum(e => e.Amount);
                grid.Rows.Add(g.First().Project.Name, g.Count(), amount.ToString("F2"), (amount / total).ToString("P1"));
            }
        }
    }

    public static class FrmChartPayTypeBP
    {
        public static void ucChartPayTypeBP(DateTime start, DateTime end, long payId, DataGridViewSummary grid)
        {
            var payType = new Store().Get<MyPayType>((ulong)payId);
            Func<MyPayType, bool> paid = p => p != null && p.Id == (ulong)payId;
            grid.Rows.Clear();
            grid.Rows.Add(ChartLists.DocumentRow(payType == null ? "" : payType.Name,
                ChartLists.Stocks(start, end).Where(x => paid(x.PayType)).ToList(),
                ChartLists.Recycles(start, end).Where(x => paid(x.PayType)).ToList(),
                ChartLists.Sales(start, end).Where(x => paid(x.PayType)).ToList(),
                ChartLists.Services(start, end).Where(x => paid(x.PayType)).ToList()));
        }
    }

    public static class FrmChartUserBP
    {
        public static void ucChartUserBP(DateTime start, DateTime end, long userId, DataGridViewSummary grid)
        {
            var user = new Store().Get<MyUser>((ulong)userId);
            Func<MyUser, bool> by = u => u != null && u.Id == (ulong)userId;
            grid.Rows.Clear();
            grid.Rows.Add(ChartLists.DocumentRow(user == null ? "" : user.Name,
                ChartLists.Stocks(start, end).Where(x => by(x.User)).ToList(),
                ChartLists.Recycles(start, end).Where(x => by(x.User)).ToList(),
                ChartLists.Sales(start, end).Where(x => by(x.User)).ToList(),
                new List<MyService>()));
        }
    }

    public static class FrmChartRecycleBP
    {
        /// <summary>
        /// A row per goods item taken back, of the type (goods category; all for 0): spec, unit,
        /// times, quantity and amount.
        /// </summary>
        public static void ucChartRecycleBP(DateTime start, DateTime end, long recycleTypeId, DataGridViewSummary grid)
        {
            var type = ChartLists.RecycleTypes().FirstOrDefault(t => t.ExpendCategoryId == recycleTypeId);
            var lines = ChartLists.Recycles(start, end).SelectMany(r => r.Details ?? new List<MyRecycleDetail>())
                .Where(l => l.Goods != null && (recycleTypeId == 0 || (type != null && l.Goods.Xplx == type.Name)));
            grid.Rows.Clear();
            foreach (var g in lines.GroupBy(l => l.Goods.Id))
            {
                var goods = g.First().Goods;
                grid.Rows.Add(goods.GoodsName, goods.GoodsSpec, goods.GoodsUnit, g.Count(), g.Sum(l => l.Count).ToString("F2"), g.Sum(l => l.Amount).ToString("F2"));
            }
        }
    }

    public static class FrmChartSupplierBP
    {
        public static void ucChartSupplierBP(List<MyChartGoodsSumItem> items, DataGridViewSummary grid)
        {
            grid.Rows.Clear();
            foreach (var item in items)
                grid.Rows.Add(item.GoodsNo, item.GoodsName, item.GoodsCount.ToString("F2"), item.GoodsAmount.ToString("F2"));
        }
    }
}
