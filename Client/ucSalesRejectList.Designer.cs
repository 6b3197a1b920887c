using System.Windows.Forms;
using Common;
using Entity;

namespace Client;

partial class ucSalesRejectList
{
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.splitContainer1 = new SplitContainer();
        this.toolStrip = new ToolStrip();
        this.toolStripLabel1 = new ToolStripLabel("状态");
        this.cmbFilter = new ToolStripComboBox();
        this.BtnSearch = new ToolStripButton("查询");
        this.BtnReset = new ToolStripButton("重置");
        this.toolStripSeparator1 = new ToolStripSeparator();
        this.Btn_Add = new ToolStripButton("新增");
        this.tsbPrint = new ToolStripButton("打印");
        this.dgvOutProdList = new DataGridViewSummary();
        this.pageController = new WinFormPager();
        this.LabelNotice = new Label();
        this.toolStrip1 = new ToolStrip();
        this.toolStripLabel2 = new ToolStripLabel("明细");
        this.dgvOutProdListDetail = new DataGridViewSummary();
        this.splitContainer1.Panel1.SuspendLayout();
        this.splitContainer1.Panel2.SuspendLayout();
        this.SuspendLayout();
        // 
        // toolStrip: the status to list by (in RecordStatus order), search, reset, new slip, print
        // 
        this.cmbFilter.Name = "cmbFilter";
        this.cmbFilter.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cmbFilter.Items.AddRange(new object[] { "默认", "初始", "新增", "草稿", "有效", "完成", "反审", "取消", "作废" });
        this.BtnSearch.Name = "BtnSearch";
        this.BtnSearch.Click += new System.EventHandler(this.btnLocate_Click);
        this.BtnReset.Name = "BtnReset";
        this.BtnReset.Click += (s, e) => this.ucSalesRejectList_Load(s, e);
        this.Btn_Add.Name = "Btn_Add";
        this.Btn_Add.Click += new System.EventHandler(this.btb_Add_Click);
        this.tsbPrint.Name = "tsbPrint";
        this.tsbPrint.Click += (s, e) =>
        {
            var reject = this.dgvOutProdList.DataBoundItem<MySalesReject>();
            if (reject != null)
                Print(reject);
        };
        this.toolStrip.Items.AddRange(new ToolStripItem[] { this.toolStripLabel1, this.cmbFilter, this.BtnSearch, this.BtnReset, this.toolStripSeparator1, this.Btn_Add, this.tsbPrint });
        this.toolStrip.Name = "toolStrip";
        // 
        // dgvOutProdList: the slips
        // 
        System.Func<DataGridViewTextBoxColumn, string, string, string, DataGridViewTextBoxColumn> column = ControlExtensions.PathColumn;
        this.dgvOutProdList.Name = "dgvOutProdList";
        this.dgvOutProdList.Dock = DockStyle.Fill;
        this.dgvOutProdList.AutoGenerateColumns = false;
        this.dgvOutProdList.ReadOnly = true;
        this.dgvOutProdList.AllowUserToAddRows = false;
        this.dgvOutProdList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        this.dgvOutProdList.MultiSelect = false;
        this.dgvOutProdList.Columns.AddRange(new DataGridViewColumn[] {
            column(this.VouchCode = new DataGridViewTextBoxColumn(), "VouchCode", "单号", "Code"),
            column(this.VouchDate = new DataGridViewTextBoxColumn(), "VouchDate", "日期", "CreateTime"),
            column(this.BillTypeCode = new DataGridViewTextBoxColumn(), "BillTypeCode", "标题", "Title"),
            column(this.VouchState = new DataGridViewTextBoxColumn(), "VouchState", "状态", "RecordStatus"),
            column(this.SendUserName = new DataGridViewTextBoxColumn(), "SendUserName", "会员", "Customer.Name"),
            column(this.UserName = new DataGridViewTextBoxColumn(), "UserName", "经手人", "User.Name"),
            column(this.Remark = new DataGridViewTextBoxColumn(), "Remark", "备注", "Remark"),
            column(this.Id = new DataGridViewTextBoxColumn(), "Id", "Id", "Id") });
        this.Id.Visible = false;
        this.dgvOutProdList.ShowPropertyPaths();
        // Not while the list goes: the lines would be loaded into a grid already gone.
        this.dgvOutProdList.SelectionChanged += (s, e) =>
        {
            if (!this.Disposing && !this.IsDisposed && this.dgvOutProdList.IsHandleCreated)
                this.dgvOutProdList_SelectionChanged(s, e);
        };
        this.dgvOutProdList.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvOutProdList_CellDoubleClick);
        this.pageController.Name = "pageController";
        this.pageController.Dock = DockStyle.Bottom;
        this.pageController.PageChanged += (s, e) => this.ShowPage(this.GetFilter(), default, this.pageController.PageIndex);
        this.LabelNotice.Name = "LabelNotice";
        this.LabelNotice.Dock = DockStyle.Bottom;
        this.LabelNotice.Height = 22;
        this.LabelNotice.Text = "双击未审核的退货单可修改";
        this.splitContainer1.Panel1.Controls.Add(this.dgvOutProdList);
        this.splitContainer1.Panel1.Controls.Add(this.toolStrip);
        this.splitContainer1.Panel1.Controls.Add(this.LabelNotice);
        this.splitContainer1.Panel1.Controls.Add(this.pageController);
        // 
        // dgvOutProdListDetail: the lines of the slip chosen
        // 
        this.toolStrip1.Items.Add(this.toolStripLabel2);
        this.toolStrip1.Name = "toolStrip1";
        this.dgvOutProdListDetail.Name = "dgvOutProdListDetail";
        this.dgvOutProdListDetail.Dock = DockStyle.Fill;
        this.dgvOutProdListDetail.AutoGenerateColumns = false;
        this.dgvOutProdListDetail.ReadOnly = true;
        this.dgvOutProdListDetail.AllowUserToAddRows = false;
        this.dgvOutProdListDetail.Columns.AddRange(new DataGridViewColumn[] {
            column(this.RelatedCode = new DataGridViewTextBoxColumn(), "RelatedCode", "编号", "Goods.GoodsNo"),
            column(this.ProductName = new DataGridViewTextBoxColumn(), "ProductName", "商品", "Goods.GoodsName"),
            column(this.ProductSpec = new DataGridViewTextBoxColumn(), "ProductSpec", "规格", "Goods.GoodsSpec"),
            column(this.IntUnit = new DataGridViewTextBoxColumn(), "IntUnit", "单位", "Unit"),
            column(this.DoubleUnit = new DataGridViewTextBoxColumn(), "DoubleUnit", "单位数量", "UnitCount"),
            column(this.IntWeight = new DataGridViewTextBoxColumn(), "IntWeight", "数量", "Count"),
            column(this.DoubleWeight = new DataGridViewTextBoxColumn(), "DoubleWeight", "金额", "Amount"),
            column(this.Project = new DataGridViewTextBoxColumn(), "Project", "仓库", "Warehouse.Name"),
            column(this.ExecutedDate = new DataGridViewTextBoxColumn(), "ExecutedDate", "时间", "CreateTime"),
            column(this.DetailVouchCode = new DataGridViewTextBoxColumn(), "DetailVouchCode", "单号", "SalesReject.Code"),
            column(this.DetailRemark = new DataGridViewTextBoxColumn(), "DetailRemark", "备注", "Remark"),
            column(this.DetailId = new DataGridViewTextBoxColumn(), "DetailId", "Id", "Id") });
        this.DetailId.Visible = false;
        this.dgvOutProdListDetail.ShowPropertyPaths();
        this.splitContainer1.Panel2.Controls.Add(this.dgvOutProdListDetail);
        this.splitContainer1.Panel2.Controls.Add(this.toolStrip1);
        this.splitContainer1.Dock = DockStyle.Fill;
        this.splitContainer1.Orientation = Orientation.Horizontal;
        this.splitContainer1.Name = "splitContainer1";
        this.splitContainer1.Panel1.ResumeLayout(false);
        this.splitContainer1.Panel2.ResumeLayout(false);
        this.Controls.Add(this.splitContainer1);
        this.Name = "ucSalesRejectList";
        this.Size = new System.Drawing.Size(900, 600);
        this.Load += new System.EventHandler(this.ucSalesRejectList_Load);
        this.ResumeLayout(false);
    }
}
