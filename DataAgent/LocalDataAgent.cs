using System.Collections.Generic;
using System.Linq;
using Entity;

namespace DataAgent
{
    /// <summary>
    /// The client's own data agent over the shop's database (Client.Instance.localDataAgent).
    /// </summary>
    public class LocalDataAgent
    {
        /// <summary>
        /// Up to count latest distinct prices of the given kind ("销货单价": the goods' sale price)
        /// of the goods item, or of the listed goods, or of all goods when none is given.
        /// </summary>
        public List<decimal> 读取商品多个最近价格(MyGoods goods, string kind, List<ulong> goodsIds, int count)
        {
            return new Store().List<MyGoods>(g => (goods == null || g.Id == goods.Id) && (goodsIds.Count == 0 || goodsIds.Contains(g.Id)))
                .OrderByDescending(g => g.ModTime ?? g.AddTime)
                .Select(g => g.SalePrice1).Distinct().Take(count).ToList();
        }

        /// <summary>
        /// Takes the stock of the goods from the source record: its stock becomes the count that
        /// the record's lines brought into the warehouse.
        /// </summary>
        public void 库存导入按订单(MyGoods goods, MyWarehouse warehouse, ulong relativeId, bool append)
        {
            decimal count = new Store().List<MyInventoryFlowItem>(i => i.RelativeId == relativeId && i.WarehouseId == warehouse.Id).Sum(i => i.Count);
            goods.Stock = append ? goods.Stock + count : count;
        }

        /// <summary>
        /// The goods item as the database holds it.
        /// </summary>
        public MyGoods 货品引用(ulong id)
        {
            return new Store().Get<MyGoods>(id);
        }
    }
}
