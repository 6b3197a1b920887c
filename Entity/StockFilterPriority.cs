using System;

namespace Entity
{
    /// <summary>
    /// Which conditions of a MyStockFilter are set; several may be combined.
    /// </summary>
    [Flags]
    public enum StockFilterPriority
    {
        GoodsName = 1,
        No = 2,
        UserGoodsItems = 4,
        Warehouses = 8,
        Suppliers = 16,
        InventoryFlowUsers = 32,
        Currency = 64,
        PayTypes = 128,
        PromotionStock = 256,
        StockServerIds = 512,
        StockRemark = 1024,
        PromotionReason = 2048
    }
}
