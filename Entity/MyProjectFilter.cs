namespace Entity
{
    /// <summary>
    /// 标的筛选
    /// </summary>
    public class MyProjectFilter : MyProject
    {
        /// <summary>
        /// 关键字
        /// </summary>
        public string Keyword { get; set; }
        /// <summary>
        /// 所属用户(分配)
        /// </summary>
        public ulong? UserId { get; set; }
    }
}
