/*
 * Shows one stock record by id. The constructor reads the record and its detail lines from the
 * default store. On Load the lines are bound to the grid and the goods column is filled by hand.
 */
using System.Linq;
using System.Windows.Forms;
using DataAgent;
using Entity;

namespace Client
{
    /// <summary>
    /// 查看一张出库单: 单号和明细
    /// </summary>
    public class Select_Stock : Form
    {
        public MyStock Stock { get; private set; }

        private readonly Label lblNo = new Label { Name = "lblNo", Dock = DockStyle.Top, Height = 28 };
        private readonly DataGridView dgvDetail = new DataGridView
        {
            Name = "dgvDetail", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoGenerateColumns = false
        };

        public Select_Stock(ulong id)
        {
            var store = new Store();
            this.Stock = store.Get<MyStock>(id);
            this.Text = "出库单";
            // An id with no record shows an empty number.
            lblNo.Text = "单号: " + (Stock == null ? "" : Stock.Code);
            dgvDetail.Columns.Add(new DataGridViewTextBoxColumn { Name = "colGoods", HeaderText = "商品" });
            dgvDetail.Columns.Add(new DataGridViewTextBoxColumn { Name = "colCount", HeaderText = "数量", DataPropertyName = "Count" });
            dgvDetail.Columns.Add(new DataGridViewTextBoxColumn { Name = "colAmount", HeaderText = "金额", DataPropertyName = "Amount" });
            this.Controls.Add(dgvDetail);
            // The label is added last, so it docks at the top first and the grid fills the
            // remaining space.
            this.Controls.Add(lblNo);
            var details = store.List<MyStockDetail>(d => d.Stock != null && d.Stock.Id == id);
            this.Load += (s, e) =>
            {
                dgvDetail.DataSource = details;
                // colGoods has no DataPropertyName, so each row's goods name is written after
                // binding, and a line without goods shows empty. This relies on grid rows
                // following the list order.
                for (int i = 0; i < details.Count; i++)
                    dgvDetail.Rows[i].Cells["colGoods"].Value = details[i].Goods == null ? "" : details[i].Goods.GoodsName;
            };
        }
    }
}
