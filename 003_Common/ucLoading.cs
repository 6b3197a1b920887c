using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// A "loading" overlay placed over a panel while its data loads.
    /// </summary>
    public class ucLoading : UserControl
    {
        public ucLoading()
        {
            this.BackColor = Color.White;
            this.Controls.Add(new Label { Text = "正在加载数据...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
        }
    }
}
