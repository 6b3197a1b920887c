/*
 * Error dialog that shows the caller's text followed by the exception's full text in a read-only,
 * scrollable box, closed with one button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// 错误窗口: the message and the error's details.
    /// </summary>
    public class frmError : Form
    {
        private TextBox txtDetail;
        private Button btnClose;

        public frmError(Exception ex, string text)
        {
            this.txtDetail = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Location = new Point(12, 12), Size = new Size(460, 200) };
            // Exception.ToString gives the type, message and stack trace, not only the message.
            this.txtDetail.Text = text + Environment.NewLine + ex;
            // The button's DialogResult closes the dialog when it is shown modally, and
            // AcceptButton lets Enter press it.
            this.btnClose = new Button { Text = "关闭", DialogResult = DialogResult.OK, Location = new Point(397, 222) };
            this.Text = "错误";
            this.ClientSize = new Size(484, 257);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.AcceptButton = this.btnClose;
            this.Controls.Add(this.txtDetail);
            this.Controls.Add(this.btnClose);
        }
    }
}
