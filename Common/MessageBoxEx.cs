/*
 * Routes every message box through one Show overload, which either asks the Handler delegate or
 * shows a real MessageBox, with or without an owner window.
 */
using System;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// All message boxes of the program pass here. Tests set Handler to answer instead of a user.
    /// </summary>
    public static class MessageBoxEx
    {
        /// <summary>
        /// When set, this answers every Show call instead of a user; it gets only the text, caption
        /// and buttons, so the icon and owner are not passed on.
        /// </summary>
        public static Func<string, string, MessageBoxButtons, DialogResult> Handler;

        public static DialogResult Show(string text)
        {
            return Show(null, text, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(null, text, caption, buttons, icon);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            if (Handler != null)
                return Handler(text, caption, buttons);
            // A null owner picks the MessageBox overload that takes no owner window.
            return owner == null ? MessageBox.Show(text, caption, buttons, icon) : MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }
}
