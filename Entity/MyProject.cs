using System.Collections.Generic;

namespace Entity
{
    /// <summary>
    /// 标的
    /// </summary>
    public class MyProject
    {
        /// <summary>
        /// ID
        /// </summary>
        public ulong Id { get; set; }
        /// <summary>
        /// 标的名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 说明
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 是否可以被任意登录用户使用
        /// </summary>
        public bool? IsCommon { get; set; }
        /// <summary>
        /// 分发可用的用户ID
        /// </summary>
        public List<ulong> UserRange { get; set; }
        /// <summary>
        /// 分发可用的用户
        /// </summary>
        public List<string> UserRangeNames { get; set; }
    }
}
