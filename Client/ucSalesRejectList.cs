/*
 * Shows sales return slips in a paged master grid, with the selected slip's items in a detail
 * grid, and loads both off the UI thread behind a loading overlay. The Load event and the locate
 * button build a filter by cloning Filter and adding the status chosen in the combo box. ShowPage
 * then fetches the total count and one page, sizes the pager, binds the rows and refreshes the
 * details for the current row. Each change of selection passes that slip's Id to ShowDetailPage.
 * Filter must be set before the control loads, because GetFilter clones it.
 */
#region

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using DataAgent;
using Entity;
using log4net;

#endregion

namespace Client;

public partial class ucSalesRejectList : UserControl
{
    #region Attributes

    /// <summary>
    /// Only ShowDetailPage writes to this logger, to record its load timing.
    /// </summary>
    private static readonly ILog Logger = LogManager.GetLogger("ucSalesRejectList");
    private IContainer components;
    private ToolStripButton Btn_Browse;
    private ToolStripButton BtnDetail;
    private ToolStripComboBox cmbFilter;
    private ToolStripLabel toolStripLabel1;
    private ToolStripDropDownButton ExportBtn;
    private ToolStripMenuItem Excel;
    private ToolStripMenuItem GridXls;
    private DataGridViewSummary dgvOutProdList;
    private Label LabelNotice;
    private ToolStrip toolStrip;
    private ToolStripLabel toolStripLabel2;
    private ToolStripButton BtnSearch;
    private ToolStripButton BtnReset;
    private SplitContainer splitContainer1;
    private DataGridViewSummary dgvOutProdListDetail;
    private WinFormPager pageController;
    private ToolStrip toolStrip1;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripButton Btn_Add;
    private ImageList imageList1;
    private ucRecordStatus ucRecordStatus1;
    private ContextMenuStrip contextMenuStrip;
    private ToolStripMenuItem toolStripMenuItem1;
    private ToolStripMenuItem toolStripMenuItem2;
    private ToolStripMenuItem toolStripMenuItem3;
    private ToolStripMenuItem toolStripMenuItem4;
    private ToolStripMenuItem toolStripMenuItem5;
    private ToolStripMenuItem toolStripMenuItem6;
    private ToolStripMenuItem toolStripMenuItem7;
    private DataGridViewTextBoxColumn VouchCode;
    private DataGridViewTextBoxColumn VouchDate;
    private DataGridViewTextBoxColumn VouchState;
    private DataGridViewTextBoxColumn WarehouseName;
    private DataGridViewTextBoxColumn SendUserName;
    private DataGridViewTextBoxColumn BillTypeCode;
    private DataGridViewTextBoxColumn ReceiveWarehouseName;
    private DataGridViewTextBoxColumn ReceiveUserName;
    private DataGridViewTextBoxColumn Id;
    private DataGridViewTextBoxColumn UserName;
    private DataGridViewTextBoxColumn Remark;
    private ToolStripButton tsbPrint;
    private ToolStripMenuItem toolStripMenuItemAddProject;
    private DataGridViewTextBoxColumn ExecutedDate;
    private DataGridViewTextBoxColumn ProductName;
    private DataGridViewTextBoxColumn ProductSpec;
    private DataGridViewTextBoxColumn IntWeight;
    private DataGridViewTextBoxColumn DoubleWeight;
    private DataGridViewTextBoxColumn IntUnit;
    private DataGridViewTextBoxColumn DoubleUnit;
    private DataGridViewTextBoxColumn RelatedCode;
    private DataGridViewTextBoxColumn Project;
    private DataGridViewTextBoxColumn DetailId;
    private DataGridViewTextBoxColumn DetailRemark;
    private DataGridViewTextBoxColumn DetailVouchCode;

    #endregion

    public ucSalesRejectList()
    {
        InitializeComponent();
    }

    public Entity.MySalesRejectFilter Filter { get; set; }

    /// <summary>
    /// Defaults to true, so double-click editing stays off until a caller sets it to false.
    /// </summary>
    public bool IsReadOnly { get; set; } = true;
    #region Methods

