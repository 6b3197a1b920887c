namespace DataAgent
{
    /// <summary>
    /// The kind of stock record a goods line came from.
    /// </summary>
    public enum BillCodeType
    {
        /// <summary>
        /// 库存单据
        /// </summary>
        Bill,
        /// <summary>
        /// 盘点
        /// </summary>
        Check
    }
}
