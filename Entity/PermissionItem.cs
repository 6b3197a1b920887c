namespace Entity
{
    /// <summary>
    /// 菜单模型
    /// </summary>
    /// <remarks>
    /// 该模型的值，将会被存储在角色模块中
    /// </remarks>
    public class PermissionItem
    {
        /// <summary>
        /// 菜单名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 菜单值
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// 菜单描述
        /// </summary>
        public string Desc { get; set; }
    }
}
