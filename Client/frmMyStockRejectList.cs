using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// 出入库查询: the stock documents, with a filter panel on top; shown in place of the return list.
    /// </summary>
    public class frmMyStockRejectList : UserControl
    {
        public readonly Panel pnlFilter = new Panel { Name = "pnlFilter", Dock = DockStyle.Top, Height = 30 };
        private readonly ucStockList ucStockList1 = new ucStockList { Name = "ucStockList1", Dock = DockStyle.Fill };

        public frmMyStockRejectList()
        {
            this.Name = "frmMyStockRejectList";
            this.Controls.Add(ucStockList1);
            this.Controls.Add(pnlFilter);
            this.Load += (s, e) => ucStockList1.LoadData();
        }
    }
}
