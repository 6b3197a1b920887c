using System.Collections.Generic;
using System.Linq;
using Entity;

namespace DataAgent
{
    /// <summary>
    /// The goods of the shop's database.
    /// </summary>
    public static class MyGoodsList
    {
        static MyGoodsList()
        {
            // Goods name their category by its code; the category is read from the database.
            MyGoodsCate.Finder = code => new Store().List<MyGoodsCate>(c => c.Code == code).FirstOrDefault();
        }

        /// <summary>
        /// The goods matching each condition the filter sets: id, category (Xplx), number (Code),
        /// stock state, price bounds and supplier.
        /// </summary>
        public static List<MyGoods> GetList(MyGoodsFilter filter)
        {
            return new Store().List<MyGoods>(g =>
                (filter.ID == null || g.Id == filter.ID) &&
                (string.IsNullOrEmpty(filter.Xplx) || g.Xplx == filter.Xplx) &&
                (string.IsNullOrEmpty(filter.Code) || g.GoodsNo == filter.Code) &&
                (filter.StockState != GoodsStockState.InStock || g.Stock > 0) &&
                (filter.StockState != GoodsStockState.Zero || g.Stock == 0) &&
                (filter.StockState != GoodsStockState.Disabled || g.IsDisabled) &&
                (filter.PriceMin == null || g.SalePrice1 >= filter.PriceMin) &&
                (filter.PriceMax == null || g.SalePrice1 <= filter.PriceMax) &&
                (filter.PurchasePriceMin == null || g.PurPrice >= filter.PurchasePriceMin) &&
                (filter.PurchasePriceMax == null || g.PurPrice <= filter.PurchasePriceMax) &&
                (filter.CostPriceMin == null || g.Price >= filter.CostPriceMin) &&
                (filter.SupplierId == null || g.SupplierId == filter.SupplierId));
        }
    }
}
