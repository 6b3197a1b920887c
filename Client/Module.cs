/*
 * The program's shared state and the statistics queries of the chart screens: the current store,
 * the server time, the period chosen in the model chart, and the retail, wave and problem tables
 * computed from the records of the shop's database; the logged-in user, the settings (Main.Setting,
 * FileSetting) and the steps that write a data book.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using DataAgent;
using Entity;

namespace Client
{
    public static class Module
    {
        public static readonly MainModule Main = new MainModule();

        /// <summary>
        /// The file settings: the same table as Main.Setting, where "BusinessData" is the books
        /// folder "业务数据".
        /// </summary>
        public static ModuleSetting FileSetting
        {
            get { return Main.Setting; }
        }

        /// <summary>
        /// A table cell as a number; null, DBNull and text that is no number give 0.
        /// </summary>
        public static double ToDouble(object value)
        {
            double d;
            if (value == null || value == DBNull.Value)
                return 0;
            return double.TryParse(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out d) ? d : 0;
        }
    }

    public class MainModule
    {
        /// <summary>
        /// The tables each export step of a data book copies; steps for data this shop does not
        /// keep copy nothing.
        /// </summary>
        private static readonly Dictionary<string, string[]> RestoreSteps = new Dictionary<string, string[]>
        {
            { "导出.BOM厂商资料", new[] { "MySupplier" } },
            { "导出.BOM商品.dat", new[] { "MyGoods", "MyGoodsUnit" } },
            { "导出.BOM商品类型.dat", new[] { "MyGoodsCate" } },
            { "导出.BOM颜色.dat", new[] { "MyModel" } },
            { "导出.CRM客户.dat", new[] { "MyCustomer" } },
            { "导出.SMS站点.dat", new[] { "MyStore", "MyWarehouse" } },
            { "导出.SYS付款方式资料", new[] { "MyPayType" } },
            { "导出.WMS商品问题描述.dat", new[] { "MyProblem" } },
            { "导出.SMS服务工序.dat", new[] { "MyProcess" } },
            { "导出.SMS服务部件.dat", new[] { "MyServiceDetailParts" } },
            { "导出.SMS服务项目.dat", new[] { "MyService", "MyServiceDetailProblem" } },
            { "导出.SMS服务套餐.dat", new[] { "MyProject" } },
            { "导出.RMS用户.dat", new[] { "MyUser" } },
        };

        public ModuleSetting Setting { get; } = new ModuleSetting();

        public MyUser LoginUser
        {
            get { return ClientContent.CurrentUser; }
        }

        /// <summary>
        /// Runs one step of writing a data book: copies the step's tables of the shop's database
        /// into the book at path (a new book gets the schema first). Returns the rows copied.
        /// </summary>
        public int MyRestore(string step, string path)
        {
            string[] tables;
            if (!RestoreSteps.TryGetValue(step, out tables))
                tables = new string[0];
            return new Store(ClientContent.MainDataBaseFile).CopyTables(path, tables);
        }

        /// <summary>
        /// Text of the period chosen last in the model chart.
        /// </summary>
        public string CurrentMonth { get; set; }

        /// <summary>
        /// Index of the period chosen last in the model chart.
        /// </summary>
        public int IndexMonth { get; set; }

        /// <summary>
        /// Decimal places of amounts.
        /// </summary>
        public int CurrentPoint { get; set; } = 2;

        /// <summary>
        /// The logged-in user's store, else the first store of the database.
        /// </summary>
        public MyStore CurrentStore
        {
            get
            {
                var owner = ClientContent.CurrentUser == null ? null : ClientContent.CurrentUser.Owner;
                if (owner != null && owner.Id != 0)
                    return new Store().Get<MyStore>(owner.Id) ?? owner;
                return new Store().List<MyStore>().FirstOrDefault() ?? new MyStore();
            }
        }

        /// <summary>
        /// The server runs beside the client, on the same clock.
        /// </summary>
        public DateTime ServerTime
        {
            get { return DateTime.Now; }
        }

        /// <summary>
        /// Midnight of the first day of last month.
        /// </summary>
        public DateTime lastmonth
        {
            get { DateTime now = this.ServerTime; return new DateTime(now.Year, now.Month, 1).AddMonths(-1); }
        }

        private static bool OfStore(MySales sales, MyGoodsFilter filter)
        {
            return filter == null || filter.StoreID == 0 || sales.Store == null || sales.Store.Id == 0 || sales.Store.Id == filter.StoreID;
        }

        private static bool Matches(MyGoods goods, MyGoodsFilter filter)
        {
            if (filter == null)
                return true;
            if (filter.ID.HasValue && filter.ID.Value != 0 && (goods == null || goods.Id != filter.ID.Value))
                return false;
            if (!string.IsNullOrEmpty(filter.Code) && (goods == null || goods.GoodsNo != filter.Code))
                return false;
            if (!string.IsNullOrEmpty(filter.Xplx) && (goods == null || goods.Xplx != filter.Xplx))
                return false;
            return true;
        }

        /// <summary>
        /// The retail lines of the store sold in [start, end): GoodsID, IsChild, SellTime (column 2),
        /// ModelCode (the goods number), SalesVolume, SalesPrice, SalesDiscound (list price less the
        /// amount taken), SalesMoney (at list price), SalesPurchase (cost).
        /// </summary>
        public DataTable GetRetail(DateTime start, DateTime end, MyGoodsFilter filter)
        {
            var table = new DataTable("Retail");
            table.Columns.Add("GoodsID", typeof(ulong));
            table.Columns.Add("IsChild", typeof(bool));
            table.Columns.Add("SellTime", typeof(DateTime));
            table.Columns.Add("ModelCode", typeof(string));
            table.Columns.Add("SalesVolume", typeof(decimal));
            table.Columns.Add("SalesPrice", typeof(decimal));
            table.Columns.Add("SalesDiscound", typeof(decimal));
            table.Columns.Add("SalesMoney", typeof(decimal));
            table.Columns.Add("SalesPurchase", typeof(decimal));
            foreach (var sales in ExportReceipt.Sales(s => s.CreateTime >= start && s.CreateTime < end && OfStore(s, filter)))
            {
                foreach (var line in sales.Details ?? new List<MySalesDetail>())
                {
                    if (line.Goods == null || !Matches(line.Goods, filter))
                        continue;
                    decimal money = line.Goods.RetailPrice * line.Count;
                    table.Rows.Add(line.Goods.Id, false, sales.CreateTime, line.Goods.GoodsNo, line.Count, line.Goods.RetailPrice,
                        money > line.Amount ? money - line.Amount : 0m, Math.Max(money, line.Amount), line.Cost);
                }
            }
            return table;
        }

        /// <summary>
        /// The same lines for the same period one year earlier.
        /// </summary>
        public DataTable GetRetailLastYear(DateTime start, DateTime end, MyGoodsFilter filter)
        {
            return this.GetRetail(start.AddYears(-1), end.AddYears(-1), filter);
        }

        /// <summary>
        /// Sales per model (goods number) of the store in [start, end), by column: 0 volume, 1 child
        /// flag, 2 unit cost, 3 turnover (amount taken), 4 volume, 5 model code.
        /// </summary>
        public DataTable GetWaveView(DateTime start, DateTime end, MyGoodsFilter filter)
        {
            var table = new DataTable("Wave");
            table.Columns.Add("CostVolume", typeof(decimal));
            table.Columns.Add("IsChild", typeof(bool));
            table.Columns.Add("Price", typeof(decimal));
            table.Columns.Add("Turnover", typeof(decimal));
            table.Columns.Add("Volume", typeof(decimal));
            table.Columns.Add("ModelCode", typeof(string));
            var lines = ExportReceipt.Sales(s => s.CreateTime >= start && s.CreateTime < end && OfStore(s, filter))
                .SelectMany(s => s.Details ?? new List<MySalesDetail>())
                .Where(l => l.Goods != null && Matches(l.Goods, filter));
            foreach (var g in lines.GroupBy(l => l.Goods.GoodsNo))
            {
                decimal volume = g.Sum(l => l.Count);
                decimal cost = g.Sum(l => l.Cost);
                table.Rows.Add(volume, false, volume == 0 ? 0 : Math.Round(cost / volume, 4), g.Sum(l => l.Amount), volume, g.Key);
            }
            return table;
        }

        /// <summary>
        /// The problems recorded within the filter's Start and End, grouped by the filter's type: by
        /// goods (name), maker (big category), goods type (category), or all of the store in one row.
        /// Each group's Lines are its records.
        /// </summary>
        public IList<MyProblem> GetProblems(MyProblemFilter filter)
        {
            Func<MyProblem, string> key;
            switch (filter.Type)
            {
                case ProblemType.Good: key = p => p.Name; break;
                case ProblemType.Brand: key = p => p.BigCategory; break;
                case ProblemType.Type: key = p => p.Category; break;
                default: { string name = this.CurrentStore.Name; key = p => name; break; }
            }
            return new Store().List<MyProblem>(p => p.Start >= filter.Start && p.End <= filter.End)
                .GroupBy(p => key(p) ?? "")
                .Select(g => new MyProblem
                {
                    Name = g.Key,
                    EventNumber = g.Count(),
                    SalesVolume = g.Sum(p => p.SalesVolume),
                    SalesNetvalue = g.Sum(p => p.SalesNetvalue),
                    Lines = g.ToList()
                })
                .ToList<MyProblem>();
        }
    }

    /// <summary>
    /// Settings by name, kept in the local setting database; the books folder "业务数据" (also
    /// reached as "BusinessData") is the Books folder beside the shop's database unless set.
    /// </summary>
    public class ModuleSetting
    {
        public string this[string name]
        {
            get
            {
                if (name == "BusinessData")
                    name = "业务数据";
                string value = LocalSetting.Settings == null ? null : LocalSetting.Settings[name];
                if (value == null && name == "业务数据")
                    value = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(ClientContent.MainDataBaseFile)), "Books");
                return value;
            }
        }
    }
}
