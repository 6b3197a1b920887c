using System;
using System.Collections.Generic;
using System.Linq;
using Entity;

namespace DataAgent
{
    /// <summary>
    /// Sales summaries of the goods.
    /// </summary>
    public class ExportReceipt
    {
        /// <summary>
        /// The sales the reports count, of those matching: held orders (draft sales) are left out.
        /// </summary>
        public static List<MySales> Sales(Func<MySales, bool> where)
        {
            return new Store().List<MySales>(s => s.RecordStatus != RecordStatus.Draft && where(s));
        }

        /// <summary>
        /// The ten goods with the largest sales amount in the store in [start, end].
        /// </summary>
        public List<MyChartGoodsSumItem> GetSupplierGoodsSalesSummaryTop10(DateTime start, DateTime end, ulong storeId)
        {
            return Sales(s => s.CreateTime >= start && s.CreateTime <= end && s.Store != null && s.Store.Id == storeId)
                .SelectMany(s => s.Details ?? new List<MySalesDetail>())
                .Where(l => l.Goods != null)
                .GroupBy(l => l.Goods.Id)
                .Select(g => new MyChartGoodsSumItem
                {
                    GoodsId = g.Key,
                    GoodsNo = g.First().Goods.GoodsNo,
                    GoodsName = g.First().Goods.GoodsName,
                    JournalCount = g.Count(),
                    GoodsCount = g.Sum(l => l.Count),
                    GoodsAmount = g.Sum(l => l.Amount)
                })
                .OrderByDescending(x => x.GoodsAmount)
                .Take(10)
                .ToList();
        }
    }
}
