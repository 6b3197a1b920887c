namespace Entity
{
    /// <summary>
    /// 核销目标 (贷)
    /// </summary>
    public class MyWriteOffTarget
    {
        /// <summary>
        /// WoAmount is decimal while the filter's AmountMin and AmountMax are double, so range
        /// checks need a conversion.
        /// </summary>
        public ulong Id { get; set; }
        /// <summary>
        /// 目标凭证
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
