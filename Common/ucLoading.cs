using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// 加载中: an overlay telling that a list is loading, with the count done so far.
    /// </summary>
    public class ucLoading : UserControl
    {
        private readonly Label lblText;
        private readonly string text;

        public ucLoading() : this("正在加载数据...", true) { }

        /// <param name="showProgress">whether Progress adds the count done to the text</param>
        public ucLoading(string text, bool showProgress)
        {
            this.text = text;
            ShowProgress = showProgress;
            lblText = new Label { Name = "lblText", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = text };
            Controls.Add(lblText);
            Name = "ucLoading";
            Size = new Size(200, 60);
            BackColor = Color.WhiteSmoke;
        }

        public bool ShowProgress { get; private set; }

        /// <summary>
        /// Shows the count done; reaching the total ends the overlay.
        /// </summary>
        public void Progress(int done, int total)
        {
            if (done >= total)
                CloseLoading();
            else if (ShowProgress)
                lblText.Text = text + " " + done + "/" + total;
        }

        /// <summary>
        /// A new overlay, not yet placed on any control.
        /// </summary>
        public static new ucLoading Show()
        {
            return new ucLoading();
        }

        /// <summary>
        /// A new overlay with the text, laid over the control.
        /// </summary>
        public static ucLoading ShowLoading(string text, Control over)
        {
            var loading = new ucLoading(text, false) { Bounds = over.Bounds };
            (over.Parent ?? over).Controls.Add(loading);
            loading.BringToFront();
            return loading;
        }

        public void Display(bool visible)
        {
            Visible = visible;
        }

        /// <summary>
        /// Takes the overlay off its control and frees it.
        /// </summary>
        public void CloseLoading()
        {
            if (Parent != null)
                Parent.Controls.Remove(this);
            Dispose();
        }
    }
}
