using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// 主窗口的库存画面: hosts the stock menu panel.
    /// </summary>
    public class frmStockManager : Form
    {
        public frmStockManager()
        {
            this.Text = "库存";
            this.Controls.Add(new uc2MenuStock { Dock = DockStyle.Fill });
        }
    }
}
