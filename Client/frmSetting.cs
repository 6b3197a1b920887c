using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// 主窗口的设置画面: hosts the 设置 menu panel.
    /// </summary>
    public class frmSetting : Form
    {
        public frmSetting()
        {
            this.Text = "设置";
            this.Controls.Add(new uc7MenuSetting { Dock = DockStyle.Fill });
        }
    }
}
