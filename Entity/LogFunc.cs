/*
 * Lists the actions a log entry can record, numbered 0 to 5 in declaration order, each with a
 * Chinese Description label.
 */
using System.ComponentModel;

namespace Entity
{
    [System.Serializable]
    public enum LogFunc
    {
        [Description("登录")]
        Login,
        [Description("退出")]
        Logout,
        [Description("新增")]
        Add,
        [Description("修改")]
        Edit,
        [Description("删除")]
        Delete,
        [Description("导出")]
        Export
    }
}
