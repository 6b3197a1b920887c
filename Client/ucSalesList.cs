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
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new SplitContainer();
            this.toolStrip1 = new ToolStrip();
            this.toolStripLabel1 = new ToolStripLabel("状态");
            this.cmbRecordStatus = new ToolStripComboBox();
            this.toolStripButton1 = new ToolStripButton("查询");
            this.toolStripButton2 = new ToolStripButton("刷新");
            this.toolStripButton3 = new ToolStripButton("打印");
            this.toolStripButton4 = new ToolStripButton("列设置");
            this.dgvMySales = new DataGridViewSummary();
            this.winFormPager1 = new WinFormPager();
            this.label1 = new Label();
            this.toolStrip2 = new ToolStrip();
            this.toolStripLabel2 = new ToolStripLabel("明细");
            this.toolStripButton5 = new ToolStripButton("列设置");
            this.dgvMySalesDetail = new DataGridViewSummary();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.SuspendLayout();
            // toolStrip1: the status to list by, search, refresh, print and the column chooser
            this.cmbRecordStatus.Name = "cmbRecordStatus";
            this.cmbRecordStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbRecordStatus.Items.AddRange(new object[] {
                new RecordStatusTTSService.RecordStatusItem { Text = "全部", Value = null },
                new RecordStatusTTSService.RecordStatusItem { Text = "已结账", Value = RecordStatus.Valid },
                new RecordStatusTTSService.RecordStatusItem { Text = "挂单", Value = RecordStatus.Draft } });
            this.cmbRecordStatus.SelectedIndex = 0;
            this.cmbRecordStatus.SelectedIndexChanged += new EventHandler(this.cmbRecordStatus_SelectedIndexChanged);
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Click += new EventHandler(this.btnSearch_Click);
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Click += new EventHandler(this._btnRefresh_Click);
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Click += new EventHandler(this.toolStripItem1_Click);
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Click += new EventHandler(this.toolStripItem2_Click);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripLabel1, this.cmbRecordStatus, this.toolStripButton1, this.toolStripButton2, this.toolStripButton3, this.toolStripButton4 });
            this.toolStrip1.Name = "toolStrip1";
            // dgvMySales: the slips
            System.Func<DataGridViewTextBoxColumn, string, string, string, DataGridViewTextBoxColumn> column = ControlExtensions.PathColumn;
            this.dgvMySales.Name = "dgvMySales";
            this.dgvMySales.Dock = DockStyle.Fill;
            this.dgvMySales.AutoGenerateColumns = false;
            this.dgvMySales.ReadOnly = true;
            this.dgvMySales.AllowUserToAddRows = false;
            this.dgvMySales.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvMySales.Columns.AddRange(new DataGridViewColumn[] {
                column(this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn(), "colCode", "单号", "Code"),
                column(this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn(), "colCreateTime", "时间", "CreateTime"),
                column(this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn(), "colCustomer", "会员", "Customer.Name"),
                column(this.dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn(), "colCount", "数量", "Count"),
                column(this.dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn(), "colGoodsAmount", "商品金额", "GoodsAmount"),
                column(this.dataGridViewTextBoxColumn6 = new DataGridViewTextBoxColumn(), "colDiscount", "优惠", "Discount"),
                column(this.dataGridViewTextBoxColumn7 = new DataGridViewTextBoxColumn(), "colAmount", "应收", "Amount"),
                column(this.dataGridViewTextBoxColumn8 = new DataGridViewTextBoxColumn(), "colPaid", "实收", "Paid"),
                column(this.dataGridViewTextBoxColumn9 = new DataGridViewTextBoxColumn(), "colChange", "找零", "Change"),
                column(this.dataGridViewTextBoxColumn10 = new DataGridViewTextBoxColumn(), "colPayType", "支付方式", "PayType.Name"),
                column(this.dataGridViewTextBoxColumn11 = new DataGridViewTextBoxColumn(), "colUser", "收银员", "User.Name"),
                column(this.dataGridViewTextBoxColumn12 = new DataGridViewTextBoxColumn(), "colStatus", "状态", "RecordStatus"),
                column(this.dataGridViewTextBoxColumn13 = new DataGridViewTextBoxColumn(), "colRemark", "备注", "Remark") });
            this.dgvMySales.ShowPropertyPaths();
            this.dgvMySales.CellMouseClick += new DataGridViewCellMouseEventHandler(this.dgvMySales_CellMouseClick);
            this.dgvMySales.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvMySales_CellDoubleClick);
            this.winFormPager1.Name = "winFormPager1";
            this.winFormPager1.Dock = DockStyle.Bottom;
            this.label1.Name = "label1";
            this.label1.Dock = DockStyle.Bottom;
            this.label1.Height = 22;
            this.splitContainer1.Panel1.Controls.Add(this.dgvMySales);
            this.splitContainer1.Panel1.Controls.Add(this.toolStrip1);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.winFormPager1);
            // dgvMySalesDetail: the lines of the slip chosen
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Click += new EventHandler(this.toolStripItem3_Click);
            this.toolStrip2.Items.AddRange(new ToolStripItem[] { this.toolStripLabel2, this.toolStripButton5 });
            this.toolStrip2.Name = "toolStrip2";
            this.dgvMySalesDetail.Name = "dgvMySalesDetail";
            this.dgvMySalesDetail.Dock = DockStyle.Fill;
            this.dgvMySalesDetail.AutoGenerateColumns = false;
            this.dgvMySalesDetail.ReadOnly = true;
            this.dgvMySalesDetail.AllowUserToAddRows = false;
            this.dgvMySalesDetail.Columns.AddRange(new DataGridViewColumn[] {
                column(this.dataGridViewTextBoxColumn14 = new DataGridViewTextBoxColumn(), "colGoodsNo", "编号", "Goods.GoodsNo"),
                column(this.dataGridViewTextBoxColumn15 = new DataGridViewTextBoxColumn(), "colGoodsName", "商品", "Goods.GoodsName"),
                column(this.dataGridViewTextBoxColumn16 = new DataGridViewTextBoxColumn(), "colGoodsSpec", "规格", "Goods.GoodsSpec"),
                column(this.dataGridViewTextBoxColumn17 = new DataGridViewTextBoxColumn(), "colUnit", "单位", "Unit"),
                column(this.dataGridViewTextBoxColumn18 = new DataGridViewTextBoxColumn(), "colUnitCount", "单位数量", "UnitCount"),
                column(this.dataGridViewTextBoxColumn19 = new DataGridViewTextBoxColumn(), "colDetailCount", "数量", "Count"),
                column(this.dataGridViewTextBoxColumn20 = new DataGridViewTextBoxColumn(), "colPrice", "单价", "Price"),
                column(this.dataGridViewTextBoxColumn21 = new DataGridViewTextBoxColumn(), "colDetailAmount", "金额", "Amount"),
                column(this.dataGridViewTextBoxColumn22 = new DataGridViewTextBoxColumn(), "colCost", "成本", "Cost"),
                column(this.dataGridViewTextBoxColumn23 = new DataGridViewTextBoxColumn(), "colWarehouse", "仓库", "Warehouse.Name"),
                column(this.dataGridViewTextBoxColumn24 = new DataGridViewTextBoxColumn(), "colSN", "序列号", "SN"),
                column(this.dataGridViewTextBoxColumn25 = new DataGridViewTextBoxColumn(), "colDetailRemark", "备注", "Remark"),
                column(this.dataGridViewTextBoxColumn26 = new DataGridViewTextBoxColumn(), "colDetailTime", "时间", "CreateTime") });
            this.dgvMySalesDetail.ShowPropertyPaths();
            this.splitContainer1.Panel2.Controls.Add(this.dgvMySalesDetail);
            this.splitContainer1.Panel2.Controls.Add(this.toolStrip2);
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.Controls.Add(this.splitContainer1);
            this.Name = "ucSalesList";
            this.Size = new System.Drawing.Size(900, 600);
            this.Load += (s, e) => this.LoadData();
            this.ResumeLayout(false);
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
            var item = this.cmbRecordStatus.SelectedItem as RecordStatusTTSService.RecordStatusItem;
            SetRecordStatus(item == null ? null : item.Value);
            _LoadData(GetFilter());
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
            var sales = dgvMySales.DataBoundItem<MySales>();
            if (sales != null)
                Print(sales);
        }

        void dgvMySales_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            var sales = dgvMySales.DataBoundItem<MySales>();
            if (sales != null)
                _LoadSalesDetailData(new MySalesDetailFilter { Sales = sales });
        }

        #endregion  控件事件

        public void HideInventoryAmount()
        {
            this.dataGridViewTextBoxColumn22.Visible = false;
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
                    // example, a selected item whose Value is a status sets that status here.
                    var item = this.cmbRecordStatus.SelectedItem as RecordStatusTTSService.RecordStatusItem;
                    filter.RecordStatus = item.Value;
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
        /// It reads ClientContent.CurrentUser directly, so it must run after login has set that
        /// user.
        /// </summary>
        private void fillOtherFilter(MySalesFilter filter)
        {
            filter.ClientID = ConstantFieldValue.ClientID;
            filter.SubID = ClientContent.CurrentUser.Id;
        }

        private void SetRecordStatus(RecordStatus? status)
        {
            GetFilter().RecordStatus = status;
        }
        #endregion  獲取查詢表單

        #region 加载数据

        void _LoadData(MySalesFilter filter, ulong selectId = 0, int pageIndex = 1)
        {
            try
            {
                _LoadDataPaging(filter, selectId, pageIndex);
            }
            catch (Exception ex)
            {
                _log.Error(ex.Message);
                MessageBoxEx.Show(ex.Message);
            }
        }

        void _LoadDataPaging(MySalesFilter filter, ulong selectId = 0, int pageIndex = 1)
        {
            // The slips of the status chosen, of this installation and user, a page at a time.
            int total;
            var list = new Store().Page<MySales>(pageIndex, filter.PageSize, s => (filter.RecordStatus == null || s.RecordStatus == filter.RecordStatus)
                && (string.IsNullOrEmpty(filter.ClientID) || s.ClientID == filter.ClientID)
                && (filter.SubID == 0 || (s.User != null && s.User.Id == filter.SubID)), out total);
            dgvMySales.SetDataSource(list, Math.Max(list.FindIndex(s => s.Id == selectId), 0));
            winFormPager1.Bind(pageIndex, total, filter.PageSize, OnPageChanged);
            label1.Text = "共 " + total + " 单";
            var sales = dgvMySales.DataBoundItem<MySales>();
            _LoadSalesDetailData(new MySalesDetailFilter { Sales = sales });
        }

        private void OnPageChanged(int pageIndex, int pageSize)
        {
            _LoadData(GetFilter(), 0, pageIndex);
        }

        #region 获取销售单明细

        private void _LoadSalesDetailData(MySalesDetailFilter filter)
        {
            _LoadSalesDetailDataPaging(filter);
        }

        private void _LoadSalesDetailDataPaging(MySalesDetailFilter filter)
        {
            var sales = filter.Sales == null ? null : new Store().Get<MySales>(filter.Sales.Id);
            dgvMySalesDetail.SetDataSource(sales == null || sales.Details == null ? new System.Collections.Generic.List<MySalesDetail>() : sales.Details);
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
            using (var preview = new frmPrintSalesPreview(sales))
                preview.ShowDialog();
        }

        /// <summary>
        /// Uses the same template check as Print: a null CurrentPrintId means no template is
        /// selected, so the method returns straight away.
        /// </summary>
        static public void PrintPos(MySales sales)
        {
            var templateId = SalesBillPrintHelper.CurrentPrintId;
            if (templateId == null) return;
            using (var preview = new frmPrintSalesPreview(sales, true))
                preview.ShowDialog();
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
            // Print the slip chosen.
            var sales = dgvMySales.DataBoundItem<MySales>();
            if (sales == null)
            {
                MessageBoxEx.Show("请选择销售单");
                return;
            }
            Print(sales);
        }

        private void toolStripItem2_Click(object sender, EventArgs e)
        {
            // The columns of the slips.
            using (var form = new frmColumnVisible(dgvMySales.Columns))
                form.ShowDialog(this);
        }

        private void toolStripItem3_Click(object sender, EventArgs e)
        {
            // The columns of the lines.
            using (var form = new frmColumnVisible(dgvMySalesDetail.Columns))
                form.ShowDialog(this);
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
