/*
 * Lists goods in a grid, with a warehouse picker above it, and reports the chosen row to the host.
 * On Load, LoadData fills the picker with enabled warehouses, reselects the warehouse set through
 * Warehouse, and fills the grid from Filter, skipping goods without stock when SelectHasInventory
 * is set. A double-click, or Enter forwarded through HandKeyDown, calls SelectCurrent, which
 * raises Selected with the row's goods and the picker's warehouse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataAgent;
using Entity;

namespace Client
{
    /// <summary>
    /// 物资列表: the goods of the database matching Filter, in a grid, with the warehouse to take
    /// them from. Choosing a row (double-click or Enter) raises Selected.
    /// </summary>
    public class ucGoodsList : UserControl
    {
        /// <summary>
        /// Raised only when the current row holds goods. Its arguments are the goods, the picked
        /// warehouse and null.
        /// </summary>
        public event frmGoodsList.SelectedHandle Selected;

        /// <summary>
        /// Read only by LoadData, so changes show after the next load. Null counts as an empty
        /// filter.
        /// </summary>
        public MyGoodsFilter Filter { get; set; } = new MyGoodsFilter();

        /// <summary>
        /// The goods kinds to show; none means all.
        /// </summary>
        public List<GoodsType> ShowGoodsTypes { get; set; }

        /// <summary>
        /// Only goods in stock are listed.
        /// </summary>
        public bool SelectHasInventory { get; set; }

        /// <summary>
        /// The getter reads the picker, not the stored field. It returns null until LoadData has
        /// filled the picker, even after a set.
        /// </summary>
        public MyWarehouse Warehouse
        {
            get { return cmbWarehouse.SelectedItem as MyWarehouse; }
            // The stored warehouse is matched again on every reload.
            set { warehouse = value; SelectWarehouse(); }
        }

        public bool WarehouseReadOnly
        {
            get { return !cmbWarehouse.Enabled; }
            set { cmbWarehouse.Enabled = !value; }
        }

        /// <summary>
        /// The wanted warehouse, kept across reloads and matched by Id rather than by reference.
        /// </summary>
        private MyWarehouse warehouse;
        private ComboBox cmbWarehouse;
        private DataGridView dgvGoods;

        public ucGoodsList()
        {
            cmbWarehouse = new ComboBox { Name = "cmbWarehouse", Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Name" };
            dgvGoods = new DataGridView
            {
                Name = "dgvGoods", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            dgvGoods.Columns.Add("GoodsNo", "编号");
            dgvGoods.Columns.Add("GoodsName", "名称");
            dgvGoods.Columns.Add("GoodsSpec", "规格");
            dgvGoods.Columns.Add("GoodsUnit", "单位");
            dgvGoods.Columns.Add("Price", "价格");
            dgvGoods.Columns.Add("Stock", "库存");
            // The header row has index -1, so double-clicking a header chooses nothing.
            dgvGoods.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) SelectCurrent(); };
            Controls.Add(dgvGoods);
            // The Fill grid is added before the Top picker. The picker therefore docks first and
            // the grid takes the space that remains.
            Controls.Add(cmbWarehouse);
            // Loading waits for Load, so Filter, SelectHasInventory and Warehouse set after
            // construction are applied.
            Load += (s, e) => LoadData();
        }

        private void SelectWarehouse()
        {
            if (warehouse != null)
                cmbWarehouse.SelectedItem = cmbWarehouse.Items.Cast<MyWarehouse>().FirstOrDefault(w => w.Id == warehouse.Id);
        }

        public void LoadData()
        {
            cmbWarehouse.Items.Clear();
            cmbWarehouse.Items.AddRange(new Store().List<MyWarehouse>(w => w.IsEnabled == 1).ToArray());
            // The first warehouse is the default only when none was set. A set warehouse that is
            // no longer listed makes SelectWarehouse pass null instead.
            if (cmbWarehouse.Items.Count > 0)
                cmbWarehouse.SelectedIndex = 0;
            SelectWarehouse();
            dgvGoods.Rows.Clear();
            foreach (MyGoods goods in MyGoodsList.GetList(Filter ?? new MyGoodsFilter()))
            {
                // A stock of 0 or less is dropped, while a stock of 1 is listed.
                if (SelectHasInventory && goods.Stock <= 0)
                    continue;
                int i = dgvGoods.Rows.Add(goods.GoodsNo, goods.GoodsName, goods.GoodsSpec, goods.GoodsUnit, goods.Price, goods.Stock);
                // SelectCurrent reads the goods back from the row's Tag.
                dgvGoods.Rows[i].Tag = goods;
            }
        }

        private void SelectCurrent()
        {
            // With an empty grid there is no current row, so nothing is raised.
            var goods = dgvGoods.CurrentRow?.Tag as MyGoods;
            if (goods != null && Selected != null)
                Selected(goods, Warehouse, null);
        }

        /// <summary>
        /// The host form's keys: Enter chooses the current row, Up and Down move it.
        /// </summary>
        public void HandKeyDown(KeyEventArgs e)
        {
            // -1 means there is no current row. Down then moves to row 0 if the grid has rows, and
            // Up does nothing.
            int row = dgvGoods.CurrentRow == null ? -1 : dgvGoods.CurrentRow.Index;
            if (e.KeyCode == Keys.Enter)
                SelectCurrent();
            else if (e.KeyCode == Keys.Down && row + 1 < dgvGoods.Rows.Count)
                dgvGoods.CurrentCell = dgvGoods.Rows[row + 1].Cells[0];
            else if (e.KeyCode == Keys.Up && row > 0)
                dgvGoods.CurrentCell = dgvGoods.Rows[row - 1].Cells[0];
            else
                return;
            // Only the three handled keys are marked. Other keys return earlier, so the host still
            // gets them.
            e.Handled = true;
        }
    }
}
