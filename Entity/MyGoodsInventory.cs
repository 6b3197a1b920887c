namespace Entity
{
    /// <summary>
    /// Stock of goods tied to one record, as the relation grid shows it.
    /// </summary>
    public class MyGoodsInventory
    {
        public ulong Id { get; set; }

        /// <summary>
        /// The target the recorded stock belongs to.
        /// </summary>
        public InventoryTargetType TargetType { get; set; }

        public ulong TargetId { get; set; }

        public string GoodsName { get; set; }

        public string Model { get; set; }

        public string Color { get; set; }

        public string BarCode { get; set; }

        public decimal Count { get; set; }

        public decimal Price { get; set; }

        public decimal AveragePrice { get; set; }

        public decimal DefectiveCount { get; set; }

        public decimal RecycleCount { get; set; }

        public string RecordNo { get; set; }
    }
}
