namespace Entity
{
    /// <summary>
    /// One goods line of an inventory flow: where the goods came from.
    /// </summary>
    public class MyInventoryFlowItem
    {
        public ulong Id { get; set; }

        public ulong GoodsId { get; set; }

        public ulong WarehouseId { get; set; }

        /// <summary>
        /// Number of the record the line comes from.
        /// </summary>
        public string RecordNo { get; set; }

        public System.DateTime CreateTime { get; set; }

        /// <summary>
        /// The count moved: in is positive, out negative.
        /// </summary>
        public decimal Count { get; set; }

        public decimal Price { get; set; }

        /// <summary>
        /// Id of the record the line comes from.
        /// </summary>
        public ulong RelativeId { get; set; }

        /// <summary>
        /// The stock bill the goods came from, or null.
        /// </summary>
        public MyStock Stock { get; set; }

        /// <summary>
        /// The bill line the goods came from, or null.
        /// </summary>
        public MyBillGoods MyBillGoods { get; set; }
        /// <summary>
        /// Whether Stock is a stock bill or a stocktake.
        /// </summary>
        public DataAgent.BillCodeType BillCodeType { get; set; }
    }
}
