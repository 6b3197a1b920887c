/*
 * Holds one stock (purchase) bill with its number, time, state, totals and linked warehouse,
 * supplier, users, pay type and server item. MyStockFilter inherits every member, and a
 * MyStockFiler batch update can overwrite Warehouse, VerifyUser, Supplier and PayType.
 */
namespace Entity
{
    /// <summary>
    /// A stock (purchase) bill.
    /// </summary>
    public class MyStock
    {
        public ulong Id { get; set; }

        /// <summary>
        /// Bill number.
        /// </summary>
        public string Code { get; set; }

        public System.DateTime CreateTime { get; set; }

        public RecordStatus? Status { get; set; }

        public decimal Amount { get; set; }

        /// <summary>
        /// Stays 0 when the bill's store keeps no currency amount, as MyStore.Currency tells; a
        /// filter searches on it only when Priority has the Currency flag.
        /// </summary>
        public decimal Currency { get; set; }

        public MyWarehouse Warehouse { get; set; }

        public MySupplier Supplier { get; set; }

        public MyUser User { get; set; }

        public MyUser VerifyUser { get; set; }

        public MyPayType PayType { get; set; }

        public MyServerItem ServerItem { get; set; }

        public string PromotionStock { get; set; }

        public string Remark { get; set; }

        public string PromotionReason { get; set; }
    }
}
