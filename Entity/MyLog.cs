using System;

namespace Entity
{
    /// <summary>
    /// 系统日志
    /// </summary>
    public class MyLog
    {
        public ulong Id { get; set; }
        /// <summary>
        /// 用户
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 模块
        /// </summary>
        public LogModule? Module { get; set; }
        /// <summary>
        /// 功能
        /// </summary>
        public LogFunc? Func { get; set; }
        /// <summary>
        /// 目标
        /// </summary>
        public string Target { get; set; }
        /// <summary>
        /// 目标编号
        /// </summary>
        public string TargetId { get; set; }
        /// <summary>
        /// 内容
        /// </summary>
        public string Content { get; set; }
        /// <summary>
        /// 客户端类型
        /// </summary>
        public string Platform { get; set; }
        /// <summary>
        /// Ip
        /// </summary>
        public string Ip { get; set; }
        /// <summary>
        /// Ip地址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// No constructor sets this; until assigned it holds default(DateTime), that is
        /// DateTime.MinValue.
        /// </summary>
        public System.DateTime CreateTime { get; set; }

        /// <summary>
        /// Leaves every property unset, so Module and Func stay null here, which is why they are
        /// nullable.
        /// </summary>
        public MyLog() { }
        /// <summary>
        /// Always sets the user name, module and function; Id, CreateTime and the remaining text
        /// fields keep their defaults until assigned.
        /// </summary>
        public MyLog(string username, LogModule module, LogFunc func)
        {
            this.UserName = username;
            this.Module = module;
            this.Func = func;
        }
    }
}
