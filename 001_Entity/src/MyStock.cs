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
    }
}
