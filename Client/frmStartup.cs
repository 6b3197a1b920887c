using System;
using System.Drawing;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// 启动窗口: shows the product while the program starts, then closes with OK.
    /// </summary>
    public class frmStartup : Form
    {
        private Label lblProduct;
        private Timer tmrClose;

        /// <summary>
        /// Whether the product's web site may be used: given by the url the start passes.
        /// </summary>
        public bool WebSiteEnabled { get; private set; }

        public frmStartup(string pid, string url)
        {
            this.WebSiteEnabled = !string.IsNullOrEmpty(url);
            this.lblProduct = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(Font.FontFamily, 16f) };
            this.lblProduct.Text = LocalSettingHelper.ProductName + Environment.NewLine + "正在启动...";
            this.tmrClose = new Timer { Interval = 800 };
            this.tmrClose.Tick += (s, e) =>
            {
                this.tmrClose.Stop();
                this.DialogResult = DialogResult.OK;
            };
            this.Shown += (s, e) => this.tmrClose.Start();
            this.Tag = pid;
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(400, 200);
            this.BackColor = ColorConfig.Primary;
            this.ForeColor = Color.White;
            this.Controls.Add(this.lblProduct);
        }
    }
}
