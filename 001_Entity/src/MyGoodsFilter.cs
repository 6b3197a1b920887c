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
    }
}
