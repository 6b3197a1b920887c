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
        /// <summary>
        /// The goods matching each condition the filter sets: id, category (Xplx) and number (Code).
        /// </summary>
        public static List<MyGoods> GetList(MyGoodsFilter filter)
        {
            return new Store().List<MyGoods>(g =>
                (filter.ID == null || g.Id == filter.ID) &&
                (string.IsNullOrEmpty(filter.Xplx) || g.Xplx == filter.Xplx) &&
                (string.IsNullOrEmpty(filter.Code) || g.GoodsNo == filter.Code));
        }
    }
}
