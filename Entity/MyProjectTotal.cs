namespace Entity
{
    /// <summary>
    /// 标的汇总
    /// </summary>
    public class MyProjectTotal
    {
        /// <summary>
        /// 数量
        /// </summary>
        public int Count { get; set; }
    }
}
