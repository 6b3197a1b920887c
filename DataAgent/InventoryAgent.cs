using System.Collections.Generic;
using System.Linq;
using Entity;

namespace DataAgent
{
    /// <summary>
    /// The stock recorded in the shop's database.
    /// </summary>
    public static class InventoryAgent
    {
        /// <summary>
        /// The stock rows recorded for one target.
        /// </summary>
        public static List<MyGoodsInventory> GetInventoryTargetRelation(InventoryTargetType targetType, ulong targetId)
        {
            return new Store().List<MyGoodsInventory>(i => i.TargetType == targetType && i.TargetId == targetId);
        }
    }

    /// <summary>
    /// Stock statistics: the inventory flow lines of one goods item in one warehouse.
    /// </summary>
    public class BSStatStock
    {
        public int GetCountByGoodsWarehouse(MyGoods goods, MyWarehouse warehouse, bool hasInventory, string keyword)
        {
            return Lines(goods, warehouse, hasInventory, keyword).Count;
        }

        /// <summary>
        /// The lines, oldest first: with hasInventory only the lines that brought stock in, with a
        /// keyword only those whose record number holds it.
        /// </summary>
        public List<MyInventoryFlowItem> GetListByGoodsWarehouse(MyException exceptions, MyGoods goods, MyWarehouse warehouse, bool hasInventory, string keyword)
        {
            return Lines(goods, warehouse, hasInventory, keyword);
        }

        private static List<MyInventoryFlowItem> Lines(MyGoods goods, MyWarehouse warehouse, bool hasInventory, string keyword)
        {
            return new Store().List<MyInventoryFlowItem>(i => i.GoodsId == goods.Id && i.WarehouseId == warehouse.Id &&
                (!hasInventory || i.Count > 0) &&
                (string.IsNullOrEmpty(keyword) || (i.RecordNo ?? "").Contains(keyword)))
                .OrderBy(i => i.CreateTime).ToList();
        }
    }
}