    /// <summary>
    /// Sets the status combo to a stored filter value before the first load; any error is shown in
    /// a message box instead of escaping the Load event.
    /// </summary>
    private void ucSalesRejectList_Load(object sender, EventArgs e)
    {
        try
        {
            EvlenorUtility.SetFilterValue(cmbFilter, EvlenorUtility.GetBillFilterValue());
            LoadData();
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }

    /// <summary>
    /// Reads the combo box again on every call, so the list always follows the current status
    /// choice, and it always opens page 1.
    /// </summary>
    public void LoadData()
    {
        var filter = GetFilter();
        ShowPage(filter);
    }

    private void btnLocate_Click(object sender, EventArgs e)
    {
        try
        {
            LoadData();
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }

    private MySalesRejectFilter GetFilter()
    {
        // AddStatus is applied to the clone, not to Filter itself, so each call starts from the
        // caller's filter plus only the current combo index.
        var filter = (MySalesRejectFilter)Filter.Clone();
        filter.AddStatus(cmbFilter.SelectedIndex);

        return filter;
    }

    private void dgvOutProdList_SelectionChanged(object sender, EventArgs e)
    {
        try
        {
            // CurrentRow is null when the grid is empty; in that case the detail grid keeps its
            // earlier rows.
            if (dgvOutProdList.CurrentRow != null)
            {
                var sales = (MySalesReject)dgvOutProdList.CurrentRow.DataBoundItem;

                ShowDetailPage(new MySalesRejectDetailFilter { SalesReject = sales });
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }

    /// <summary>
    /// selectId names the row to reselect after the reload; when no row has that Id, FindIndex
    /// returns -1 and that value goes to SetDataSource unchanged.
    /// </summary>
    private void ShowPage(MySalesRejectFilter filter, ulong selectId = default, int pageIndex = 1)
    {
        // The overlay covers only the master panel, so the detail panel stays visible.
        var ucLoading = new ucLoading();
        splitContainer1.Panel1.Controls.Add(ucLoading);
        ucLoading.Dock = DockStyle.Fill;
        ucLoading.BringToFront();

        // Example: a count of 45 with a page size of 20 gives Ceiling(2.25) = 3 pages; a count of
        // 0 hides the pager.
        Action<int> updatePagePanelAndPageNumber = i =>
        {
            pageController.Visible = i > 0;
            pageController.PageCount = (int)Math.Ceiling(1.0 * i / MySalesRejectFilter.pageSize);
        };
        // The worker writes capture and the continuation reads it, so a server error is carried
        // back to the UI thread.
        ExceptionDispatchInfo capture = default;
        // Server calls run on a pool thread, and every control update goes through Invoke because
        // WinForms controls must be touched on the thread that created them.
        Task.Factory.StartNew(() =>
        {
            try
            {
                var count = PostBusinessData.GetSalesRejectCount(filter);
                var list = PostBusinessData.GetSalesRejectListPart(filter, pageIndex);
                var currentIdx = list.FindIndex(m => m.Id == selectId);
                pageController.Invoke((Action)(() => { updatePagePanelAndPageNumber(count); }));
                dgvOutProdList.Invoke((Action)(() =>
                {
                    dgvOutProdList.SetDataSource(list, currentIdx);
                    // Called directly so the detail grid follows the newly bound current row,
                    // whether or not binding raised SelectionChanged.
                    dgvOutProdList_SelectionChanged(default, default);
                }));
            }
            catch (Exception ex)
            {
                capture = ExceptionDispatchInfo.Capture(ex);
            }
        }).ContinueWith(t =>
        {
            // The scheduler from FromCurrentSynchronizationContext runs this continuation on the
            // UI thread, so the message box and disposal happen there; Throw rethrows the worker's
            // exception with its original stack.
            try
            {
                capture?.Throw();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            // Reached on success and on failure alike, because the catch above handles any error.
            ucLoading.Dispose();
        }, TaskScheduler.FromCurrentSynchronizationContext());
    }

    /// <summary>
    /// Follows the same worker, Invoke and continuation pattern as ShowPage for the detail panel,
    /// and adds a timing log.
    /// </summary>
    private void ShowDetailPage(MySalesRejectDetailFilter filter)
    {
        var ucLoading = new ucLoading();
        splitContainer1.Panel2.Controls.Add(ucLoading);
        ucLoading.Dock = DockStyle.Fill;
        ucLoading.BringToFront();
        ExceptionDispatchInfo capture = default;
        // Stays null if the worker fails before starting it, which is why the finally block uses
        // null-conditional access.
        Stopwatch stopwatch = default;
        Task.Factory.StartNew(() =>
        {
            try
            {
                stopwatch = Stopwatch.StartNew();
                var list = PostBusinessData.GetSalesRejectDetailListPart(filter);
                dgvOutProdListDetail.Invoke((Action)(() => { dgvOutProdListDetail.SetDataSource(list); }));
            }
            catch (Exception ex)
            {
                capture = ExceptionDispatchInfo.Capture(ex);
            }
        }).ContinueWith(t =>
        {
            try
            {
                capture?.Throw();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                stopwatch?.Stop();
                // The time covers the fetch and the Invoke binding, from the worker's start until
                // the continuation runs.
                Logger.Info($"{GetType().Name}. Load data. Total time: {stopwatch?.Elapsed.TotalSeconds}.");
            }

            ucLoading.Dispose();
        }, TaskScheduler.FromCurrentSynchronizationContext());
    }

    /// <summary>
    /// Static, so a caller needs no instance of this control; only sales.Id is read, and the slip
    /// is fetched again from the server.
    /// </summary>
    public static void Print(MySalesReject sales)
    {
        var filter = new MySalesRejectFilter { Id = sales.Id };
        var list = PostBusinessData.GetSalesRejectListPart(filter);
        var printTitle = "";
        // The title comes from the first slip returned; an empty result leaves the title empty,
        // and the fixed text below is used whenever the title is blank or whitespace.
        var it = list.FirstOrDefault();
        if (it != null ) 
            printTitle = it.Title;

        if (string.IsNullOrWhiteSpace(printTitle))
            printTitle = "驻地药库退货出库单";

        Printer.Common.Printer.Print(printTitle, list);
    }

    private void btb_Add_Click(object sender, EventArgs e)
    {
        try
        {
            // Passing null starts a new slip rather than editing an existing one.
            EditData(null);
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }

    /// <summary>
    /// Null adds a new return slip in Default status; the list then shows the slip, selected, with
    /// its lines.
    /// </summary>
    private void EditData(MySalesReject reject)
    {
        if (reject == null)
        {
            reject = new MySalesReject { Code = "XT" + DateTime.Now.ToString("yyyyMMddHHmmss"), Title = "销售退货单", CreateTime = DateTime.Now, User = ClientContent.CurrentUser, RecordStatus = RecordStatus.Default };
            new Store().Save(reject);
        }
        ShowPage(GetFilter(), reject.Id);
    }

    private void dgvOutProdList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
        try
        {
            var row = dgvOutProdList.DataBoundItem<MySalesReject>();

            // Only slips still in Default status are opened, and only when the screen is not
            // read-only; any other double-click does nothing.
            if (row.RecordStatus == RecordStatus.Default && !IsReadOnly)
                EditData(row);
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }

    #endregion

    #region Dispose

    /// <summary>
    /// Disposes the designer's component container, which holds items such as the image list,
    /// before the base control releases itself.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    #endregion
}
