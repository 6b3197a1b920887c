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
        public event SelectedHandle Selected;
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
        private void frmGoodsSearch_Load(object sender, EventArgs e)
        {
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
        }
        private void chkHasInventory_CheckedChanged(object sender, EventArgs e)
        {
        }
        private void cboWarehouse_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        public void LoadData()
        {
        }
        private void Search()
        {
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

            List<Entity.IDandName> selList3 = browser.SelList;
            // Selected ids are joined with commas, so ids 3 and 17 give "3,17". With no selection
            // the cell is never written, and a new DataRow holds DBNull there.
            if (selList3 != null && selList3.Count > 0)
            {
                dataRow[Common.QueryCondition.Selected] = string.Join(",", from q in selList3
                                                                           select q.Id);
            }
            string text2 = browser.ExtFilter;
            // The extra filter follows the same rule: only a non-empty value is written.
            if (!string.IsNullOrEmpty(text2))
            {
                dataRow[Common.QueryCondition.ExtFilter] = text2;
            }
            dataTable.Rows.Add(dataRow);
            AppHelper.Helper.SetParam(browser.Code, dataTable);
        }
        private void SearchByBarcode(string barCode)
        {
        }
        private void txtKeyword_KeyDown(object sender, KeyEventArgs e)
        {
        }
        private void dgvGoods_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }
        private void dgvGoods_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        private void btnConfirm_Click(object sender, EventArgs e)
        {
        }
        public void HideInventoryAmount()
        {
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
        }
        private void BindGoods(Entity.MyGoodsFilter filter, bool selectFirst = false)
        {
        }
        private void LoadGoods(Entity.MyGoodsFilter filter, bool selectFirst = false)
        {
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
        }
        private void dgvGoods_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }
        private void dgvGoods_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
        }
        private void pager_PageChanged(object sender, EventArgs e)
        {
        }
    }
}
