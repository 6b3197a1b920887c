using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// 主窗口的销售画面: hosts the 销售 menu panel.
    /// </summary>
    public class frmScanOrder : Form
    {
        public frmScanOrder()
        {
            this.Text = "销售";
            this.Controls.Add(new uc1MenuSales { Dock = DockStyle.Fill });
        }
    }
}
