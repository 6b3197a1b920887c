/*
 * A Windows Forms user control that lists sales orders in one summary grid and their detail lines
 * in a second grid, with a pager, toolbars and a context menu. Search clicks, changes to the
 * record-status combo and refresh clicks all call LoadData, so every reload goes through one
 * method. The query filter lives in the public Filter property. GetFilter fills it once from the
 * configured page size, the selected record status, the client ID and the logged-in user, then
 * returns that same object on every later call. The static Print and PrintPos methods need no
 * control instance and return at once when no print template is selected.
 */
using System;
using System.Collections.Concurrent;
using System.Windows.Forms;

using DataAgent;

using Entity;

using Common;

using BarcodeLib;

using log4net;

namespace Client
{
    public class ucSalesList : UserControl
    {
        #region 成员变量


        /// <summary>
        /// The logger is keyed by the declaring type, found through reflection, so entries are
        /// tagged with ucSalesList and this line needs no edit if the class is renamed.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Holds designer-created components such as the image list, and Dispose releases it
        /// together with the control.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ToolStripLabel toolStripLabel1;
        private ToolStripComboBox cmbRecordStatus;
        private ToolStripLabel toolStripLabel2;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private DataGridViewSummary dgvMySalesDetail;
        private ToolStripButton toolStripButton3;
        private Label label1;
        private ToolStrip toolStrip1;
        private ImageList imageList1;
        private ToolStripButton toolStripButton4;
        private DataGridViewSummary dgvMySales;
        private SplitContainer splitContainer1;
        private WinFormPager winFormPager1;
        private ToolStrip toolStrip2;
        private ToolStripButton toolStripButton5;
        private ToolStripButton toolStripButton6;
        private ToolStripSeparator toolStripSeparator1;
        private ucRecordStatus ucRecordStatus1;
        private ToolStripDropDownButton toolStripDropDownButton2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripSeparator toolStripSeparator2;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripMenuItem toolStripMenuItem8;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripMenuItem toolStripMenuItem10;
        private ToolStripMenuItem toolStripMenuItem11;
        private ToolStripButton toolStripButton7;
        private ToolStripMenuItem toolStripMenuItem12;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn25;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn26;

        /// <summary>
        /// Public so a host can preset or replace the query. While it is non-null, GetFilter
        /// returns it unchanged and skips the combo, page-size, client and user fill-in, so a
        /// preset filter must already carry those values itself.
        /// </summary>
        public MySalesFilter Filter { get; set; }

        public bool IsReadOnly { get; set; }


        #endregion  成员变量

        #region 构造方法

        /// <summary>
        /// InitializeComponent must run first, because every field and event handler below assumes
        /// the toolbar, grids and pager already exist.
        /// </summary>
        public ucSalesList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The components container is released only when disposing is true, meaning an explicit
        /// Dispose call. On the finalizer path (false) other managed objects may already be gone,
        /// so only the base class cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }

        #endregion 构造方法

        #region 控件事件

        /// <summary>
        /// The search button adds no logic of its own and reloads through the shared LoadData path.
        /// </summary>
        void btnSearch_Click(object sender, EventArgs e)
        {
            LoadData();
        }

        public void LoadData()
        {
        }

        /// <summary>
        /// Each change of the status selection triggers a full reload, so picking another status
        /// refreshes the grid without a separate search click.
        /// </summary>
        void cmbRecordStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadData();
        }

        void dgvMySales_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        void dgvMySales_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        #endregion  控件事件

        public void HideInventoryAmount()
        {
        }

        #region 獲取查詢表單
        /// <summary>
        /// Builds the filter lazily and caches it. On the first call Filter is null, so a new
        /// filter is filled and stored. On the second call the stored object comes back as is, so
        /// values read from the combo at the first call stay in place until Filter is set to null
        /// again.
        /// </summary>
        private MySalesFilter GetFilter()
        {
            MySalesFilter filter = null;
            if (Filter == null)
            {
                filter = new MySalesFilter();
                // The filter is stored before its fields are set, so Filter already points at this
                // object while it is being filled.
                Filter = filter;

                // The page size comes from DefindConfig.PageSize rather than from the pager, so
                // every new filter starts with the configured size.
                filter.PageSize = DefindConfig.PageSize;

                // With no status selected, RecordStatus keeps the default value of the new filter.
                if (this.cmbRecordStatus.SelectedItem != null)
                {
                    // The combo is expected to hold RecordStatusTTSService.RecordStatusItem
                    // entries, because the result of the as cast is read without a check. For
                    // example, a selected item whose Value is a status sets that status here, cast
                    // to a nullable RecordStatus.
                    var item = this.cmbRecordStatus.SelectedItem as RecordStatusTTSService.RecordStatusItem;
                    filter.RecordStatus = (RecordStatus?)item.Value;
                }

                // Client and user scope are added after the status, so every freshly built filter
                // is limited to the current client and the logged-in user.
                this.fillOtherFilter(filter);
            }
            else
            {
                filter = Filter;
            }


            return filter;
        }

