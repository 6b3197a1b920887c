/*
 * Static helpers for forms and grids; the largest sets a status on the stock reject records behind
 * a grid's selected rows, asking first for a selection and then for confirmation before any save.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using DataAgent;
using Entity;

namespace Client
{
    public static class WinFormHelper
    {
        /// <summary>
        /// 在控件的界面线程上运行
        /// </summary>
        public static void Invoke(this Control control, Action action)
        {
            // The call waits until the action has run on the thread that owns the control's
            // handle.
            control.Invoke((Delegate)action);
        }

        /// <summary>
        /// 单元格的值转为整数(空或无法转换时为 0)
        /// </summary>
        public static long ToSafeInt64(this object value)
        {
            long result;
            // For example "42" gives 42, while "4.2", an empty string or null all give 0.
            return value != null && long.TryParse(value.ToString(), out result) ? result : 0;
        }

        /// <summary>
        /// 关闭设置画面
        /// </summary>
        public static void CloseFrame(Form frame)
        {
            frame.Close();
        }

        /// <summary>
        /// 把表格选中行(以 idColumn 列为单据编号)的退料单改为 status; 先提示选择, 再确认
        /// </summary>
        public static bool BatchUpdate(string selectTip, string confirm, DataGridViewSummary grid, int idColumn, RecordStatus? status)
        {
            if (grid.SelectedRows.Count == 0)
            {
                MessageBoxEx.Show(selectTip);
                return false;
            }
            if (!Msg.AskQuestion(confirm))
                return false;
            var store = new Store();
            foreach (DataGridViewRow row in grid.SelectedRows)
            {
                var item = store.Get<MyStockReject>(Convert.ToUInt64(row.Cells[idColumn].Value));
                // Rows whose id finds no record are skipped, and the method still returns true.
                if (item == null)
                    continue;
                item.Status = status;
                store.Save(item);
            }
            return true;
        }
    }
}
