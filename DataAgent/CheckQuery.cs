/*
 * Pages stock check bills by order number, warehouse and status, and discards a check or puts it
 * back to RecordStatus.初始.
 */
using System.Collections.Generic;
using System.Linq;
using Entity;

namespace DataAgent
{
    /// <summary>
    /// 盘点单的查询和作废(Client.Instance.localDataAgent 的盘点部分)
    /// </summary>
    public static class CheckQuery
    {
        /// <summary>
        /// 第 pageIndex 页(从 1 起)的 pageSize 张盘点单; count 为符合筛选的总数
        /// </summary>
        public static List<MyCheck> 检索盘点列表(this LocalDataAgent agent, MyCheckFilter filter, ref int count, int pageIndex, int pageSize)
        {
            // A null filter matches every check; an empty OrderNo, a WarehouseId of 0 or a null
            // Status sets no bound. A null OrderNo on a check is read as empty, and count gets the
            // total of all matches.
            return new Store().Page<MyCheck>(pageIndex, pageSize, c => filter == null
                || ((string.IsNullOrEmpty(filter.OrderNo) || (c.OrderNo ?? "").Contains(filter.OrderNo))
                    && (filter.WarehouseId == 0 || c.WarehouseId == filter.WarehouseId)
                    && (filter.Status == null || c.Status == filter.Status)), out count);
        }

        /// <summary>
        /// 作废盘点单
        /// </summary>
        public static void 作废指定盘点单据(this LocalDataAgent agent, ulong id, bool discard)
        {
            var store = new Store();
            var check = store.Get<MyCheck>(id);
            // With discard false, the check is put back to RecordStatus.初始 instead of being
            // discarded.
            check.Status = discard ? RecordStatus.Discard : RecordStatus.初始;
            store.Save(check);
        }
    }
}
