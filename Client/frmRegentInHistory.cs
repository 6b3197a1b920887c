using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// 库存单据记录: hosts the stock document list.
    /// </summary>
    public class frmRegentInHistory : Form
    {
        private readonly ucStockList ucStockList1 = new ucStockList { Name = "ucStockList1", Dock = DockStyle.Fill };

        public frmRegentInHistory()
        {
            this.Text = "库存单据记录";
            this.Size = new System.Drawing.Size(960, 600);
            this.Controls.Add(ucStockList1);
            this.Load += (s, e) => ucStockList1.LoadData();
        }
    }
}
