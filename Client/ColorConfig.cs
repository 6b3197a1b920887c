/*
 * Shared constants: the primary colour, and the text shown when the server can't be reached.
 */
using System.Drawing;

namespace Client
{
    public static class ColorConfig
    {
        /// <summary>
        /// 主色
        /// </summary>
        public static Color Primary = Color.FromArgb(0, 122, 204);
    }

    public static class BaseConfig
    {
        public static string CheckNetMsg = "无法连接服务器，请检查网络。";
    }
}
