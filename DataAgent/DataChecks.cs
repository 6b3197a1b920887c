/*
 * The data checks: lines of sales, returns and stock bills whose goods item no longer exists, and
 * goods items with negative stock. Each check gives a DataCheckResult whose Rows name what it found.
 */
using System.Collections.Generic;
using System.Linq;
using Entity;

namespace DataAgent
{
    /// <summary>
    /// Run loads every goods item once and checks the other tables' lines against those ids.
    /// </summary>
    public static class DataChecks
    {
        public static List<DataCheckResult> Run()
        {
            var store = new Store();
            var goods = store.List<MyGoods>();
            // A set of the existing goods ids, so each line is checked by lookup.
            var ids = new HashSet<ulong>(goods.Select(g => g.Id));
            // A line with no goods item counts as missing.
            System.Func<MyGoods, bool> missing = g => g == null || !ids.Contains(g.Id);
            // Results come in a fixed order: sales, returns, stock bills, negative stock. A return
            // line with no slip shows slip 0, and a stock line with no bill shows an empty code.
            return new List<DataCheckResult>
            {
                Result("销售单明细的商品不存在", store.List<MySales>()
                    .SelectMany(s => (s.Details ?? new List<MySalesDetail>()).Where(d => missing(d.Goods)).Select(d => string.Format("销售单 {0}: {1}", s.Id, Name(d.Goods))))),
                Result("退货单明细的商品不存在", store.List<MySalesRejectDetail>(d => missing(d.Goods))
                    .Select(d => string.Format("退货单 {0}: {1}", d.SalesReject == null ? 0 : d.SalesReject.Id, Name(d.Goods)))),
                Result("库存单明细的商品不存在", store.List<MyStockDetail>(d => missing(d.Goods))
                    .Select(d => string.Format("库存单 {0}: {1}", d.Stock == null ? null : d.Stock.Code, Name(d.Goods)))),
                Result("商品库存为负数", goods.Where(g => g.Stock < 0)
                    .Select(g => string.Format("{0}: {1:0.####}", Name(g), g.Stock))),
            };
        }

        private static DataCheckResult Result(string error, IEnumerable<string> rows)
        {
            // Rows are materialized here, so each query runs once.
            return new DataCheckResult { ErrorString = error, Rows = rows.ToList() };
        }

        private static string Name(MyGoods goods)
        {
            // Trim drops the space when one part is empty: GoodsNo "A1" with a null name gives
            // "A1".
            return goods == null ? "" : string.Format("{0} {1}", goods.GoodsNo, goods.GoodsName).Trim();
        }
    }
}