        /// <summary>
        /// Copies ConstantFieldValue.ClientID into ClientID and the current user's ID into SubID.
        /// It reads LoginTTSService.CurrentUser directly, so it must run after login has set that
        /// user.
        /// </summary>
        private void fillOtherFilter(MySalesFilter filter)
        {
            filter.ClientID = ConstantFieldValue.ClientID;
            filter.SubID = LoginTTSService.CurrentUser.ID;
        }

        private void SetRecordStatus(RecordStatus? status)
        {
        }
        #endregion  獲取查詢表單

        #region 加载数据

        void _LoadData(MySalesFilter filter, ulong selectId = 0, int pageIndex = 1)
        {
        }

        void _LoadDataPaging(MySalesFilter filter, ulong selectId = 0, int pageIndex = 1)
        {
        }

        private void OnPageChanged(int pageIndex, int pageSize)
        {
        }

        #region 获取销售单明细

        private void _LoadSalesDetailData(MySalesDetailFilter filter)
        {
        }

        private void _LoadSalesDetailDataPaging(MySalesDetailFilter filter)
        {
        }

        #endregion 获取销售单明细

        #endregion  加载数据

        #region 打印

        /// <summary>
        /// Static so other screens can print an order without creating this control. When
        /// SalesBillPrintHelper.CurrentPrintId is null, the method returns before anything is
        /// printed.
        /// </summary>
        static public void Print(MySales sales)
        {
            var templateId = SalesBillPrintHelper.CurrentPrintId;
            
            if (templateId == null) return;
        }

        /// <summary>
        /// Uses the same template check as Print: a null CurrentPrintId means no template is
        /// selected, so the method returns straight away.
        /// </summary>
        static public void PrintPos(MySales sales)
        {
            var templateId = SalesBillPrintHelper.CurrentPrintId;
            if (templateId == null) return;
        }

        #endregion 打印

        #region 按钮代码

        #region 刷新
        /// <summary>
        /// Refresh shares the same reload path as search and the status change, so all three
        /// produce the same view for the same filter.
        /// </summary>
        private void _btnRefresh_Click(object sender, EventArgs e)
        {
            LoadData();
        }
        #endregion 刷新

        #region 新增

        private void _btnAdd_Click(object sender, EventArgs e)
        {
        }
        #endregion  新增

        #region 编辑

        private void _btnModify_Click(object sender, EventArgs e)
        {
        }
        #endregion 编辑

        #region 删除
        void _btnRemove_Click(object sender, EventArgs e)
        {
        }
        #endregion 删除

        #region 审核

        private void _btnCheckBill_Click(object sender, EventArgs e)
        {
        }
        #endregion 审核

        #region 反审

        private void _btnReverseCheckBill_Click(object sender, EventArgs e)
        {
        }
        #endregion 反审

        private void toolStripItem1_Click(object sender, EventArgs e)
        {
        }

        private void toolStripItem2_Click(object sender, EventArgs e)
        {
        }

        private void toolStripItem3_Click(object sender, EventArgs e)
        {
        }

        private void toolStripItem4_Click(object sender, EventArgs e)
        {
        }

        private void toolStripItem5_Click(object sender, EventArgs e)
        {
        }

        private void toolStripItem6_Click(object sender, EventArgs e)
        {
        }

        private void toolStripItem7_Click(object sender, EventArgs e)
        {
        }

        private void toolStripItem8_Click(object sender, EventArgs e)
        {
        }

        private void toolStripItem9_Click(object sender, EventArgs e)
        {
        }

        private void toolStripItem10_Click(object sender, EventArgs e)
        {
        }

        private void toolStripItem11_Click(object sender, EventArgs e)
        {
        }

        private void toolStripItem12_Click(object sender, EventArgs e)
        {
        }

        private void toolStripItem13_Click(object sender, EventArgs e)
        {
        }

        private void toolStripItem14_Click(object sender, EventArgs e)
        {
        }

        private void toolStripItem15_Click(object sender, EventArgs e)
        {
        }

        #endregion 按钮代码

        #region 退单

        private void _Reject(MySalesReject reject)
        {
        }

        #endregion 退单
    }
}
