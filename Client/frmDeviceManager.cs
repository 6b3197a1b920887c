using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// 主窗口的服务画面: hosts the 服务 menu panel.
    /// </summary>
    public class frmDeviceManager : Form
    {
        public frmDeviceManager()
        {
            this.Text = "服务";
            this.Controls.Add(new uc4MenuService { Dock = DockStyle.Fill });
        }
    }
}
