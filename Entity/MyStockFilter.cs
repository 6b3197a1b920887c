/*
 * Holds the search conditions for stock bills. It inherits every MyStock member and adds arrays,
 * id lists, a time range and a goods name. Priority's flags mark which of these conditions are
 * set.
 */
using System;
using System.Collections.Generic;

namespace Entity
{
    /// <summary>
    /// Search conditions for stock bills. Priority tells which of them are set.
    /// </summary>
    public class MyStockFilter : MyStock
    {
        public MyGoodsCategoryItem[] GoodsCategoryItems;

        public MyWarehouse[] Warehouses;

        public MySupplier[] Suppliers;

        public MyUser[] Users;

        public bool Left { get; set; }

        public DateTime StockStartTime { get; set; }

        public DateTime StockEndTime { get; set; }

        /// <summary>
        /// Flags combine by OR, so GoodsName | Warehouses = 1 + 8 = 9 marks both the goods name and
        /// the Warehouses array as set.
        /// </summary>
        public StockFilterPriority Priority { get; set; }

        public string GoodsName { get; set; }

        public string No { get; set; }

        public MyPayType[] PayTypes { get; set; }

        public ulong[] ServerItemIds { get; set; }

        public List<ulong> UserIds { get; set; }

        public List<ulong> WarehouseIds { get; set; }
    }
}
