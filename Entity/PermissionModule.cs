using System.Collections.Generic;

namespace Entity
{
    /// <summary>
    /// 后台管理系统菜单模型
    /// </summary>
    public class PermissionModule
    {
        /// <summary>
        /// 权限分类名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 菜单节点
        /// </summary>
        public List<PermissionItem> Items { get; set; }
    }
}
