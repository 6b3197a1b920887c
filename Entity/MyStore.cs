namespace Entity
{
    /// <summary>
    /// A store of the shop.
    /// </summary>
    public class MyStore
    {
        public ulong Id { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// 0 when the store keeps no currency amount on its stock bills.
        /// </summary>
        public decimal Currency { get; set; }
    }
}
