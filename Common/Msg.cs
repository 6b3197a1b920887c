/*
 * Two more shortcuts over MessageBoxEx: an information box, and a Yes/No question that is true
 * only on Yes.
 */
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// 提示框
    /// </summary>
    public static class Msg
    {
        public static void ShowInformation(string message)
        {
            MessageBoxEx.Show(message);
        }

        public static bool AskQuestion(string message)
        {
            return MessageBoxEx.Show(message, "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }
}
