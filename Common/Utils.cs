/*
 * Small helpers for the WinForms client: a check for running from the temp folder, whole-day date
 * differences, enum descriptions and the common list-grid setup.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace Common
{
    public static class Utils
    {
        /// <summary>
        /// 程序是否运行在临时目录(如直接从压缩包中运行)
        /// </summary>
        public static bool IsRunInTempPath()
        {
            // The trailing separator is trimmed and added back below, so only paths inside the
            // temp folder match, not a sibling folder whose name starts the same.
            var temp = Path.GetFullPath(Path.GetTempPath()).TrimEnd(Path.DirectorySeparatorChar);
            return Path.GetFullPath(Application.StartupPath).StartsWith(temp + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
        }

        public static int ToDaysDiff(DateTime from, DateTime to)
        {
            // Times of day are dropped first: 23:59 on one day to 00:01 the next gives 1, and an
            // earlier "to" gives a negative count.
            return (int)(to.Date - from.Date).TotalDays;
        }

        /// <summary>
        /// 枚举的描述(Description), 没有时为名称
        /// </summary>
        public static string ToDesc(this Enum value)
        {
            // GetField is null when the value names no single member, as with combined flags or an
            // undefined number, and then the ToString text is returned.
            var field = value.GetType().GetField(value.ToString());
            var attrs = field == null ? null : (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
            return attrs != null && attrs.Length > 0 ? attrs[0].Description : value.ToString();
        }

        /// <summary>
        /// The shop's list grid: read-only, whole rows selected, no new-row line and no row headers.
        /// </summary>
        public static void InitDataGridView(DataGridView grid)
        {
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.MultiSelect = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }
    }
}
