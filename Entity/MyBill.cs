namespace Entity
{
    /// <summary>
    /// A bill goods were booked on.
    /// </summary>
    public class MyBill
    {
        /// <summary>
        /// Bill number.
        /// </summary>
        public string Code { get; set; }
    }
}
