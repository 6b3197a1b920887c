namespace Entity
{
    /// <summary>
    /// Search conditions for goods; a null or empty value sets no condition.
    /// </summary>
    public class MyGoodsFilter
    {
        /// <summary>
        /// Id of the goods or node picked in the goods browser.
        /// </summary>
        public ulong? ID { get; set; }

        public ulong StoreID { get; set; }

        public bool? IsChild { get; set; }

        public string Code { get; set; }

        public string Brand { get; set; }

        public string Type { get; set; }

        public string SiteName { get; set; }

        public string Year { get; set; }

        public string SalesMan { get; set; }

        /// <summary>
        /// Key of the goods category.
        /// </summary>
        public string Xplx { get; set; }

        public string RelationId { get; set; }

        /// <summary>
        /// Which stock state to list; All when none is chosen.
        /// </summary>
        public GoodsStockState StockState { get; set; }

        /// <summary>
        /// Bounds of the sale price (SalePrice1), the purchase price (PurPrice) and the cost
        /// (Price); null where no bound is set.
        /// </summary>
        public decimal? PriceMin { get; set; }
        public decimal? PriceMax { get; set; }
        public decimal? PurchasePriceMin { get; set; }
        public decimal? PurchasePriceMax { get; set; }
        public decimal? CostPriceMin { get; set; }

        public ulong? SupplierId { get; set; }
    }
}
