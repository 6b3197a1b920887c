using System.Collections.Generic;

namespace Entity
{
    /// <summary>
    /// 权限分类实体模型
    /// </summary>
    public class PermissionCate
    {
        /// <summary>
        /// 权限分类名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 该分类下的模块列表
        /// </summary>
        public List<PermissionModule> Modules { get; set; }
    }
}
