/*
 * Filters, counts and pages outgoing stock bills, changes a bill's status and marks its details
 * reversed, all through one Store per BSStock, which takes Store.DefaultFile when the BSStock is
 * built. Count and GetList pass the same predicate from Where, so a count and its pages always
 * agree. Match checks status, users, warehouses and dates on every call, and each other condition
 * only when its bit is set in the filter's Priority flags. Store reads every row of a table and
 * filters in C#, so each query costs a full table read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Entity;

namespace DataAgent
{
    /// <summary>
    /// 出库单的数据服务: 按筛选计数、分页取单据, 改状态, 反冲明细。
    /// </summary>
    public class BSStock
    {
        /// <summary>
        /// Built with the BSStock, so Store.DefaultFile must already be set by then.
        /// </summary>
        private readonly Store store = new Store();

        public int Count(MyStockFilter filter)
        {
            return store.List(Where(filter)).Count;
        }

        /// <summary>
        /// 第 pageIndex 页(从 1 起)
        /// </summary>
        public List<MyStock> GetList(MyStockFilter filter, int pageIndex, int pageSize)
        {
            int total;
            // The total is dropped; a pageIndex below 1 is treated as 1, and pageIndex 3 with
            // pageSize 20 skips 40 rows and returns up to 20.
            return store.Page(pageIndex, pageSize, Where(filter), out total);
        }

        public void ChangeStatus(ulong id, RecordStatus status)
        {
            var stock = store.Get<MyStock>(id);
            // Only the status changes; Save rewrites the whole row from the loaded entity, so the
            // other fields keep their stored values.
            stock.Status = status;
            store.Save(stock);
        }

        /// <summary>
        /// 反冲明细: 单据的每条明细改为反审状态
        /// </summary>
        public void ReverseDetail(ulong id)
        {
            // Details with no Stock are never matched.
            foreach (var detail in store.List<MyStockDetail>(d => d.Stock != null && d.Stock.Id == id))
            {
                detail.Status = RecordStatus.Reverse;
                store.Save(detail);
            }
        }

        private Func<MyStock, bool> Where(MyStockFilter f)
        {
            // Details are loaded once per Where call and grouped by stock id, so Match looks up
            // each stock's lines instead of rereading the table. The lookup is null unless
            // GoodsName is set, and Match reads it only then.
            var details = (f.Priority & StockFilterPriority.GoodsName) != 0
                ? store.List<MyStockDetail>().Where(d => d.Stock != null).ToLookup(d => d.Stock.Id) : null;
            return s => Match(s, f, details);
        }

        private static bool Has(MyStockFilter f, StockFilterPriority flag)
        {
            return (f.Priority & flag) != 0;
        }

        private static bool Contains(string text, string part)
        {
            // A null text never matches; an empty part matches any non-null text.
            return text != null && text.Contains(part);
        }

        private static bool Match(MyStock s, MyStockFilter f, ILookup<ulong, MyStockDetail> details)
        {
            // A null Status means any status.
            if (f.Status != null && s.Status != f.Status)
                return false;
            // A bill with no user still passes when UserIds is set; the same holds for
            // WarehouseIds below.
            if (f.UserIds != null && s.User != null && !f.UserIds.Contains(s.User.Id))
                return false;
            if (f.WarehouseIds != null && s.Warehouse != null && !f.WarehouseIds.Contains(s.Warehouse.Id))
                return false;
            // DateTime.MinValue means no bound; both bounds are inclusive.
            if (f.StockStartTime != DateTime.MinValue && s.CreateTime < f.StockStartTime)
                return false;
            if (f.StockEndTime != DateTime.MinValue && s.CreateTime > f.StockEndTime)
                return false;
            // A bill with no details gets an empty group from the lookup, so it is left out.
            if (Has(f, StockFilterPriority.GoodsName) && !details[s.Id].Any(d => d.Goods != null && Contains(d.Goods.GoodsName, f.GoodsName)))
                return false;
            if (Has(f, StockFilterPriority.No) && !Contains(s.Code, f.No))
                return false;
            // Unlike WarehouseIds above, a bill with no warehouse fails this condition.
            if (Has(f, StockFilterPriority.Warehouses) && (s.Warehouse == null || !f.Warehouses.Any(w => w.Id == s.Warehouse.Id)))
                return false;
            if (Has(f, StockFilterPriority.Suppliers) && (s.Supplier == null || !f.Suppliers.Any(x => x.Id == s.Supplier.Id)))
                return false;
            if (Has(f, StockFilterPriority.InventoryFlowUsers) && (s.User == null || !f.Users.Any(u => u.Id == s.User.Id)))
                return false;
            if (Has(f, StockFilterPriority.Currency) && s.Currency != f.Currency)
                return false;
            if (Has(f, StockFilterPriority.PayTypes) && (s.PayType == null || !f.PayTypes.Any(p => p != null && p.Id == s.PayType.Id)))
                return false;
            if (Has(f, StockFilterPriority.PromotionStock) && s.PromotionStock != f.PromotionStock)
                return false;
            if (Has(f, StockFilterPriority.StockServerIds) && (s.ServerItem == null || !f.ServerItemIds.Contains(s.ServerItem.Id)))
                return false;
            if (Has(f, StockFilterPriority.StockRemark) && !Contains(s.Remark, f.Remark))
                return false;
            if (Has(f, StockFilterPriority.PromotionReason) && !Contains(s.PromotionReason, f.PromotionReason))
                return false;
            // Every condition that applied has passed.
            return true;
        }
    }

    /// <summary>
    /// 出库单明细的数据服务
    /// </summary>
    public class BSStockDetail
    {
        private static Func<MyStockDetail, bool> Where(MyStockDetailFilter filter)
        {
            // A null filter Stock matches all details.
            return d => filter.Stock == null || (d.Stock != null && d.Stock.Id == filter.Stock.Id);
        }

        public int GetCount(MyStockDetailFilter filter)
        {
            return new Store().List(Where(filter)).Count;
        }

        public List<MyStockDetail> GetList(MyStockDetailFilter filter)
        {
            int total;
            return new Store().Page(filter.PageIndex, filter.PageSize, Where(filter), out total);
        }
    }

    /// <summary>
    /// 退料单的查询
    /// </summary>
    public static class StockRejectQuery
    {
        private static List<MyStockReject> Query(MyStockRejectFilter filter)
        {
            return new Store().List<MyStockReject>(r => filter.Status == null || r.Status == filter.Status);
        }

        public static List<MyStockReject> GetPageDataList(this MyStockRejectFilter filter, out int count)
        {
            var list = Query(filter);
            // The count covers all matches, before any paging.
            count = list.Count;
            return list;
        }

        /// <summary>
        /// 从第 startIdx 条起的 pageSize 条
        /// </summary>
        public static List<MyStockReject> GetPageDataList(this MyStockRejectFilter filter, out int count, int startIdx, int pageSize)
        {
            var list = Query(filter);
            count = list.Count;
            // startIdx is a zero-based offset, not a page number: startIdx 20 with pageSize 10
            // returns matches 21 to 30.
            return list.Skip(startIdx).Take(pageSize).ToList();
        }

        /// <summary>
        /// 一张退料单(RejectId)的明细
        /// </summary>
        public static List<MyStockRejectDetail> GetDataList(this MyStockRejectDetailFilter filter)
        {
            // The reject's id is cast to long to compare with RejectId.
            return new Store().List<MyStockRejectDetail>(d => d.StockReject != null && (long)d.StockReject.Id == filter.RejectId);
        }
    }
}
