using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// 主窗口的统计画面: hosts the 统计 menu panel.
    /// </summary>
    public class frmStatistics : Form
    {
        public frmStatistics()
        {
            this.Text = "统计";
            this.Controls.Add(new uc5MenuTotal { Dock = DockStyle.Fill });
        }
    }
}
