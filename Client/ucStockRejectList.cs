/*
 * Shows a paged list of return orders in dgvReject, with the lines of one order in dgvDetail, and
 * hands off to a stock in/out view. A query button click runs Query_Click, which reads the Filter
 * property through GetFilter and passes it to LoadRejectList. The pager's buttons reload the list
 * through the same method with the pager's page index. Both grid loaders show an overlay, fetch on
 * a thread-pool task, and bind the result back on the UI thread. The overlay closes on success and
 * on failure. Callers must set Filter before any query runs; ShowStockInOut needs the control to
 * have a Parent.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Common;
using System.Threading.Tasks;
using log4net;
using Entity;
using Newtonsoft.Json;
using DataAgent;
using System.Drawing;

namespace Client
{
    /// <summary>
    /// Pages of return orders come from the caller's MyStockRejectFilter, and the lines of one
    /// chosen order come from a new MyStockRejectDetailFilter built from the selected row's "Id"
    /// cell. Both paths run the same sequence: show an overlay, query on a pool thread, then use
    /// Invoke to bind the grid, recalculate its summary and close the overlay. The Filter object,
    /// the pager's PageIndex, PageSize and AutoRecordCount, and IsReadOnly are the shared state
    /// these paths read. Reloads after a status change or a LoadData call go through
    /// btnReject.PerformClick, so every reload uses the current Filter and starts again from page
    /// 1.
    /// </summary>
    public class ucStockRejectList : UserControl
    {
        /// <summary>
        /// One static logger is shared by every instance. It records load failures with their
        /// exceptions, and the detail fetch time at debug level.
        /// </summary>
        private static ILog log = LogManager.GetLogger(typeof(ucStockRejectList));
        /// <summary>
        /// Owns imageList and contextMenu, which InitializeComponent creates with this container,
        /// so Dispose releases both through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripLabel lblQuery;
        private System.Windows.Forms.ToolStripComboBox cboQuery;
        private System.Windows.Forms.ToolStripLabel lblPickRecord;
        private System.Windows.Forms.ToolStripDropDownButton btnBarcodePrint;
        private System.Windows.Forms.ToolStripMenuItem mnuQrCode;
        private System.Windows.Forms.ToolStripMenuItem mnuQueryDetail;
        private System.Windows.Forms.ToolStripButton btnReject;
        /// <summary>
        /// Docked at the bottom of the lower split panel beneath dgvReject. Only
        /// LoadRejectDetailList fills it, and LoadData and LoadRejectDetailList both set its
        /// DataSource to null.
        /// </summary>
        private Common.DataGridViewSummary dgvDetail;
        private System.Windows.Forms.ToolStripButton btnRejectDetail;
        private System.Windows.Forms.Label lblSource;
        private System.Windows.Forms.ToolStrip toolStripFilter;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ToolStripButton btnMessageBoard;
        /// <summary>
        /// LoadRejectList, QueryDetail_Click and UpdateRecordStatus all look up a column named "Id"
        /// in this grid. The cell collection's name indexer throws an ArgumentException if no
        /// column has that name.
        /// </summary>
        private Common.DataGridViewSummary dgvReject;
        private System.Windows.Forms.SplitContainer splitContainer;
        /// <summary>
        /// The designer sets PageIndex 1, PageSize 100 and AutoRecordCount false, so by default
        /// LoadRejectList computes the row offset itself rather than leaving it to the filter.
        /// </summary>
        private Common.WinFormPager pager;
        private System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.ToolStripButton btnDetailRecord;
        private System.Windows.Forms.ToolStripButton btnExportExcel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private ucRecordStatus recordStatus;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem mnuBarcode;
        private System.Windows.Forms.ToolStripMenuItem ctxQueryInOut;
        private System.Windows.Forms.ToolStripMenuItem ctxQueryDetail;
        private System.Windows.Forms.ToolStripMenuItem ctxCopy;
        private System.Windows.Forms.ToolStripMenuItem ctxPaste;
        private System.Windows.Forms.ToolStripMenuItem mnuCopy;
        private System.Windows.Forms.ToolStripMenuItem ctxQueryStock;
        private System.Windows.Forms.ToolStripButton btnTransferRecord;
        private System.Windows.Forms.ToolStripMenuItem ctxSortByColumn;
        /// <summary>
        /// InitializeComponent creates all of these columns hidden. The two columns ending in 2
        /// bind the same DataPropertyName as colSourceOrderNumber and colSourceDetailSeq.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colDetailID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProductID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUnitPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDiscountAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotalAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTaxTypeId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTaxRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTaxAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBarCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSourceType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSourceOrderNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSourceDetailSeq;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStockQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProductName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBatchNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBatchVersion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMemo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSourceOrderDetailId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProcessNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSourceOrderNumber2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSourceDetailSeq2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTargetStorageName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOriginStorageName;

        /// <summary>
        /// This is the query object for the order list. GetFilter hands out this same instance, so
        /// a null here makes GetPageDataList throw inside the background try block, and the error
        /// is logged and shown in a message box.
        /// </summary>
        public MyStockRejectFilter Filter { get; set; }
        /// <summary>
        /// True unless the caller clears it. QueryDetail_Click copies the value into the detail
        /// filter, and mnuBarcode_Click checks it before copying.
        /// </summary>
        public bool IsReadOnly { get; set; } = true;
        /// <summary>
        /// Filter stays null after construction. The caller has to assign it before LoadData or any
        /// query button runs.
        /// </summary>
        public ucStockRejectList()
        {
            InitializeComponent();
        }

        private void ucStockRejectList_Load(object sender, EventArgs e)
        {
            // Lets queued window messages, such as the first paint, be handled before the load
            // event returns.
            Application.DoEvents();
        }

        /// <summary>
        /// Clears the detail grid first so lines from an earlier order are not left beside the new
        /// list. PerformClick then runs Query_Click, which is wired to btnReject, and that loads
        /// page 1 with no row reselected.
        /// </summary>
        public void LoadData()
        {
            this.dgvDetail.DataSource = null;
            this.btnReject.PerformClick();
        }

        /// <summary>
        /// Uses the pager's current PageIndex and passes 0 as selectId, so no row is selected after
        /// the page changes.
        /// </summary>
        private void pager_ButtonClick(object sender, EventArgs e)
        {
            LoadRejectList(GetFilter(), 0, this.pager.PageIndex);
        }

        private void dgvReject_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        public void HideInventoryAmount()
        {
        }

        /// <summary>
        /// Returns the Filter instance itself rather than a copy. Any change made through the
        /// result also changes Filter.
        /// </summary>
        private MyStockRejectFilter GetFilter()
        {
            return this.Filter;
        }

        /// <summary>
        /// Marshals itself to the UI thread, puts up the overlay, and fetches one page off the UI
        /// thread. It then sets the record count, binds the rows and recalculates the summary. A
        /// non-zero selectId reselects the row whose RejectId matches it.
        /// </summary>
        private void LoadRejectList(MyStockRejectFilter filter, ulong selectId = 0, int pageIndex = 1)
        {
            // Called from a worker thread, the method re-enters itself on the UI thread with the
            // same arguments and returns. Without this, creating the overlay would touch controls
            // from the wrong thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate { LoadRejectList(filter, selectId, pageIndex); }));
                return;
            }
            // The overlay is created before the task starts, and both the success and the failure
            // delegates capture it, so either path closes this same instance.
            var ucLoading = Common.ucLoading.ShowLoading(MESGroup.GetText("查詢中"), this.dgvReject);
            // The overlay sits at x 0, at the height of btnBarcodePrint's bottom edge.
            ucLoading.Location = new Point(0, this.btnBarcodePrint.Bounds.Bottom);
            // Keeps the overlay above dgvReject and the docked pager, which share the same panel.
            ucLoading.BringToFront();
            // The fetch runs on the thread pool so the UI stays responsive. Every exception is
            // caught inside the task, so none is left unobserved.
            Task.Factory.StartNew(delegate
            {
                try
                {
                    // Both branches below assign list and count, and the success delegate reads
                    // both of them on the UI thread.
                    List<MyStockReject> list;
                    int count;
                    // With AutoRecordCount on, the filter chooses the rows itself. Otherwise the
                    // row offset and page size are passed in explicitly.
                    if (this.pager.AutoRecordCount)
                    {
                        // The out count is the value later passed to pager.SetRecordCount.
                        list = filter.GetPageDataList(out count);
                    }
                    else
                    {
                        // For example, pageIndex 3 with PageSize 100 gives startIdx 200, and
                        // pageIndex 1 gives 0. A pageIndex of 0 or less also gives 0, because the
                        // guard stops a negative offset.
                        int startIdx = (pageIndex - 1) < 0 ? 0 : (pageIndex - 1) * this.pager.PageSize;
                        list = filter.GetPageDataList(out count, startIdx, this.pager.PageSize);
                    }

                    // The pager and grid are UI controls, so their updates go back through Invoke.
                    this.Invoke(new MethodInvoker(delegate
                    {
                        // IsSummaryCalc stays true only while the data is bound and Summary runs,
                        // then it is reset. The record count is set before binding so the pager
                        // reflects the new total.
                        this.dgvReject.IsSummaryCalc = true;
                        this.pager.SetRecordCount(count);
                        this.dgvReject.DataSource = list;
                        this.dgvReject.Summary();
                        this.dgvReject.IsSummaryCalc = false;
                        // A selectId of 0 keeps the grid's default selection. Otherwise each row's
                        // Selected flag is set to whether its RejectId matches, which clears every
                        // other row. The order's id is the "Id" column of dgvReject.
                        if (selectId > 0)
                        {
                            foreach (DataGridViewRow row in this.dgvReject.Rows)
                            {
                                // ToSafeInt64 gives a long, and the cast to ulong lets it be
                                // compared with selectId. For example, a cell holding 42 with
                                // selectId 42 selects that row and deselects every other row.
                                row.Selected = (ulong)row.Cells["Id"].Value.ToSafeInt64() == selectId;
                            }
                        }
                        // The overlay closes only after binding and reselection are done, so the
                        // user never sees the grid half updated.
                        ucLoading.CloseLoading();
                        Application.DoEvents();
                    }));
                }
                catch (Exception ex)
                {
                    // The full exception goes to the log and only its message goes to the user.
                    // The grid keeps whatever it showed before.
                    log.Error(ex.Message, ex);
                    // Invoke blocks the pool thread until the UI thread has run the delegate, so
                    // the message box is shown before the task ends.
                    this.Invoke(new MethodInvoker(delegate
                    {
                        ucLoading.CloseLoading();
                        MessageBox.Show(ex.Message);
                    }));
                }
            });
        }

        private void ReloadRejectList(MyStockRejectFilter filter, ulong selectId = 0, int pageIndex = 1)
        {
        }

        /// <summary>
        /// Follows the same pattern as LoadRejectList for the lines of a single order. It fetches
        /// everything with GetDataList, without paging, and logs how long the fetch took.
        /// </summary>
        private void LoadRejectDetailList(MyStockRejectDetailFilter filter)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate { LoadRejectDetailList(filter); }));
                return;
            }

            // This overlay covers dgvDetail instead of dgvReject, but it takes its vertical
            // position from btnBarcodePrint, just as the list overlay does.
            var ucLoading = Common.ucLoading.ShowLoading(MESGroup.GetText("查詢中"), this.dgvDetail);
            ucLoading.Location = new Point(0, this.btnBarcodePrint.Bounds.Bottom);
            ucLoading.BringToFront();
            // Lets the overlay paint before the grid is cleared and the fetch starts.
            Application.DoEvents();
            // Clearing before the fetch means a failed load leaves the grid empty rather than
            // showing lines from the previous order.
            this.dgvDetail.DataSource = null;
            Task.Factory.StartNew(delegate
            {
                try
                {
                    // The stopwatch covers only the GetDataList call, not the binding or the
                    // summary.
                    var stopwatch = new Stopwatch();
                    stopwatch.Start();
                    // No offset or page size is passed here, so every line that matches the
                    // filter's RejectId is loaded in one call.
                    List<MyStockRejectDetail> list = filter.GetDataList();
                    stopwatch.Stop();

                    this.Invoke(new MethodInvoker(delegate
                    {
                        this.dgvDetail.IsSummaryCalc = true;
                        this.dgvDetail.DataSource = list;
                        this.dgvDetail.Summary();
                        this.dgvDetail.IsSummaryCalc = false;
                        ucLoading.CloseLoading();
                        // The elapsed time was captured before Invoke, so logging it here after
                        // binding does not add the binding time to the figure.
                        log.DebugFormat("GetDataList: {0} ms", stopwatch.ElapsedMilliseconds);
                        Application.DoEvents();
                    }));
                }
                catch (Exception ex)
                {
                    log.Error(ex.Message, ex);
                    this.Invoke(new MethodInvoker(delegate
                    {
                        ucLoading.CloseLoading();
                        MessageBox.Show(ex.Message);
                    }));
                }
            });
        }

        private void ReloadRejectDetailList(MyStockRejectDetailFilter filter)
        {
        }

        public static void Print(MyStockReject sales)
        {
        }

        public static void PrintPos(MyStockReject sales)
        {
        }

        //查詢出入庫明細
        private void QueryInOut_Click(object sender, EventArgs e)
        {
            // Wired to ctxQueryInOut in dgvReject's context menu. It passes the shared Filter
            // instance, not a copy.
            ShowStockInOut(GetFilter());
        }

        private void QueryInOutMenu_Click(object sender, EventArgs e)
        {
            ShowStockInOut(GetFilter());
        }

        /// <summary>
        /// Wired to btnTransferRecord and btnReject. It always loads page 1 with no
        /// row reselected, because it relies on LoadRejectList's default arguments.
        /// </summary>
        private void Query_Click(object sender, EventArgs e)
        {
            MyStockRejectFilter filter = GetFilter();
            LoadRejectList(filter);
        }

        /// <summary>
        /// Wired to btnRejectDetail and mnuQueryDetail. It does nothing when no row is selected,
        /// and otherwise loads the lines for the first selected row's RejectId.
        /// </summary>
        private void QueryDetail_Click(object sender, EventArgs e)
        {
            // SelectedRows counts only rows that are selected as a whole. In the grid's default
            // selection mode, clicking a single cell leaves it empty, so the method returns here.
            if (dgvReject.SelectedRows.Count == 0) return;
            // A new filter is built for each call, so no detail criteria carry over from the
            // previously shown order.
            MyStockRejectDetailFilter filter = new MyStockRejectDetailFilter();
            filter.IsReadOnly = IsReadOnly;
            filter.RejectId = dgvReject.SelectedRows[0].Cells["Id"].Value.ToSafeInt64();
            LoadRejectDetailList(filter);
        }

        private void btnDetailRecord_Click(object sender, EventArgs e)
        {
            
        }

        private void btnMessageBoard_Click(object sender, EventArgs e)
        {
        }

        private void ctxCopy_Click(object sender, EventArgs e)
        {
        }

        private void ctxPaste_Click(object sender, EventArgs e)
        {
        }

        private void ctxQueryDetail_Click(object sender, EventArgs e)
        {
        }

        private void ctxSortByColumn_Click(object sender, EventArgs e)
        {
        }

        private void mnuCopy_Click(object sender, EventArgs e)
        {
        }

        private void ctxQueryStock_Click(object sender, EventArgs e)
        {
        }

        private void cboQuery_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copies the text of the first selected cell. An empty selection or a null value leaves
        /// the clipboard unchanged.
        /// </summary>
        private void CopyCell_Click(object sender, EventArgs e)
        {
            if (this.dgvReject.SelectedCells.Count == 0) return;
            DataGridViewCell cell = this.dgvReject.SelectedCells[0];
            if (cell.Value == null) return;
            // SetDataObject with one argument puts the text on the clipboard without asking it to
            // persist after the application exits.
            Clipboard.SetDataObject(cell.Value.ToString());
        }

        /// <summary>
        /// Does the same cell copy as CopyCell_Click, but only runs past the IsReadOnly check when
        /// that property returns false.
        /// </summary>
        private void mnuBarcode_Click(object sender, EventArgs e)
        {
            if (this.dgvReject.SelectedCells.Count == 0) return;
            // The selection check comes first. When IsReadOnly is at its default of true, nothing
            // is copied even if a cell is selected.
            if (this.IsReadOnly) return;
            DataGridViewCell cell = this.dgvReject.SelectedCells[0];
            if (cell.Value == null) return;
            Clipboard.SetDataObject(cell.Value.ToString());
        }

        private void mnuQrCode_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This is the standard disposal path. The container's components are released only on an
        /// explicit dispose, and base.Dispose then handles the control and its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The top split panel holds the source label and two tool strips, and
        /// the bottom panel holds dgvReject with the pager docked at its bottom. It also wires the
        /// buttons and menu items to the query, detail, export, barcode and copy handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucStockRejectList));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.lblSource = new System.Windows.Forms.Label();
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.btnTransferRecord = new System.Windows.Forms.ToolStripButton();
            this.btnReject = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnExportExcel = new System.Windows.Forms.ToolStripButton();
            this.btnRejectDetail = new System.Windows.Forms.ToolStripButton();
            this.toolStripFilter = new System.Windows.Forms.ToolStrip();
            this.recordStatus = new Client.ucRecordStatus();
            this.lblQuery = new System.Windows.Forms.ToolStripLabel();
            this.cboQuery = new System.Windows.Forms.ToolStripComboBox();
            this.lblPickRecord = new System.Windows.Forms.ToolStripLabel();
            this.btnDetailRecord = new System.Windows.Forms.ToolStripButton();
            this.btnBarcodePrint = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuBarcode = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQrCode = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQueryDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.btnMessageBoard = new System.Windows.Forms.ToolStripButton();
            this.pager = new Common.WinFormPager();
            this.dgvReject = new Common.DataGridViewSummary();
            this.colDetailID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProductID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnitPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDiscountAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTotalAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTaxTypeId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTaxRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTaxAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBarCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSourceType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSourceOrderNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSourceDetailSeq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStockQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProductName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBatchNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBatchVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMemo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSourceOrderDetailId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProcessNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSourceOrderNumber2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSourceDetailSeq2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTargetStorageName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOriginStorageName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctxQueryInOut = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxQueryDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxQueryStock = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxSortByColumn = new System.Windows.Forms.ToolStripMenuItem();
            this.dgvDetail = new Common.DataGridViewSummary();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.toolStripMain.SuspendLayout();
            this.toolStripFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReject)).BeginInit();
            this.contextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer.Panel1.Controls.Add(this.lblSource);
            this.splitContainer.Panel1.Controls.Add(this.toolStripMain);
            this.splitContainer.Panel1.Controls.Add(this.toolStripFilter);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.pager);
            this.splitContainer.Panel2.Controls.Add(this.dgvReject);
            this.splitContainer.Panel2.Controls.Add(this.dgvDetail);
            this.splitContainer.Size = new System.Drawing.Size(963, 515);
            this.splitContainer.SplitterDistance = 75;
            this.splitContainer.SplitterWidth = 6;
            this.splitContainer.TabIndex = 2;
            // 
            // lblSource
            // 
            this.lblSource.AutoSize = true;
            this.lblSource.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblSource.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lblSource.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblSource.Location = new System.Drawing.Point(4, 0);
            this.lblSource.Margin = new System.Windows.Forms.Padding(0);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new System.Drawing.Size(55, 24);
            this.lblSource.TabIndex = 56;
            this.lblSource.Text = "來源：";
            // 
            // toolStripMain
            // 
            this.toolStripMain.BackColor = System.Drawing.Color.White;
            this.toolStripMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripMain.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnTransferRecord,
            this.btnReject,
            this.toolStripSeparator1,
            this.btnExportExcel,
            this.btnRejectDetail});
            this.toolStripMain.Location = new System.Drawing.Point(0, 50);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStripMain.Size = new System.Drawing.Size(963, 25);
            this.toolStripMain.TabIndex = 51;
            this.toolStripMain.Text = "toolStrip1";
            // 
            // btnTransferRecord
            // 
            this.btnTransferRecord.Image = ((System.Drawing.Image)(resources.GetObject("LEpfAglQx8.Image")));
            this.btnTransferRecord.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTransferRecord.Name = "btnTransferRecord";
            this.btnTransferRecord.Size = new System.Drawing.Size(71, 22);
            this.btnTransferRecord.Text = "轉入記錄";
            this.btnTransferRecord.Click += new System.EventHandler(this.Query_Click);
            // 
            // btnReject
            // 
            this.btnReject.Image = ((System.Drawing.Image)(resources.GetObject("plXcmc6Qon.Image")));
            this.btnReject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReject.Name = "btnReject";
            this.btnReject.Size = new System.Drawing.Size(71, 22);
            this.btnReject.Text = "退料單";
            this.btnReject.Click += new System.EventHandler(this.Query_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btnExportExcel
            // 
            this.btnExportExcel.Image = ((System.Drawing.Image)(resources.GetObject("xTCfHuTRtw.Image")));
            this.btnExportExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExportExcel.Name = "btnExportExcel";
            this.btnExportExcel.Size = new System.Drawing.Size(97, 22);
            this.btnExportExcel.Text = "導出Excel";
            this.btnExportExcel.Click += new System.EventHandler(this.ExportExcel_Click);
            // 
            // btnRejectDetail
            // 
            this.btnRejectDetail.Image = ((System.Drawing.Image)(resources.GetObject("h5AcZm2v4m.Image")));
            this.btnRejectDetail.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRejectDetail.Name = "btnRejectDetail";
            this.btnRejectDetail.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnRejectDetail.Size = new System.Drawing.Size(87, 22);
            this.btnRejectDetail.Text = "退料明細";
            this.btnRejectDetail.Click += new System.EventHandler(this.QueryDetail_Click);
            // 
            // toolStripFilter
            // 
            this.toolStripFilter.BackColor = System.Drawing.Color.White;
            this.toolStripFilter.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripFilter.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStripFilter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.recordStatus,
            this.lblQuery,
            this.cboQuery,
            this.lblPickRecord,
            this.btnDetailRecord,
            this.btnBarcodePrint});
            this.toolStripFilter.Location = new System.Drawing.Point(0, 24);
            this.toolStripFilter.Name = "toolStripFilter";
            this.toolStripFilter.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStripFilter.Size = new System.Drawing.Size(963, 25);
            this.toolStripFilter.TabIndex = 50;
            this.toolStripFilter.Text = "toolStrip1";
            // 
            // recordStatus
            // 
            this.recordStatus.Name = "recordStatus";
            this.recordStatus.Size = new System.Drawing.Size(205, 24);
            this.recordStatus.Text = "ucRecordStatus1";
            // 
            // lblQuery
            // 
            this.lblQuery.Name = "lblQuery";
            this.lblQuery.Size = new System.Drawing.Size(37, 22);
            this.lblQuery.Text = "查詢:";
            // 
            // cboQuery
            // 
            this.cboQuery.Name = "cboQuery";
            this.cboQuery.Size = new System.Drawing.Size(200, 25);
            // 
            // lblPickRecord
            // 
            this.lblPickRecord.Name = "lblPickRecord";
            this.lblPickRecord.Text = "領料記錄:";
            // 
            // btnDetailRecord
            // 
            this.btnDetailRecord.Image = ((System.Drawing.Image)(resources.GetObject("iNtfS21i2Z.Image")));
            this.btnDetailRecord.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDetailRecord.Name = "btnDetailRecord";
            this.btnDetailRecord.Size = new System.Drawing.Size(71, 22);
            this.btnDetailRecord.Text = "詳細記錄";
            this.btnDetailRecord.Visible = false;
            // 
            // btnBarcodePrint
            // 
            this.btnBarcodePrint.DropDownDirection = System.Windows.Forms.ToolStripDropDownDirection.BelowLeft;
            this.btnBarcodePrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBarcode,
            this.mnuQrCode});
            this.btnBarcodePrint.Image = ((System.Drawing.Image)(resources.GetObject("VLPc9Rh01E.Image")));
            this.btnBarcodePrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBarcodePrint.Name = "btnBarcodePrint";
            this.btnBarcodePrint.Size = new System.Drawing.Size(82, 22);
            this.btnBarcodePrint.Text = "條碼列印";
            // 
            // mnuBarcode
            // 
            this.mnuBarcode.Image = ((System.Drawing.Image)(resources.GetObject("Cw2fr447yO.Image")));
            this.mnuBarcode.Name = "mnuBarcode";
            this.mnuBarcode.Size = new System.Drawing.Size(136, 24);
            this.mnuBarcode.Text = "退料單條碼";
            this.mnuBarcode.Click += new System.EventHandler(this.mnuBarcode_Click);
            // 
            // mnuQrCode
            // 
            this.mnuQrCode.Image = ((System.Drawing.Image)(resources.GetObject("sXVcQHZOND.Image")));
            this.mnuQrCode.Name = "mnuQrCode";
            this.mnuQrCode.Size = new System.Drawing.Size(136, 24);
            this.mnuQrCode.Text = "退料單二維碼";
            this.mnuQrCode.Click += new System.EventHandler(this.mnuQrCode_Click);
            // 
            // mnuQueryDetail
            // 
            this.mnuQueryDetail.Name = "mnuQueryDetail";
            this.mnuQueryDetail.Size = new System.Drawing.Size(164, 22);
            this.mnuQueryDetail.Text = "查詢明細";
            this.mnuQueryDetail.Click += new System.EventHandler(this.QueryDetail_Click);
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnMessageBoard
            // 
            this.btnMessageBoard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.btnMessageBoard.Image = ((System.Drawing.Image)(resources.GetObject("wK2fOhZC07.Image")));
            this.btnMessageBoard.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMessageBoard.Name = "btnMessageBoard";
            this.btnMessageBoard.Size = new System.Drawing.Size(23, 22);
            this.btnMessageBoard.Text = "留言板";
            // 
            // pager
            // 
            this.pager.AutoRecordCount = false;
            this.pager.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pager.EnabledSummary = false;
            this.pager.Location = new System.Drawing.Point(0, 416);
            this.pager.Name = "pager";
            this.pager.PageIndex = 1;
            this.pager.PageSize = 100;
            this.pager.PageSizeItems = new int[] {
        10,
        20,
        50,
        100};
            this.pager.PageStyle = Common.PageStyle.Full;
            this.pager.RecordCount = 0;
            this.pager.Size = new System.Drawing.Size(963, 19);
            this.pager.SummaryText = "";
            this.pager.TabIndex = 1;
            this.pager.TotalPage = 0;
            this.pager.ButtonClick += new Common.PageButtonClickedEventHandler(this.pager_ButtonClick);
            // 
            // dgvReject
            // 
            this.dgvReject.AllowUserToAddRows = false;
            this.dgvReject.AllowUserToDeleteRows = false;
            this.dgvReject.AllowUserToOrderColumns = true;
            this.dgvReject.AllowUserToResizeRows = false;
            this.dgvReject.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("微軟正黑體", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle16.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvReject.DefaultCellStyle = dataGridViewCellStyle16;
            this.dgvReject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvReject.Location = new System.Drawing.Point(0, 0);
            this.dgvReject.Name = "dgvReject";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgvReject.RowHeadersDefaultCellStyle = dataGridViewCellStyle17;
            this.dgvReject.RowHeadersWidth = 30;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("微軟正黑體", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle18.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvReject.RowHeadersDefaultCellStyle = dataGridViewCellStyle18;
            this.dgvReject.RowTemplate.Height = 24;
            this.dgvReject.Size = new System.Drawing.Size(963, 434);
            this.dgvReject.TabIndex = 0;
            this.dgvReject.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvReject_CellClick);
            this.dgvReject.ContextMenuStrip = this.contextMenu;
            // 
            // colDetailID
            // 
            this.colDetailID.DataPropertyName = "DetailID";
            this.colDetailID.HeaderText = "DetailID";
            this.colDetailID.Name = "colDetailID";
            this.colDetailID.ReadOnly = true;
            this.colDetailID.Visible = false;
            // 
            // colProductID
            // 
            this.colProductID.DataPropertyName = "ProductID";
            this.colProductID.HeaderText = "ProductID";
            this.colProductID.Name = "colProductID";
            this.colProductID.ReadOnly = true;
            this.colProductID.Visible = false;
            // 
            // colQuantity
            // 
            this.colQuantity.DataPropertyName = "Quantity";
            this.colQuantity.HeaderText = "Quantity";
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.ReadOnly = true;
            this.colQuantity.Visible = false;
            // 
            // colUnitPrice
            // 
            this.colUnitPrice.DataPropertyName = "UnitPrice";
            this.colUnitPrice.HeaderText = "UnitPrice";
            this.colUnitPrice.Name = "colUnitPrice";
            this.colUnitPrice.Visible = false;
            // 
            // colAmount
            // 
            this.colAmount.DataPropertyName = "Amount";
            this.colAmount.HeaderText = "Amount";
            this.colAmount.Name = "colAmount";
            this.colAmount.Visible = false;
            // 
            // colDiscountAmount
            // 
            this.colDiscountAmount.DataPropertyName = "DiscountAmount";
            this.colDiscountAmount.HeaderText = "DiscountAmount";
            this.colDiscountAmount.Name = "colDiscountAmount";
            this.colDiscountAmount.Visible = false;
            // 
            // colTotalAmount
            // 
            this.colTotalAmount.DataPropertyName = "TotalAmount";
            this.colTotalAmount.HeaderText = "TotalAmount";
            this.colTotalAmount.Name = "colTotalAmount";
            this.colTotalAmount.Visible = false;
            // 
            // colTaxTypeId
            // 
            this.colTaxTypeId.DataPropertyName = "TaxTypeId";
            this.colTaxTypeId.HeaderText = "TaxTypeId";
            this.colTaxTypeId.Name = "colTaxTypeId";
            this.colTaxTypeId.Visible = false;
            // 
            // colTaxRate
            // 
            this.colTaxRate.DataPropertyName = "TaxRate";
            this.colTaxRate.HeaderText = "TaxRate";
            this.colTaxRate.Name = "colTaxRate";
            this.colTaxRate.Visible = false;
            // 
            // colTaxAmount
            // 
            this.colTaxAmount.DataPropertyName = "TaxAmount";
            this.colTaxAmount.HeaderText = "TaxAmount";
            this.colTaxAmount.Name = "colTaxAmount";
            this.colTaxAmount.Visible = false;
            // 
            // colBarCode
            // 
            this.colBarCode.DataPropertyName = "BarCode";
            this.colBarCode.HeaderText = "BarCode";
            this.colBarCode.Name = "colBarCode";
            this.colBarCode.ReadOnly = true;
            this.colBarCode.Visible = false;
            // 
            // colSourceType
            // 
            this.colSourceType.DataPropertyName = "SourceType";
            this.colSourceType.HeaderText = "SourceType";
            this.colSourceType.Name = "colSourceType";
            this.colSourceType.ReadOnly = true;
            this.colSourceType.Visible = false;
            // 
            // colSourceOrderNumber
            // 
            this.colSourceOrderNumber.DataPropertyName = "SourceOrderNumber";
            this.colSourceOrderNumber.HeaderText = "SourceOrderNumber";
            this.colSourceOrderNumber.Name = "colSourceOrderNumber";
            this.colSourceOrderNumber.ReadOnly = true;
            this.colSourceOrderNumber.Visible = false;
            // 
            // colSourceDetailSeq
            // 
            this.colSourceDetailSeq.DataPropertyName = "SourceDetailSeq";
            this.colSourceDetailSeq.HeaderText = "SourceDetailSeq";
            this.colSourceDetailSeq.Name = "colSourceDetailSeq";
            this.colSourceDetailSeq.ReadOnly = true;
            this.colSourceDetailSeq.Visible = false;
            // 
            // colUnit
            // 
            this.colUnit.DataPropertyName = "Unit";
            this.colUnit.HeaderText = "Unit";
            this.colUnit.Name = "colUnit";
            this.colUnit.ReadOnly = true;
            this.colUnit.Visible = false;
            // 
            // colStockQty
            // 
            this.colStockQty.DataPropertyName = "StockQty";
            this.colStockQty.HeaderText = "StockQty";
            this.colStockQty.Name = "colStockQty";
            this.colStockQty.ReadOnly = true;
            this.colStockQty.Visible = false;
            // 
            // colProductName
            // 
            this.colProductName.DataPropertyName = "ProductName";
            this.colProductName.HeaderText = "ProductName";
            this.colProductName.Name = "colProductName";
            this.colProductName.ReadOnly = true;
            this.colProductName.Visible = false;
            // 
            // colBatchNumber
            // 
            this.colBatchNumber.DataPropertyName = "BatchNumber";
            this.colBatchNumber.HeaderText = "BatchNumber";
            this.colBatchNumber.Name = "colBatchNumber";
            this.colBatchNumber.ReadOnly = true;
            this.colBatchNumber.Visible = false;
            // 
            // colBatchVersion
            // 
            this.colBatchVersion.DataPropertyName = "BatchVersion";
            this.colBatchVersion.HeaderText = "BatchVersion";
            this.colBatchVersion.Name = "colBatchVersion";
            this.colBatchVersion.ReadOnly = true;
            this.colBatchVersion.Visible = false;
            // 
            // colMemo
            // 
            this.colMemo.DataPropertyName = "Memo";
            this.colMemo.HeaderText = "Memo";
            this.colMemo.Name = "colMemo";
            this.colMemo.Visible = false;
            // 
            // colSourceOrderDetailId
            // 
            this.colSourceOrderDetailId.DataPropertyName = "SourceOrderDetailId";
            this.colSourceOrderDetailId.HeaderText = "SourceOrderDetailId";
            this.colSourceOrderDetailId.Name = "colSourceOrderDetailId";
            this.colSourceOrderDetailId.ReadOnly = true;
            this.colSourceOrderDetailId.Visible = false;
            // 
            // colProcessNumber
            // 
            this.colProcessNumber.DataPropertyName = "ProcessNumber";
            this.colProcessNumber.HeaderText = "ProcessNumber";
            this.colProcessNumber.Name = "colProcessNumber";
            this.colProcessNumber.ReadOnly = true;
            this.colProcessNumber.Visible = false;
            // 
            // colSourceOrderNumber2
            // 
            this.colSourceOrderNumber2.DataPropertyName = "SourceOrderNumber";
            this.colSourceOrderNumber2.HeaderText = "SourceOrderNumber";
            this.colSourceOrderNumber2.Name = "colSourceOrderNumber2";
            this.colSourceOrderNumber2.ReadOnly = true;
            this.colSourceOrderNumber2.Visible = false;
            // 
            // colSourceDetailSeq2
            // 
            this.colSourceDetailSeq2.DataPropertyName = "SourceDetailSeq";
            this.colSourceDetailSeq2.HeaderText = "SourceDetailSeq";
            this.colSourceDetailSeq2.Name = "colSourceDetailSeq2";
            this.colSourceDetailSeq2.ReadOnly = true;
            this.colSourceDetailSeq2.Visible = false;
            // 
            // colTargetStorageName
            // 
            this.colTargetStorageName.DataPropertyName = "TargetStorageName";
            this.colTargetStorageName.HeaderText = "TargetStorageName";
            this.colTargetStorageName.Name = "colTargetStorageName";
            this.colTargetStorageName.Visible = false;
            // 
            // colOriginStorageName
            // 
            this.colOriginStorageName.DataPropertyName = "OriginStorageName";
            this.colOriginStorageName.HeaderText = "OriginStorageName";
            this.colOriginStorageName.Name = "colOriginStorageName";
            this.colOriginStorageName.Visible = false;
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctxQueryInOut,
            this.ctxQueryStock,
            this.ctxQueryDetail,
            this.ctxSortByColumn,
            this.ctxCopy,
            this.ctxPaste});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(133, 136);
            // 
            // ctxQueryInOut
            // 
            this.ctxQueryInOut.Name = "ctxQueryInOut";
            this.ctxQueryInOut.Size = new System.Drawing.Size(132, 22);
            this.ctxQueryInOut.Text = "查詢出入庫";
            this.ctxQueryInOut.Click += new System.EventHandler(this.QueryInOut_Click);
            // 
            // ctxQueryDetail
            // 
            this.ctxQueryDetail.Name = "ctxQueryDetail";
            this.ctxQueryDetail.Size = new System.Drawing.Size(132, 22);
            this.ctxQueryDetail.Text = "查詢明細";
            // 
            // ctxCopy
            // 
            this.ctxCopy.Name = "ctxCopy";
            this.ctxCopy.Size = new System.Drawing.Size(132, 22);
            this.ctxCopy.Text = "複製";
            this.ctxCopy.Click += new System.EventHandler(this.ctxCopy_Click);
            // 
            // ctxPaste
            // 
            this.ctxPaste.Name = "ctxPaste";
            this.ctxPaste.Size = new System.Drawing.Size(132, 22);
            this.ctxPaste.Text = "貼上";
            this.ctxPaste.Click += new System.EventHandler(this.ctxPaste_Click);
            // 
            // mnuCopy
            // 
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.Size = new System.Drawing.Size(180, 22);
            this.mnuCopy.Text = "複製";
            // 
            // ctxQueryStock
            // 
            this.ctxQueryStock.Name = "ctxQueryStock";
            this.ctxQueryStock.Size = new System.Drawing.Size(132, 22);
            this.ctxQueryStock.Text = "查詢出入庫";
            // 
            // ctxSortByColumn
            // 
            this.ctxSortByColumn.Name = "ctxSortByColumn";
            this.ctxSortByColumn.Size = new System.Drawing.Size(132, 22);
            this.ctxSortByColumn.Text = "以欄位排序";
            // 
            // dgvDetail
            // 
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.AllowUserToDeleteRows = false;
            this.dgvDetail.AllowUserToOrderColumns = true;
            this.dgvDetail.AllowUserToResizeRows = false;
            this.dgvDetail.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("微軟正黑體", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle19.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDetail.DefaultCellStyle = dataGridViewCellStyle19;
            this.dgvDetail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvDetail.Location = new System.Drawing.Point(0, 0);
            this.dgvDetail.Name = "dgvDetail";
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("微軟正黑體", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle20.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDetail.RowHeadersDefaultCellStyle = dataGridViewCellStyle20;
            this.dgvDetail.RowTemplate.Height = 24;
            this.dgvDetail.Size = new System.Drawing.Size(963, 160);
            this.dgvDetail.TabIndex = 1;
            this.dgvDetail.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvDetail_CellMouseDown);
            // 
            // ucStockRejectList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.splitContainer);
            this.Name = "ucStockRejectList";
            this.Size = new System.Drawing.Size(963, 515);
            this.Load += new System.EventHandler(this.ucStockRejectList_Load);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.toolStripFilter.ResumeLayout(false);
            this.toolStripFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReject)).EndInit();
            this.contextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
            this.ResumeLayout(false);
        }

        private void SelectCell(int columnIndex, int rowIndex)
        {
        }

        /// <summary>
        /// A left click on a header cell, where the row or column index is -1, clears the detail
        /// grid's selection.
        /// </summary>
        private void dgvDetail_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right click on a header keeps the current selection. Only a left click on a header
            // cell reaches ClearSelection.
            if ((e.RowIndex == -1 || e.ColumnIndex == -1) && e.Button == MouseButtons.Left)
            {
                this.dgvDetail.ClearSelection();
            }
        }

        /// <summary>
        /// BatchUpdate is given the two prompt texts, dgvReject, the index of its RejectId column
        /// and the new status. When it returns true, the list reloads through btnReject, which goes
        /// back to page 1.
        /// </summary>
        private void UpdateRecordStatus(RecordStatus? status)
        {
            // The reload goes through btnReject.PerformClick and therefore Query_Click, so it uses
            // the current Filter and shows page 1 even if the user was on a later page. The
            // nullable status is passed to BatchUpdate unchanged.
            if (WinFormHelper.BatchUpdate(global::Client.MESGroup.GetText("選取修改數據"), global::Client.MESGroup.GetText("確定要修改"), this.dgvReject, this.dgvReject.Columns["Id"].Index, status)) btnReject.PerformClick();
        }

        private void ExportExcel_Click(object sender, EventArgs e)
        {
        }

        private void ExportDetailExcel_Click(object sender, EventArgs e)
        {
        }

        //查詢出庫記錄
        private void ShowStockInOut(MyStockRejectFilter filter)
        {
            // Each call creates a new view and hides its filter panel. The view is added beside
            // this control in the parent's controls, and this control is hidden rather than
            // removed, so it keeps its state and can be shown again.
            var frm = new frmMyStockRejectList();
            
            
            // The filter panel is hidden before the view joins the parent, so it never shows even
            // briefly.
            frm.pnlFilter.Visible = false;
            // Throws a NullReferenceException if the control has not yet been placed in a parent.
            this.Parent.Controls.Add(frm);
            this.Visible = false;
            // Fill docking takes the space left by the parent's other docked children, and
            // BringToFront puts the new view first in z-order so it draws above the hidden list.
            frm.Dock = DockStyle.Fill;
            frm.BringToFront();
        }
    }
}
