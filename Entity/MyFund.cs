namespace Entity
{
    /// <summary>
    /// A fund account that a journal moves money into or out of.
    /// </summary>
    public class MyFund
    {
        /// <summary>
        /// Kind of account: an active asset, a debt or a liability.
        /// </summary>
        public enum Assets
        {
            activeAssets,
            debt,
            liabilities
        }

        public Assets Asset { get; set; }
    }
}
