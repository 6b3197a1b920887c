namespace Entity
{
    /// <summary>
    /// A bill of goods returned to a supplier.
    /// </summary>
    public class MyStockReject
    {
        public ulong Id { get; set; }

        public string Code { get; set; }

        public System.DateTime CreateTime { get; set; }

        public decimal Amount { get; set; }

        public RecordStatus? Status { get; set; }
    }
}
