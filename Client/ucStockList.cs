/*
 * Shows stock documents in a grid and fetches every matching record on a background worker, then
 * hands the result back to the UI thread through Invoke. LoadData builds a filter from the
 * record-status panel and runs the first bind. After that, the panel's Ok event, the toolbar
 * buttons and the row menu actions all reuse or rebuild the shared Filter and call bind again. The
 * Filter reference also works as a staleness token: a background load only renders if the filter
 * it started with is still the current one. Anti-audit and discard change a document's status
 * through BSStock, then rebind with the document's ID so that row is selected again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Entity;
using Common;
using DataAgent;
using System.Reflection;
using System.Diagnostics;
using Newtonsoft.Json;
using log4net;
using log4net.Repository.Hierarchy;

namespace Client {
    /// <summary>
    /// 出库单列表
    /// </summary>
    public class ucStockList :UserControl {

        /// <summary>
        /// Logger keyed to the declaring type and shared by all instances.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #region Controls

        private System.ComponentModel.IContainer components = null;
        private ToolStripButton btnAll;
        private ToolStripButton btnRecordStatus;
        private ToolStripComboBox toolStripComboBox1;
        private ToolStripLabel toolStripLabel1;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private DataGridViewSummary dgv;
        private Label lblTitle;
        private ToolStrip toolStrip1;
        private ToolStripLabel toolStripLabel2;
        private ToolStripButton btnCancelSearch;
        private ToolStripButton btnReload;
        private SplitContainer splitContainer1;
        private DataGridViewSummary dgvStockDetail;
        private WinFormPager pager;
        private ToolStrip toolStrip2;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton btnPrint;
        private ImageList imageList1;
        private ucRecordStatus recordStatus;
        private ToolStripDropDownButton btnExport;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripSeparator toolStripSeparator2;
        private ContextMenuStrip cmsRow;
        private ToolStripMenuItem miAntiAudit;
        private ToolStripMenuItem miDiscard;
        private ToolStripMenuItem miReject;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripMenuItem toolStripMenuItem8;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column11;
        private DataGridViewTextBoxColumn Column12;
        private DataGridViewTextBoxColumn Column13;
        private DataGridViewTextBoxColumn Column14;
        private DataGridViewTextBoxColumn detailColumn1;
        private DataGridViewTextBoxColumn detailColumn2;
        private DataGridViewTextBoxColumn detailColumn3;
        private DataGridViewTextBoxColumn detailColumn4;
        private DataGridViewTextBoxColumn detailColumn5;
        private DataGridViewTextBoxColumn detailColumn6;
        private DataGridViewTextBoxColumn detailColumn7;
        private DataGridViewTextBoxColumn detailColumn8;
        private DataGridViewTextBoxColumn detailColumn9;
        private ToolStripButton btnRefresh;
        private ToolStripMenuItem miReverseDetail;

        #endregion

        #region Props

        /// <summary>
        /// 筛选模型
        /// </summary>
        public MyStockFilter Filter { get; set; }

        /// <summary>
        /// 是否只读
        /// </summary>
        public bool IsReadOnly { get; set; } = true;

        #endregion

        #region Interface

        /// <summary>
        /// 构造
        /// </summary>
        public ucStockList() {

            InitializeComponent();

            #region event

            // Subscribed after InitializeComponent, because recordStatus only exists once the
            // designer code has created it.
            this.recordStatus.Ok += ucFilter_Ok;

            #endregion
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        public void LoadData() {

            // Filter is assigned first because the bind triggered below passes it and later
            // compares against it by reference.
            this.Filter = this.filterBind();

            this.dgv.AutoGenerateColumns = false;

            // Reuses the status toggle handler to run the first load, so btnRecordStatus.Checked
            // is also flipped here.
            this.btnRecordStatus_Click(this.btnRecordStatus, null);
        }


        #endregion

        #region Evt

        /// <summary>
        /// A new filter object replaces the old one, so any load still running for the old filter
        /// will not render its result.
        /// </summary>
        private void ucFilter_Ok(object sender, EventArgs e) {

            this.Filter = this.filterBind();
            this.bind(this.Filter);
        }


        /// <summary>
        /// Only a left double-click on a row bound to a MyStock opens its detail window, which is
        /// built from the row's ID, so that ID must have a value.
        /// </summary>
        private void dgv_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e) {

            if (e.Button == MouseButtons.Left) {

                if (this.dgv.CurrentRow == null) return;

                var item = this.dgv.CurrentRow.DataBoundItem as MyStock;
                if (item == null) return;

                var select = new Select_Stock(item.Id);
                select.Show();
            }
        }

        /// <summary>
        /// The selected document's lines fill the lower grid.
        /// </summary>
        private void dgv_SelectionChanged(object sender, EventArgs e) {

            var item = this.dgv.CurrentRow == null ? null : this.dgv.CurrentRow.DataBoundItem as MyStock;
            if (item != null) this.loadDetail(new MyStockDetailFilter { Stock = item });
        }

        /// <summary>
        /// 绑定筛选实体
        /// </summary>
        private MyStockFilter filterBind() {

            // Each call returns a fresh instance, which is what lets the reference comparison in
            // bind notice that the filter changed.
            MyStockFilter filter = new MyStockFilter();

            recordStatus.Setter(filter);
            
            // In read-only mode the query is limited to the user and warehouse IDs held in Basic.
            if (IsReadOnly) {

                filter.UserIds = Basic.UserIds;
                filter.WarehouseIds = Basic.WarehouseIds;
            }

            return filter;
        }

        /// <summary>
        /// Only right-clicks are handled here; the clicked row's MyStock, or null if the row is
        /// bound to something else, is parked in the Tag of the print and refresh buttons.
        /// </summary>
        private void dgv_CellClick(object sender, DataGridViewCellEventArgs e) {

            if (this.dgv.CurrentRow == null) return;

            if (Control.MouseButtons != System.Windows.Forms.MouseButtons.Right) return;

            var row = this.dgv.CurrentRow.DataBoundItem as MyStock;

            this.btnPrint.Tag = row;
            this.btnRefresh.Tag = row;
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void bind(MyStockFilter filter, ulong selectId = 0, int pageIndex = 1) {

            // The loading overlay is shown before the worker starts and is hidden at the end
            // whether or not the result was rendered.
            var ucLoading = Common.ucLoading.Show();

            AgHelper.TrySingleThread(() => {

                // Skips the whole query if Filter was replaced between this call and the worker
                // starting.
                if (filter == this.Filter) {

                    var st = new Stopwatch();
                    st.Start();

                    var count = new BSStock().Count(filter);

                    #region cache

                    log.Info("QyUuWqQowclTUI0mCHBX");
                    var list = new List<MyStock>();

                    // Requests pages until count items are collected or a page comes back empty.
                    // For example, with count 45 and page_size 20, currentIdx goes 0, 20, 40, so
                    // pages 1, 2 and 3 are requested, and the loop stops at 45. The empty-page
                    // check ends the loop if the store returns fewer rows than counted.
                    var totalCount = count;
                    var currentIdx = 0;
                    while (currentIdx < totalCount) {

                        var one = new BSStock().GetList(filter, currentIdx / AgHelper.page_size + 1, AgHelper.page_size);
                        if (one.Count == 0) break;

                        list.AddRange(one);
                        currentIdx += one.Count;
                    }
                    #endregion

                    st.Stop();

                    // Checked again because the filter may have been replaced while the pages were
                    // loading.
                    if (filter == this.Filter) {

                        this.Invoke(new Action(() => {

                            this.pager.RecordCount = count;
                            this.pager.PageIndex = pageIndex;
                            // A PageSize of 0 means the pager has not been set up yet, so
                            // AgHelper.page_size is used.
                            this.pager.PageSize = pager.PageSize == 0 ? AgHelper.page_size : pager.PageSize;

                            /** 数据整体渲染，禁止逐行更新 */
                            this.dgv.SuspendLayout();

                            this.dgv.DataSource = list;

                            /** 区域失效 */
                            this.dgv.ResumeLayout();
                        }));

                        // A selectId of 0 means nothing is reselected; otherwise the row with that
                        // ID is selected if it is still in the result.
                        if (selectId > 0) {

                            var current = list.FirstOrDefault(m => m.Id == selectId);
                            if (current != null) this.selectRow(current);
                        }
                    }
                }

                // Reached whether or not the filter went stale, so the overlay is hidden in both
                // cases, unless the control has been disposed meanwhile.
                if (!this.IsDisposed) this.Invoke(new Action(() => {

                    if (ucLoading != null) ucLoading.Display(false);
                }));
            });
        }

        /// <summary>
        /// 选中行
        /// </summary>
        private void selectRow(MyStock item) {

            // Marshalled to the UI thread because bind calls it from its worker; only the first
            // row with a matching ID is selected.
            this.Invoke(new Action(() => {

                foreach (DataGridViewRow row in this.dgv.Rows) {

                    var m = row.DataBoundItem as MyStock;
                    if (m == null || m.Id != item.Id) continue;

                    row.Selected = true;
                    break;
                }
            }));
        }

        /// <summary>
        /// 请求货品库存变化列表
        /// </summary>
        private void loadDetail(MyStockDetailFilter filter) {

            // Uses the same paging loop as bind, but it writes the page number and size into the
            // caller's filter, which is left holding the last page requested. There is no
            // staleness check, so whichever call finishes last fills dgvStockDetail.
            var ucLoading = Common.ucLoading.Show();

            AgHelper.TrySingleThread(() => {

                var st = new Stopwatch();
                st.Start();

                List<MyStockDetail> list = null;

                #region cache

                var count = new BSStockDetail().GetCount(filter);

                list = new List<MyStockDetail>();
                var totalCount = count;
                var currentIdx = 0;
                while (currentIdx < totalCount) {

                    // The page number is derived from the items received so far, e.g. 40 received
                    // with page_size 20 gives page 3.
                    filter.PageIndex = currentIdx / AgHelper.page_size + 1;
                    filter.PageSize = AgHelper.page_size;

                    var one = new BSStockDetail().GetList(filter);
                    if (one.Count == 0) break;

                    list.AddRange(one);
                    currentIdx += one.Count;
                }

                #endregion

                st.Stop();

                this.Invoke(new Action(() => {

                    /** 数据整体渲染，禁止逐行更新 */
                    this.dgvStockDetail.SuspendLayout();

                    this.dgvStockDetail.DataSource = list;

                    /** 区域失效 */
                    this.dgvStockDetail.ResumeLayout();
                }));

                this.Invoke(new Action(() => {

                    if (ucLoading != null) ucLoading.Display(false);
                }));
            });
        }


        #endregion

        #region 操作

        /// <summary>
        /// 反审
        /// </summary>
        private void btnAntiAudit_Click(object sender, EventArgs e) {

            // Acts on the current row, returning quietly when there is none or it is not a MyStock.
            // The status becomes Reverse, then the list reloads and the same document is selected again.
            var row = this.dgv.CurrentRow;
            if (row == null) return;
            var entity = row.DataBoundItem as MyStock;
            if (entity == null) return;

            var svc = new BSStock();
            svc.ChangeStatus(entity.Id, RecordStatus.Reverse);

            this.bind(this.Filter, entity.Id);
        }

        /// <summary>
        /// 冲红
        /// </summary>
        private void btnReject_Click(object sender, EventArgs e) {

            // Reloads the list with the current filter and reselects the current document by ID.
            var row = this.dgv.CurrentRow;
            if (row == null) return;
            var entity = row.DataBoundItem as MyStock;
            if (entity == null) return;

            this.bind(this.Filter, entity.Id);
        }

        /// <summary>
        /// 作废
        /// </summary>
        private void btnDiscard_Click(object sender, EventArgs e) {
            
            // Sets the status to Discard, then reloads and reselects the document by ID.
            var row = this.dgv.CurrentRow;
            if (row == null) return;
            var entity = row.DataBoundItem as MyStock;
            if (entity == null) return;

            var svc = new BSStock();
            svc.ChangeStatus(entity.Id, RecordStatus.Discard);

            this.bind(this.Filter, entity.Id);
        }

        public static void Print(MyStock sales) {

            // Prints the document on the default printer, laid out as its preview shows it.
            using (var preview = new frmPrintStockPreview(sales)) {
                preview.Print();
            }
        }

        #endregion

        #region  事件

        private void btnAll_Click(object sender, EventArgs e) {

            // Flips the button state and reloads with the existing Filter; the filter is not
            // rebuilt from the status panel here.
            this.btnAll.Checked = !this.btnAll.Checked;
            this.bind(this.Filter);
        }

        private void btnRecordStatus_Click(object sender, EventArgs e) {

            // The IsDisposed check stops both the toggle and the load once the control has been
            // disposed.
            if (!this.IsDisposed) {
                this.btnRecordStatus.Checked = !this.btnRecordStatus.Checked;
                this.bind(this.Filter);
            }
        }

        private void btnCancelSearch_Click(object sender, EventArgs e) {

            // Reloads with the unchanged Filter.
            this.bind(this.Filter);
        }

        private void btnReload_Click(object sender, EventArgs e) {
            this.bind(this.Filter);
        }

        #endregion

        #region 表格打印控制

        private void btnExport_Click(object sender, EventArgs e) {

            #region 父容器

            var gridView = this.dgv;
            var menu = gridView.ContextMenuStrip;
            var toolStrip = menu.Tag as ToolStrip;
            if (toolStrip != null) toolStrip.Focus();

            #endregion
        }

        #endregion

        private void miReverseDetail_Click(object sender, EventArgs e) {

            // Returns quietly when there is no current row or it is not a MyStock. Unlike the
            // other row actions, this one does not reload the list afterwards.
            if (this.dgv.CurrentRow == null) return;

            var s = this.dgv.CurrentRow.DataBoundItem as MyStock;
            if (s == null) return;


            var svc = new BSStock();
            svc.ReverseDetail(s.Id);
        }


        protected override void Dispose(bool disposing) {

            // Clearing Filter makes a bind still in progress see a different filter, so it skips
            // rendering into the disposed grid.
            this.Filter = null;

            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the filter toolbar and status panel at the top. Below them a horizontal split
        /// holds the document grid and pager above, and the detail toolbar, title and detail grid
        /// below. The row context menu is attached to dgv, and its items route to the action
        /// handlers.
        /// </summary>
        private void InitializeComponent() {

            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new ToolStrip();
            this.toolStripLabel1 = new ToolStripLabel();
            this.toolStripComboBox1 = new ToolStripComboBox();
            this.btnAll = new ToolStripButton();
            this.btnRecordStatus = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripLabel2 = new ToolStripLabel();
            this.btnCancelSearch = new ToolStripButton();
            this.btnReload = new ToolStripButton();
            this.toolStripDropDownButton1 = new ToolStripDropDownButton();
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripMenuItem();
            this.btnExport = new ToolStripDropDownButton();
            this.toolStripMenuItem3 = new ToolStripMenuItem();
            this.toolStripMenuItem4 = new ToolStripMenuItem();
            this.recordStatus = new ucRecordStatus();
            this.splitContainer1 = new SplitContainer();
            this.dgv = new DataGridViewSummary();
            this.pager = new WinFormPager();
            this.lblTitle = new Label();
            this.toolStrip2 = new ToolStrip();
            this.btnPrint = new ToolStripButton();
            this.btnRefresh = new ToolStripButton();
            this.dgvStockDetail = new DataGridViewSummary();
            this.imageList1 = new ImageList(this.components);
            this.cmsRow = new ContextMenuStrip(this.components);
            this.miAntiAudit = new ToolStripMenuItem();
            this.miDiscard = new ToolStripMenuItem();
            this.miReject = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStripMenuItem5 = new ToolStripMenuItem();
            this.toolStripMenuItem6 = new ToolStripMenuItem();
            this.toolStripMenuItem7 = new ToolStripMenuItem();
            this.toolStripMenuItem8 = new ToolStripMenuItem();
            this.miReverseDetail = new ToolStripMenuItem();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.Column7 = new DataGridViewTextBoxColumn();
            this.Column8 = new DataGridViewTextBoxColumn();
            this.Column9 = new DataGridViewTextBoxColumn();
            this.Column10 = new DataGridViewTextBoxColumn();
            this.Column11 = new DataGridViewTextBoxColumn();
            this.Column12 = new DataGridViewTextBoxColumn();
            this.Column13 = new DataGridViewTextBoxColumn();
            this.Column14 = new DataGridViewTextBoxColumn();
            this.detailColumn1 = new DataGridViewTextBoxColumn();
            this.detailColumn2 = new DataGridViewTextBoxColumn();
            this.detailColumn3 = new DataGridViewTextBoxColumn();
            this.detailColumn4 = new DataGridViewTextBoxColumn();
            this.detailColumn5 = new DataGridViewTextBoxColumn();
            this.detailColumn6 = new DataGridViewTextBoxColumn();
            this.detailColumn7 = new DataGridViewTextBoxColumn();
            this.detailColumn8 = new DataGridViewTextBoxColumn();
            this.detailColumn9 = new DataGridViewTextBoxColumn();

            this.toolStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.cmsRow.SuspendLayout();
            this.SuspendLayout();

            // toolStrip1
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.toolStripLabel1,
                this.toolStripComboBox1,
                this.btnAll,
                this.btnRecordStatus,
                this.toolStripSeparator1,
                this.toolStripLabel2,
                this.btnCancelSearch,
                this.btnReload,
                this.toolStripDropDownButton1,
                this.btnExport});
            this.toolStrip1.Dock = DockStyle.Top;
            this.toolStrip1.Name = "toolStrip1";

            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripComboBox1.Name = "toolStripComboBox1";

            this.btnAll.Name = "btnAll";
            this.btnAll.Text = "全部";
            this.btnAll.Click += new EventHandler(this.btnAll_Click);

            this.btnRecordStatus.Name = "btnRecordStatus";
            this.btnRecordStatus.Text = "状态";
            this.btnRecordStatus.Click += new EventHandler(this.btnRecordStatus_Click);

            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripLabel2.Name = "toolStripLabel2";

            this.btnCancelSearch.Name = "btnCancelSearch";
            this.btnCancelSearch.Text = "取消筛选";
            this.btnCancelSearch.Click += new EventHandler(this.btnCancelSearch_Click);

            this.btnReload.Name = "btnReload";
            this.btnReload.Text = "刷新";
            this.btnReload.Click += new EventHandler(this.btnReload_Click);

            this.toolStripDropDownButton1.DropDownItems.AddRange(new ToolStripItem[] {
                this.toolStripMenuItem1,
                this.toolStripMenuItem2});
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";

            this.btnExport.DropDownItems.AddRange(new ToolStripItem[] {
                this.toolStripMenuItem3,
                this.toolStripMenuItem4});
            this.btnExport.Name = "btnExport";
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";

            // recordStatus
            this.recordStatus.Dock = DockStyle.Top;
            this.recordStatus.Name = "recordStatus";

            // splitContainer1
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.dgv);
            this.splitContainer1.Panel1.Controls.Add(this.pager);
            this.splitContainer1.Panel2.Controls.Add(this.dgvStockDetail);
            this.splitContainer1.Panel2.Controls.Add(this.toolStrip2);
            this.splitContainer1.Panel2.Controls.Add(this.lblTitle);

            // dgv
            this.dgv.AutoGenerateColumns = false;
            this.dgv.Columns.AddRange(new DataGridViewColumn[] {
                this.Column1,
                this.Column2,
                this.Column3,
                this.Column4,
                this.Column5,
                this.Column6,
                this.Column7,
                this.Column8,
                this.Column9,
                this.Column10,
                this.Column11,
                this.Column12,
                this.Column13,
                this.Column14});
            this.dgv.ContextMenuStrip = this.cmsRow;
            this.dgv.Dock = DockStyle.Fill;
            this.dgv.Name = "dgv";
            this.dgv.CellClick += new DataGridViewCellEventHandler(this.dgv_CellClick);
            this.dgv.SelectionChanged += new EventHandler(this.dgv_SelectionChanged);
            this.dgv.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dgv_CellMouseDoubleClick);

            this.Column1.Name = "Column1";
            this.Column1.DataPropertyName = "Code";
            this.Column1.HeaderText = "单号";
            this.Column2.Name = "Column2";
            this.Column2.DataPropertyName = "CreateTime";
            this.Column2.HeaderText = "日期";
            this.Column3.Name = "Column3";
            this.Column3.DataPropertyName = "Status";
            this.Column3.HeaderText = "状态";
            this.Column4.Name = "Column4";
            this.Column4.DataPropertyName = "Amount";
            this.Column4.HeaderText = "金额";
            this.Column5.Name = "Column5";
            this.Column5.DataPropertyName = "Remark";
            this.Column5.HeaderText = "备注";
            this.Column6.Name = "Column6";
            this.Column7.Name = "Column7";
            this.Column8.Name = "Column8";
            this.Column9.Name = "Column9";
            this.Column10.Name = "Column10";
            this.Column11.Name = "Column11";
            this.Column12.Name = "Column12";
            this.Column13.Name = "Column13";
            this.Column14.Name = "Column14";

            // pager
            this.pager.Dock = DockStyle.Bottom;
            this.pager.Name = "pager";

            // lblTitle
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Name = "lblTitle";

            // toolStrip2
            this.toolStrip2.Items.AddRange(new ToolStripItem[] {
                this.btnPrint,
                this.btnRefresh});
            this.toolStrip2.Dock = DockStyle.Top;
            this.toolStrip2.ImageList = this.imageList1;
            this.toolStrip2.Name = "toolStrip2";
            this.btnPrint.Name = "btnPrint";
            this.btnRefresh.Name = "btnRefresh";

            // dgvStockDetail
            this.dgvStockDetail.AutoGenerateColumns = false;
            this.dgvStockDetail.Columns.AddRange(new DataGridViewColumn[] {
                this.detailColumn1,
                this.detailColumn2,
                this.detailColumn3,
                this.detailColumn4,
                this.detailColumn5,
                this.detailColumn6,
                this.detailColumn7,
                this.detailColumn8,
                this.detailColumn9});
            this.dgvStockDetail.Dock = DockStyle.Fill;
            this.dgvStockDetail.Name = "dgvStockDetail";

            this.detailColumn1.Name = "detailColumn1";
            this.detailColumn2.Name = "detailColumn2";
            this.detailColumn3.Name = "detailColumn3";
            this.detailColumn4.Name = "detailColumn4";
            this.detailColumn5.Name = "detailColumn5";
            this.detailColumn6.Name = "detailColumn6";
            this.detailColumn7.Name = "detailColumn7";
            this.detailColumn8.Name = "detailColumn8";
            this.detailColumn9.Name = "detailColumn9";
            // The lines of the selected document.
            this.dgvStockDetail.ShowPropertyPaths();
            ControlExtensions.PathColumn(this.detailColumn1, "detailColumn1", "商品", "Goods.GoodsName");
            ControlExtensions.PathColumn(this.detailColumn2, "detailColumn2", "单位", "Unit");
            ControlExtensions.PathColumn(this.detailColumn3, "detailColumn3", "数量", "Count");
            ControlExtensions.PathColumn(this.detailColumn4, "detailColumn4", "单价", "UnitPrice");
            ControlExtensions.PathColumn(this.detailColumn5, "detailColumn5", "金额", "Amount");
            ControlExtensions.PathColumn(this.detailColumn6, "detailColumn6", "备注", "Remark");

            // imageList1
            this.imageList1.ColorDepth = ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new Size(16, 16);
            this.imageList1.TransparentColor = Color.Transparent;

            // cmsRow
            this.cmsRow.Items.AddRange(new ToolStripItem[] {
                this.miAntiAudit,
                this.miDiscard,
                this.miReject,
                this.toolStripSeparator2,
                this.toolStripMenuItem5,
                this.toolStripMenuItem6,
                this.toolStripMenuItem7,
                this.toolStripMenuItem8,
                this.miReverseDetail});
            this.cmsRow.Name = "cmsRow";

            this.miAntiAudit.Name = "miAntiAudit";
            this.miAntiAudit.Text = "反审";
            this.miAntiAudit.Click += new EventHandler(this.btnAntiAudit_Click);

            this.miDiscard.Name = "miDiscard";
            this.miDiscard.Text = "作废";
            this.miDiscard.Click += new EventHandler(this.btnDiscard_Click);

            this.miReject.Name = "miReject";
            this.miReject.Text = "冲红";
            this.miReject.Click += new EventHandler(this.btnReject_Click);

            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";

            this.miReverseDetail.Name = "miReverseDetail";
            this.miReverseDetail.Text = "反冲明细";
            this.miReverseDetail.Click += new EventHandler(this.miReverseDetail_Click);

            // ucStockList
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.recordStatus);
            this.Controls.Add(this.toolStrip1);
            this.Name = "ucStockList";

            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.cmsRow.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
