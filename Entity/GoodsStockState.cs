namespace Entity
{
    /// <summary>
    /// The stock states a goods filter can choose.
    /// </summary>
    public enum GoodsStockState
    {
        All,
        /// <summary>
        /// Stock above zero.
        /// </summary>
        InStock,
        /// <summary>
        /// No stock.
        /// </summary>
        Zero,
        Disabled
    }
}
