/*
 * Wraps MessageBoxEx with fixed captions and icons for confirm, tip, warning and error boxes, so a
 * Handler set for tests answers these too.
 */
using System.Windows.Forms;

namespace Common
{
    public static class MessageUtil
    {
        /// <summary>
        /// True only when Yes comes back; No, or any other answer a Handler returns, gives false.
        /// </summary>
        public static bool ConfirmYesNo(string message)
        {
            return MessageBoxEx.Show(message, "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public static DialogResult ShowYesNoAndTips(string message)
        {
            return MessageBoxEx.Show(message, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
        }

        public static void ShowTips(string message)
        {
            MessageBoxEx.Show(message);
        }

        public static void ShowWarning(string message)
        {
            MessageBoxEx.Show(message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void ShowError(string message)
        {
            MessageBoxEx.Show(message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
