/*
 * A goods search dialog. Its working code closes the dialog on Escape, applies saved column
 * layouts to the goods grid, and packs a text-box browser's state into a one-row parameter table.
 * Callers configure it through the public properties (filter, goods types, warehouse, keyword) and
 * listen on Selected. SelectHasInventory takes its starting value from a global setting in the
 * constructor, so a caller that wants another value must assign it after construction. Filter must
 * be assigned before SetBrowserParam runs, because that method reads Filter.RelationId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataAgent;

namespace Client
{
    public partial class frmGoodsSearch : Form
    {
        /// <summary>
        /// The logger is named after the declaring type, which reflection resolves once when the
        /// class is initialised.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private IContainer components = null;
        private Panel pnlTop;
        private Panel pnlBottom;
        private TextBox txtKeyword;
        private ComboBox cboWarehouse;
        private CheckBox chkHasInventory;
        private Common.WinFormPager pager;
        private Button btnSearch;
        private Button btnConfirm;
        private Button btnCancel;
        private Panel pnlGrid;
        private Common.DataGridViewSummary dgvGoods;
        private DataGridViewTextBoxColumn colId;
        private DataGridViewTextBoxColumn colCode;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colBarCode;
        private DataGridViewTextBoxColumn colSpec;
        private DataGridViewTextBoxColumn colUnit;
        private DataGridViewTextBoxColumn colType;
        private DataGridViewTextBoxColumn colPrice;
        private DataGridViewTextBoxColumn colInventory;
        private DataGridViewTextBoxColumn colWarehouse;
        private DataGridViewTextBoxColumn colRemark;
        public Entity.MyGoodsFilter Filter { get; set; }
        public event frmGoodsList.SelectedHandle Selected;
        public List<Entity.GoodsType> ShowGoodsTypes { get; set; }
        public bool SelectHasInventory { get; set; }
        public Entity.MyWarehouse Warehouse { get; set; }
        public bool WarehouseReadOnly { get; set; }
        public string Keyword { get; set; }
        public frmGoodsSearch()
        {
            InitializeComponent();
            // The global setting is read once, when the dialog is built, so a later change to it
            // does not reach a dialog that already exists.
            SelectHasInventory = Common.Global.NeedInventoryNonZero;
        }
        /// <summary>
        /// The goods the last search found, with their stock in the warehouse chosen.
        /// </summary>
        private List<KeyValuePair<Entity.MyGoods, decimal>> found = new List<KeyValuePair<Entity.MyGoods, decimal>>();

        private void frmGoodsSearch_Load(object sender, EventArgs e)
        {
            LoadData();
        }
        private void frmGoodsSearch_FormClosing(object sender, EventArgs e)
        {
        }
        private void frmGoodsSearch_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Escape closes the dialog, and Handled is set so the key is not processed any
                // further.
                case Keys.Escape:
                    Close();
                    e.Handled = true;
                    break;
            }

        }
        private void btnSearch_Click(object sender, EventArgs e)
        {
            Search();
        }
        private void chkHasInventory_CheckedChanged(object sender, EventArgs e)
        {
            SelectHasInventory = chkHasInventory.Checked;
            Search();
        }
        private void cboWarehouse_SelectedIndexChanged(object sender, EventArgs e)
        {
            Warehouse = cboWarehouse.SelectedItem as Entity.MyWarehouse;
            Search();
        }
        /// <summary>
        /// Fills the warehouses and takes the dialog's settings into its controls, then searches.
        /// </summary>
        public void LoadData()
        {
            var warehouse = Warehouse;
            txtKeyword.Text = Keyword;
            cboWarehouse.Items.Clear();
            cboWarehouse.Items.AddRange(new Store().List<Entity.MyWarehouse>(w => w.IsEnabled == 1).ToArray());
            cboWarehouse.SelectedItem = cboWarehouse.Items.Cast<Entity.MyWarehouse>().FirstOrDefault(w => warehouse == null || w.Id == warehouse.Id);
            cboWarehouse.Enabled = !WarehouseReadOnly;
            chkHasInventory.Checked = SelectHasInventory;
            Search();
        }
        private void Search()
        {
            Keyword = txtKeyword.Text.Trim();
            LoadGoods(Filter ?? new Entity.MyGoodsFilter(), true);
        }
        private void BindColumnConfig(Dictionary<string, Entity.MyDataGridViewColumnConfig> configs = null)
        {
            // With no configs passed in, the saved configs are looked up by the runtime type name.
            // GetType is not virtual, so base.GetType() still returns the derived type, and a
            // subclass looks up configs under its own name.
            if (configs == null)
            {
                configs = Common.Global.GetColumnConfigs(base.GetType().Name);
            }
            Common.CommonHelper.BindDataGridViewConfig(dgvGoods, configs);
        }
        /// <summary>
        /// Builds the query parameters for a text-box browser: a table with keyword, selected-id
        /// and extra-filter string columns and a single row, stored through
        /// AppHelper.Helper.SetParam under the browser's Code. It first copies Filter.RelationId
        /// into browser.Filter, so a null Filter throws here before any table is built.
        /// </summary>
        private void SetBrowserParam(Common.ucTextboxBrowser browser)
        {
            browser.Filter = Filter.RelationId;
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add(Common.QueryCondition.KeyWorld, typeof(string));
            dataTable.Columns.Add(Common.QueryCondition.Selected, typeof(string));
            dataTable.Columns.Add(Common.QueryCondition.ExtFilter, typeof(string));
            DataRow dataRow = dataTable.NewRow();
            string text = browser.BoundText;
            // A null or empty bound text is written to the keyword column as DBNull rather than as
            // the text itself.
            if (string.IsNullOrEmpty(text))
            {
                text = DBNull.Value.ToString();
                dataRow[Common.QueryCondition.KeyWorld] = DBNull.Value;
            }
            else
            {
                dataRow[Common.QueryCondition.KeyWorld] = text;
            }

            List<Entity.IDandName> selList = browser.SelList;
            // Selected ids are joined with commas, so ids 3 and 17 give "3,17". With no selection
            // the cell is never written, and a new DataRow holds DBNull there.
            if (selList != null && selList.Count > 0)
            {
                dataRow[Common.QueryCondition.Selected] = string.Join(",", from q in selList
                                                                           select q.Id);
            }
            string extFilter = browser.ExtFilter;
            // The extra filter follows the same rule: only a non-empty value is written.
            if (!string.IsNullOrEmpty(extFilter))
            {
                dataRow[Common.QueryCondition.ExtFilter] = extFilter;
            }
            dataTable.Rows.Add(dataRow);
            AppHelper.Helper.SetParam(browser.Code, dataTable);
        }
        private void SearchByBarcode(string barCode)
        {
        }
        private void txtKeyword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Search();
                e.Handled = true;
            }
        }
        private void dgvGoods_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }
        private void dgvGoods_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                btnConfirm_Click(sender, e);
            }
        }
        /// <summary>
        /// Hands the goods of the current row and the warehouse to Selected, and closes.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            var goods = dgvGoods.CurrentRow == null ? null : dgvGoods.CurrentRow.Tag as Entity.MyGoods;
            if (goods == null)
            {
                return;
            }
            Selected?.Invoke(goods, Warehouse, null);
            DialogResult = DialogResult.OK;
            Close();
        }
        public void HideInventoryAmount()
        {
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Shows the pager's page of the goods found.
        /// </summary>
        private void BindGoods(Entity.MyGoodsFilter filter, bool selectFirst = false)
        {
            dgvGoods.Rows.Clear();
            foreach (var pair in found.Skip((pager.PageIndex - 1) * pager.PageSize).Take(pager.PageSize))
            {
                var g = pair.Key;
                int i = dgvGoods.Rows.Add(g.Id, g.GoodsNo, g.GoodsName, g.Barcode1, g.GoodsSpec, g.GoodsUnit, Entity.MyGoodsCate.Get(g.Xplx).CateName, g.SalePrice1, pair.Value, Warehouse == null ? "" : Warehouse.Name, g.Remark);
                dgvGoods.Rows[i].Tag = g;
            }
            if (selectFirst && dgvGoods.Rows.Count > 0)
            {
                dgvGoods.CurrentCell = dgvGoods.Rows[0].Cells[1];
            }
        }
        /// <summary>
        /// Finds the goods of the filter whose number, name, pinyin or barcode holds the keyword,
        /// with their stock in the warehouse (their whole stock when none is chosen); only those in
        /// stock when SelectHasInventory. Shows the first page.
        /// </summary>
        private void LoadGoods(Entity.MyGoodsFilter filter, bool selectFirst = false)
        {
            var flows = Warehouse == null ? null : new Store().List<Entity.MyInventoryFlowItem>(i => i.WarehouseId == Warehouse.Id).ToLookup(i => i.GoodsId);
            found = MyGoodsList.GetList(filter)
                .Where(g => string.IsNullOrEmpty(Keyword) || new[] { g.GoodsNo, g.GoodsName, g.GoodsPinyin, g.Barcode1 }.Any(t => t != null && t.Contains(Keyword)))
                .Select(g => new KeyValuePair<Entity.MyGoods, decimal>(g, flows == null ? g.Stock : flows[g.Id].Sum(i => i.Count)))
                .Where(p => !SelectHasInventory || p.Value > 0)
                .ToList();
            pager.Bind(1, found.Count, pager.PageSize, null);
            BindGoods(filter, selectFirst);
        }
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose call, not on the
            // finalizer path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.pnlTop = new Panel();
            this.txtKeyword = new TextBox();
            this.cboWarehouse = new ComboBox();
            this.chkHasInventory = new CheckBox();
            this.btnSearch = new Button();
            this.pnlGrid = new Panel();
            this.dgvGoods = new Common.DataGridViewSummary();
            this.colId = new DataGridViewTextBoxColumn();
            this.colCode = new DataGridViewTextBoxColumn();
            this.colName = new DataGridViewTextBoxColumn();
            this.colBarCode = new DataGridViewTextBoxColumn();
            this.colSpec = new DataGridViewTextBoxColumn();
            this.colUnit = new DataGridViewTextBoxColumn();
            this.colType = new DataGridViewTextBoxColumn();
            this.colPrice = new DataGridViewTextBoxColumn();
            this.colInventory = new DataGridViewTextBoxColumn();
            this.colWarehouse = new DataGridViewTextBoxColumn();
            this.colRemark = new DataGridViewTextBoxColumn();
            this.pnlBottom = new Panel();
            this.pager = new Common.WinFormPager();
            this.btnConfirm = new Button();
            this.btnCancel = new Button();
            this.pnlTop.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            ((ISupportInitialize)this.dgvGoods).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            this.pnlTop.Controls.Add(this.txtKeyword);
            this.pnlTop.Controls.Add(this.cboWarehouse);
            this.pnlTop.Controls.Add(this.chkHasInventory);
            this.pnlTop.Controls.Add(this.btnSearch);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(800, 40);
            this.txtKeyword.Location = new System.Drawing.Point(8, 10);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new System.Drawing.Size(240, 21);
            this.txtKeyword.TabIndex = 0;
            this.txtKeyword.KeyDown += new KeyEventHandler(this.txtKeyword_KeyDown);
            this.cboWarehouse.DisplayMember = "Name";
            this.cboWarehouse.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboWarehouse.Location = new System.Drawing.Point(256, 10);
            this.cboWarehouse.Name = "cboWarehouse";
            this.cboWarehouse.Size = new System.Drawing.Size(150, 20);
            this.cboWarehouse.TabIndex = 1;
            this.cboWarehouse.SelectedIndexChanged += new EventHandler(this.cboWarehouse_SelectedIndexChanged);
            this.chkHasInventory.Location = new System.Drawing.Point(416, 10);
            this.chkHasInventory.Name = "chkHasInventory";
            this.chkHasInventory.Size = new System.Drawing.Size(100, 20);
            this.chkHasInventory.TabIndex = 2;
            this.chkHasInventory.Text = "只显示有库存";
            this.chkHasInventory.CheckedChanged += new EventHandler(this.chkHasInventory_CheckedChanged);
            this.btnSearch.Location = new System.Drawing.Point(524, 8);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 25);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Text = "查询";
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            this.pnlGrid.Controls.Add(this.dgvGoods);
            this.pnlGrid.Dock = DockStyle.Fill;
            this.pnlGrid.Name = "pnlGrid";
            this.dgvGoods.AllowUserToAddRows = false;
            this.dgvGoods.AllowUserToDeleteRows = false;
            this.dgvGoods.Columns.AddRange(new DataGridViewColumn[] {
            this.colId,
            this.colCode,
            this.colName,
            this.colBarCode,
            this.colSpec,
            this.colUnit,
            this.colType,
            this.colPrice,
            this.colInventory,
            this.colWarehouse,
            this.colRemark});
            this.dgvGoods.Dock = DockStyle.Fill;
            this.dgvGoods.MultiSelect = false;
            this.dgvGoods.Name = "dgvGoods";
            this.dgvGoods.ReadOnly = true;
            this.dgvGoods.RowHeadersVisible = false;
            this.dgvGoods.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvGoods.TabIndex = 4;
            this.dgvGoods.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvGoods_CellDoubleClick);
            this.colId.HeaderText = "编号";
            this.colId.Name = "colId";
            this.colId.Visible = false;
            this.colCode.HeaderText = "货号";
            this.colCode.Name = "colCode";
            this.colName.HeaderText = "名称";
            this.colName.Name = "colName";
            this.colBarCode.HeaderText = "条码";
            this.colBarCode.Name = "colBarCode";
            this.colSpec.HeaderText = "规格";
            this.colSpec.Name = "colSpec";
            this.colUnit.HeaderText = "单位";
            this.colUnit.Name = "colUnit";
            this.colType.HeaderText = "分类";
            this.colType.Name = "colType";
            this.colPrice.HeaderText = "售价";
            this.colPrice.Name = "colPrice";
            this.colInventory.HeaderText = "库存";
            this.colInventory.Name = "colInventory";
            this.colWarehouse.HeaderText = "仓库";
            this.colWarehouse.Name = "colWarehouse";
            this.colRemark.HeaderText = "备注";
            this.colRemark.Name = "colRemark";
            this.pnlBottom.Controls.Add(this.pager);
            this.pnlBottom.Controls.Add(this.btnConfirm);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(800, 40);
            this.pager.Location = new System.Drawing.Point(8, 5);
            this.pager.Name = "pager";
            this.pager.Size = new System.Drawing.Size(400, 30);
            this.pager.PageChanged += new EventHandler(this.pager_PageChanged);
            this.btnConfirm.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnConfirm.Location = new System.Drawing.Point(632, 8);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(75, 25);
            this.btnConfirm.TabIndex = 5;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.Click += new EventHandler(this.btnConfirm_Click);
            this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCancel.Location = new System.Drawing.Point(713, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.pnlGrid);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTop);
            this.KeyPreview = true;
            this.Name = "frmGoodsSearch";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "货品查询";
            this.Load += new EventHandler(this.frmGoodsSearch_Load);
            this.KeyDown += new KeyEventHandler(this.frmGoodsSearch_KeyDown);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlGrid.ResumeLayout(false);
            ((ISupportInitialize)this.dgvGoods).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        private void dgvGoods_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }
        private void dgvGoods_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
        }
        private void pager_PageChanged(object sender, EventArgs e)
        {
            BindGoods(Filter);
        }
    }
}
