namespace Entity
{
    /// <summary>
    /// 核销来源 (借)
    /// </summary>
    public class MyWriteOffSource
    {
        /// <summary>
        /// WoAmount is decimal while the filter's AmountMin and AmountMax are double, so range
        /// checks need a conversion.
        /// </summary>
        public ulong Id { get; set; }
        /// <summary>
        /// 来源凭证
        /// </summary>
        public MyJournal Journal { get; set; }
        /// <summary>
        /// 核销凭证
        /// </summary>
        public MyJournal WoJournal { get; set; }
        /// <summary>
        /// 金额
        /// </summary>
        public decimal WoAmount { get; set; }
    }
}
