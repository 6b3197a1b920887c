/*
 * Registers one out-of-warranty quality-check service order through the shared EditForm<MyService>
 * base, collecting the customer, engineer, charge item, service provider, faults and parts. The
 * constructor must run InitializeComponent2(null), then InitializeComponent, then the grid and
 * barcode setup, and only then LoadNewForm, so the grids and handlers exist before the form loads.
 * Each lookup field opens a browser dialog. When the user picks an entry, the chosen entity is
 * kept in the browser row's Tag and the row shows it as "Name(Number)". Fault lookup depends on
 * cbQueryMode and, in two of its modes, on the goods model already held in m_Mas.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Common;
using DataAgent;
using Entity;
using log4net;

namespace Client
{
    /// <summary>
    /// 保外质检单增加窗口
    /// </summary>
    public class frmServiceAdd_QC : EditForm<MyService>
    {
        /// <summary>
        /// One logger shared by every instance of this form, named after the form type.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(frmServiceAdd_QC));

        private List<MyServiceDetailParts> ListParts { get; set; }
        /// <summary>
        /// Created empty when the form is built, so these lists are never null, even before
        /// anything is scanned.
        /// </summary>
        List<String> ScanSN = new List<string>();
        List<String> ScanGoods = new List<string>();
        /// <summary>
        /// A new form always starts in the RecordStatus.新增 state.
        /// </summary>
        RecordStatus status = RecordStatus.新增;
        /// <summary>
        /// These are public so a caller can fill them before the form is shown. Nothing here
        /// initializes them, so they stay null unless a caller assigns them.
        /// </summary>
        public List<MyProblem> ListProblemsPreAdd;
        public List<MyServiceDetailParts> ListPartsPreAdd;

        /// <summary>
        /// Starts false for every new instance.
        /// </summary>
        bool isLoaded = false;

        private IContainer components;
        private Label label1;
        private TextBox textBox1;
        private Label label2;
        private DateTimePicker dateTimePicker1;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private DateTimePicker dateTimePicker2;
        private Label label7;
        private DateTimePicker dateTimePicker3;
        private Label label8;
        private ImageList imageList1;
        private Panel panelProblem;
        private DataGridViewSummary dgvProblem;
        private ToolStrip toolStripProblem;
        private ToolStripButton tsbAddProblem;
        private ToolStripButton tsbDelProblem;
        private Panel panelFlow;
        private DataGridViewSummary dgvFlow;
        private ToolStrip toolStripFlow;
        private ToolStripButton tsbAddGoods;
        private ToolStripButton tsbDelGoods;
        private ToolTip toolTip1;
        private CheckBox checkBox1;
        private TextBox textBox2;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label12;
        private DataGridViewTextBoxColumn colProblem1;
        private DataGridViewTextBoxColumn colProblem2;
        private DataGridViewTextBoxColumn colProblem3;
        private DataGridViewTextBoxColumn colProblem4;
        private CheckBox checkBox2;
        private Label label13;
        private TextBox textBox3;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private ComboBox cbQueryMode;
        private Label label18;
        private ComboBox comboBox1;
        private ComboBox comboBox2;
        private TextBox textBox4;
        private Label label19;
        private TextBox textBox5;
        private Label label20;
        private TextBox textBox6;
        private Label label21;
        private TextBox textBox7;
        private Label label22;
        private Label label23;
        private TextBox textBox8;
        private ComboBox comboBox3;
        private Label label24;
        private Label label25;
        private ucSubmitButtons btnAction;
        private TextBoxEx textBoxEx1;
        private TextBoxEx textBoxEx2;
        private TextBoxEx textBoxEx3;
        private Label label26;
        private Label label27;
        private Label label28;
        private Label label29;
        private TextBoxEx textBoxEx4;
        private ToolStripButton toolStripButton1;
        private TextBox textBox9;
        private DateTimePicker dateTimePicker4;
        private Label label30;
        private ToolStripComboBox toolStripComboBox1;
        private DataGridViewTextBoxColumn colParts1;
        private DataGridViewTextBoxColumn colParts2;
        private DataGridViewTextBoxColumn colParts3;
        private DataGridViewTextBoxColumn colParts4;
        private DataGridViewTextBoxColumn colParts5;
        private DataGridViewTextBoxColumn colParts6;
        private DataGridViewTextBoxColumn colParts7;
        private DataGridViewTextBoxColumn colParts8;
        private DataGridViewTextBoxColumn colParts9;
        private Label label31;
        private ucTextboxBrowser ucTextBarcode1;
        private ucTextboxBrowser ucTextBrowserCustomer;
        private ucTextboxBrowser ucTextBrowserWorker;
        private ucTextboxBrowser ucTextBrowserPayType;
        private ucTextboxBrowser ucTextBrowserServiceLeader;

        /// <summary>
        /// Always returns true, whatever the order holds.
        /// </summary>
        public bool IsNeedPrint
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Always returns true, the same as IsNeedPrint.
        /// </summary>
        public bool IsNeedPrintTag
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 增加窗口
        /// </summary>
        public frmServiceAdd_QC()
        {
            // The null argument is passed on purpose, and this call runs before the designer setup
            // below.
            InitializeComponent2(null);
            InitializeComponent();


            #region 设置 数量 不可编辑
            // Columns are matched by their bound property name, not by their header or control
            // name. Any column bound to "Count" therefore becomes read-only, and the user can't
            // type a quantity into the parts grid.
            foreach (DataGridViewColumn column in this.dgvFlow.Columns)
            {
                if (column.DataPropertyName == "Count")
                {
                    column.ReadOnly = true;
                }
            }
            #endregion

            // When the barcode browser fires, a row that has no goods object in its Tag is
            // ignored. Otherwise the part chooser opens for dgvFlow, and the goods is then added
            // back with the count and unit price the chooser exposes.
            ucTextBarcode1.OnBrowser += delegate(ucTextboxBrowser browser, DataGridViewRow r)
            {
                if (browser.Row.Tag == null)
                {
                    return;
                }
                else
                {
                    frmInventoryPartSelectNew.OpenFrmChoose(this.dgvFlow);
                    // NewGoodsSaleCount and NewGoodsUnitPrice are static values on the chooser,
                    // read after OpenFrmChoose has been called for the same grid.
                    frmInventoryPartSelectNew.CallBackAfterOpenFrmInventoryFlowItemList(browser.Row.Tag as MyGoods, frmInventoryPartSelectNew.NewGoodsSaleCount,
                        frmInventoryPartSelectNew.NewGoodsUnitPrice, this.dgvFlow);
                }
            };
            // Runs last, after the grid columns and the browser handler are already set up.
            LoadNewForm();
        }

        private void txtReceiveUser_Enter(object sender, EventArgs e)
        {
        }

        private void InitializeucSubmitButtons()
        {
        }

        private void StandardiseNumber(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void StandardisePrice(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void dgvFlow_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void tbDealerDiscountRate_Leave(object sender, EventArgs e)
        {
        }

        private void tbServiceDiscountRate_Leave(object sender, EventArgs e)
        {
        }

        private void tbLeaderDiscountRate_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Saves the order with the chosen customer, engineer, charge item and provider, and its
        /// fault and part lines; its amount is the sum of the lines.
        /// </summary>
        private void SubmitAction(ActionButtonType buttonType)
        {
            m_Mas.Customer = ucTextBrowserCustomer.Row.Tag as MyCustomer;
            m_Mas.Worker = ucTextBrowserWorker.Row.Tag as MyUser;
            m_Mas.PayType = ucTextBrowserPayType.Row.Tag as MyPayType;
            m_Mas.Process = ucTextBrowserServiceLeader.Row.Tag as MyProcess;
            m_Mas.DetailsProblem = new List<MyServiceDetailProblem>();
            foreach (DataGridViewRow row in dgvProblem.Rows)
            {
                var line = (MyServiceDetailProblem)row.Tag;
                line.Amount = Convert.ToDecimal(row.Cells[colProblem3.Index].Value ?? 0m);
                line.Remark = Convert.ToString(row.Cells[colProblem4.Index].Value);
                m_Mas.DetailsProblem.Add(line);
            }
            m_Mas.DetailsParts = new List<MyServiceDetailParts>();
            foreach (DataGridViewRow row in dgvFlow.Rows)
            {
                m_Mas.DetailsParts.Add((MyServiceDetailParts)row.Tag);
            }
            m_Mas.Amount = 0;
            m_Mas.DetailsProblem.ForEach(p => m_Mas.Amount += p.Amount);
            m_Mas.DetailsParts.ForEach(p => m_Mas.Amount += p.Amount);
            m_Mas.CreateTime = DateTime.Now;
            m_Mas.Status = ServiceBillStatus.Greated;
            if (string.IsNullOrEmpty(m_Mas.No))
            {
                m_Mas.No = "FW" + m_Mas.CreateTime.ToString("yyyyMMddHHmmssfff");
            }
            Data = new Store().Save(m_Mas);
            DialogResult = DialogResult.OK;
        }

        private void InitializeDataGridViewEnity()
        {
        }

        private void LoadNewGoods(MyGoods goods, MyWarehouse warehouse, MyInventoryFlowItem flowItem)
        {
        }

        private void tlsDelGoods_Click(object sender, EventArgs e)
        {
            if (dgvFlow.CurrentRow != null)
            {
                dgvFlow.Rows.Remove(dgvFlow.CurrentRow);
            }
        }

        private void AddNewProblem(MyServiceDetailProblem detail)
        {
            int i = dgvProblem.Rows.Add(detail.Problem.Name, detail.Problem.Category, detail.Amount, detail.Remark);
            dgvProblem.Rows[i].Tag = detail;
        }

        private void AddNewPart(MyServiceDetailParts detail)
        {
        }

        private void frmServiceAdd_Load(object sender, EventArgs e)
        {
        }

        //故障配件多条件选择
        private void ucTextBarcode1_Browser(ucTextboxBrowser browser)
        {
            // Index 0 looks up faults exactly and index 1 looks them up fuzzily, both limited to
            // the model ID in m_Mas.RGoodsModel, so that model must be set for these two modes.
            // Index 2 searches without a model. Any other index, such as -1 when nothing is
            // selected, does nothing.
            if (cbQueryMode.SelectedIndex == 0)
            {
                ClientCommonFunction.BrowserProblemInfo(browser, m_Mas.RGoodsModel.Id);
            }
            else if (cbQueryMode.SelectedIndex == 1)
            {
                ClientCommonFunction.BrowserProblemInfoFuzzy(browser, m_Mas.RGoodsModel.Id);
            }
            else if (cbQueryMode.SelectedIndex == 2)
            {
                ClientCommonFunction.BrowserProblemInfo(browser);
            }
        }

        //客户查找
        private void ucTxtBtnCustomer_Browser(ucTextboxBrowser browser)
        {
            QueryCustomerBrowser f = new QueryCustomerBrowser();
            f.ParentForm = this.ParentForm;
            f.QuerySet = new QuerySet();
            // Only records whose Abandon value is 0 are offered.
            f.QuerySet.Add(false, "Abandon", 0);
            f.SelectCallBack += delegate(MyCustomer item)
            {
                // The row's Tag holds the MyCustomer object, and the visible cell shows Name and
                // Number. For example, Name "A" with Number "001" shows as "A(001)".
                browser.Row.Tag = item;
                browser.Row.Cells[ucTextBrowserCustomer.CellVText].Value = item.Name + "(" + item.Number + ")";
            };

            // The dialog is not opened here. Its ShowDialog is handed to the browser control,
            // which decides when to open it.
            browser.CallBackForForm = f.ShowDialog;
        }

        //保外工程师查找
        private void ucTxtBtnWorker_Browser(ucTextboxBrowser browser)
        {
            QueryUserBrowser f = new QueryUserBrowser();
            f.ParentForm = this.ParentForm;
            f.QuerySet = new QuerySet();
            f.QuerySet.Add(false, "Abandon", 0);
            f.SelectCallBack += delegate(MyUser item)
            {
                browser.Row.Tag = item;
                // Engineers are shown as the user's name followed by the login id in brackets, not by
                // Name and Number.
                browser.Row.Cells[ucTextBrowserWorker.CellVText].Value = item.Name + "(" + item.UserId + ")";
            };
            browser.CallBackForForm = f.ShowDialog;
        }

        //查找收费项目
        private void ucTxtBtnPayType_Browser(ucTextboxBrowser browser)
        {
            QueryPayTypeBrowser f = new QueryPayTypeBrowser();
            f.ParentForm = this.ParentForm;
            f.QuerySet = new QuerySet();
            f.QuerySet.Add(false, "Abandon", 0);
            // A second filter limits charge items to ServiceMode.保外, using the enum member's name
            // as the filter value.
            f.QuerySet.Add(false, "RServiceMode", ServiceMode.保外.ToString());
            f.SelectCallBack += delegate(MyPayType item)
            {
                browser.Row.Tag = item;
                browser.Row.Cells[ucTextBrowserPayType.CellVText].Value = item.Name + "(" + item.Number + ")";
            };

            browser.CallBackForForm = f.ShowDialog;
        }

        //服务商查找
        private void ucTxtBtnServiceLeader_Browser(ucTextboxBrowser browser)
        {
            QueryProcessBrowser f = new QueryProcessBrowser();
            f.ParentForm = this.ParentForm;
            f.QuerySet = new QuerySet();
            // The filter value is the literal text "{RServiceMode}", not an enum name. Unlike the
            // other browsers in this form, no Abandon filter is added.
            f.QuerySet.Add(false, "RServiceMode", "{RServiceMode}");
            f.SelectCallBack += delegate(MyProcess item)
            {
                browser.Row.Tag = item;
                browser.Row.Cells[ucTextBrowserServiceLeader.CellVText].Value = item.Name + "(" + item.Number + ")";
            };
            browser.CallBackForForm = f.ShowDialog;
        }

        //描述
        private void txtExpendProject_Browser(ucTextboxBrowser browser)
        {
            // Builds the description lookup entirely through
            // ClientCommonFunction.CallBackExpendProjectOut.
            ClientCommonFunction.CallBackExpendProjectOut(browser);
        }

        private void cbReducepart_Leave(object sender, EventArgs e)
        {
        }

        private void TerminalDetailText_TextChanged(object sender, EventArgs e)
        {
        }

        private void tsbAddProblem_Click(object sender, EventArgs e)
        {
            var f = new QueryBrowser<MyProblem>();
            f.SelectCallBack += delegate(MyProblem item)
            {
                AddNewProblem(new MyServiceDetailProblem { Problem = item });
            };
            f.ShowDialog(this);
        }

        private void tsbDelProblem_Click(object sender, EventArgs e)
        {
            if (dgvProblem.CurrentRow != null)
            {
                dgvProblem.Rows.Remove(dgvProblem.CurrentRow);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.ucTextBrowserCustomer = new ucTextboxBrowser();
            this.ucTextBrowserWorker = new ucTextboxBrowser();
            this.ucTextBrowserPayType = new ucTextboxBrowser();
            this.ucTextBrowserServiceLeader = new ucTextboxBrowser();
            this.label18 = new Label();
            this.cbQueryMode = new ComboBox();
            this.ucTextBarcode1 = new ucTextboxBrowser();
            this.panelProblem = new Panel();
            this.dgvProblem = new DataGridViewSummary();
            this.colProblem1 = new DataGridViewTextBoxColumn();
            this.colProblem2 = new DataGridViewTextBoxColumn();
            this.colProblem3 = new DataGridViewTextBoxColumn();
            this.colProblem4 = new DataGridViewTextBoxColumn();
            this.toolStripProblem = new ToolStrip();
            this.tsbAddProblem = new ToolStripButton();
            this.tsbDelProblem = new ToolStripButton();
            this.panelFlow = new Panel();
            this.dgvFlow = new DataGridViewSummary();
            this.colParts1 = new DataGridViewTextBoxColumn();
            this.colParts2 = new DataGridViewTextBoxColumn();
            this.colParts3 = new DataGridViewTextBoxColumn();
            this.colParts4 = new DataGridViewTextBoxColumn();
            this.colParts5 = new DataGridViewTextBoxColumn();
            this.toolStripFlow = new ToolStrip();
            this.tsbDelGoods = new ToolStripButton();
            this.btnAction = new ucSubmitButtons();
            this.SuspendLayout();
            Label[] labels = { label1, label2, label3, label4, label18, label5 };
            string[] texts = { "客户", "保外工程师", "收费项目", "服务商", "故障配件", "查找方式" };
            Control[] inputs = { ucTextBrowserCustomer, ucTextBrowserWorker, ucTextBrowserPayType, ucTextBrowserServiceLeader, ucTextBarcode1, cbQueryMode };
            string[] names = { "ucTextBrowserCustomer", "ucTextBrowserWorker", "ucTextBrowserPayType", "ucTextBrowserServiceLeader", "ucTextBarcode1", "cbQueryMode" };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].AutoSize = true;
                labels[i].Location = new System.Drawing.Point(12 + (i % 2) * 330, 15 + (i / 2) * 30);
                labels[i].Text = texts[i];
                inputs[i].Location = new System.Drawing.Point(100 + (i % 2) * 330, 12 + (i / 2) * 30);
                inputs[i].Name = names[i];
                inputs[i].Size = new System.Drawing.Size(220, 21);
                inputs[i].TabIndex = i;
            }
            this.ucTextBrowserCustomer.Browse += this.ucTxtBtnCustomer_Browser;
            this.ucTextBrowserWorker.Browse += this.ucTxtBtnWorker_Browser;
            this.ucTextBrowserPayType.Browse += this.ucTxtBtnPayType_Browser;
            this.ucTextBrowserServiceLeader.Browse += this.ucTxtBtnServiceLeader_Browser;
            this.ucTextBarcode1.Browse += this.ucTextBarcode1_Browser;
            this.cbQueryMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbQueryMode.Items.AddRange(new object[] { "按型号精确", "按型号模糊", "不限型号" });
            this.cbQueryMode.SelectedIndex = 2;
            // faults
            this.tsbAddProblem.Name = "tsbAddProblem";
            this.tsbAddProblem.Text = "增加故障";
            this.tsbAddProblem.Click += new EventHandler(this.tsbAddProblem_Click);
            this.tsbDelProblem.Name = "tsbDelProblem";
            this.tsbDelProblem.Text = "删除故障";
            this.tsbDelProblem.Click += new EventHandler(this.tsbDelProblem_Click);
            this.toolStripProblem.Items.AddRange(new ToolStripItem[] { this.tsbAddProblem, this.tsbDelProblem });
            this.toolStripProblem.Name = "toolStripProblem";
            this.colProblem1.HeaderText = "故障";
            this.colProblem1.ReadOnly = true;
            this.colProblem2.HeaderText = "分类";
            this.colProblem2.ReadOnly = true;
            this.colProblem3.HeaderText = "服务费用";
            this.colProblem4.HeaderText = "备注";
            this.dgvProblem.AllowUserToAddRows = false;
            this.dgvProblem.Columns.AddRange(new DataGridViewColumn[] { this.colProblem1, this.colProblem2, this.colProblem3, this.colProblem4 });
            this.dgvProblem.Dock = DockStyle.Fill;
            this.dgvProblem.Name = "dgvProblem";
            this.panelProblem.Controls.Add(this.dgvProblem);
            this.panelProblem.Controls.Add(this.toolStripProblem);
            this.panelProblem.Location = new System.Drawing.Point(12, 105);
            this.panelProblem.Size = new System.Drawing.Size(640, 150);
            // parts
            this.tsbDelGoods.Name = "tsbDelGoods";
            this.tsbDelGoods.Text = "删除配件";
            this.tsbDelGoods.Click += new EventHandler(this.tlsDelGoods_Click);
            this.toolStripFlow.Items.Add(this.tsbDelGoods);
            this.toolStripFlow.Name = "toolStripFlow";
            this.colParts1.HeaderText = "配件";
            this.colParts2.HeaderText = "单位";
            this.colParts3.HeaderText = "数量";
            this.colParts3.DataPropertyName = "Count";
            this.colParts4.HeaderText = "单价";
            this.colParts5.HeaderText = "金额";
            this.dgvFlow.AllowUserToAddRows = false;
            this.dgvFlow.ReadOnly = true;
            this.dgvFlow.Columns.AddRange(new DataGridViewColumn[] { this.colParts1, this.colParts2, this.colParts3, this.colParts4, this.colParts5 });
            this.dgvFlow.Dock = DockStyle.Fill;
            this.dgvFlow.Name = "dgvFlow";
            this.panelFlow.Controls.Add(this.dgvFlow);
            this.panelFlow.Controls.Add(this.toolStripFlow);
            this.panelFlow.Location = new System.Drawing.Point(12, 265);
            this.panelFlow.Size = new System.Drawing.Size(640, 150);
            this.btnAction.Location = new System.Drawing.Point(452, 425);
            this.btnAction.Name = "btnAction";
            this.btnAction.Size = new System.Drawing.Size(200, 30);
            this.btnAction.Submit += this.SubmitAction;
            this.ClientSize = new System.Drawing.Size(664, 465);
            this.Controls.AddRange(labels);
            this.Controls.AddRange(inputs);
            this.Controls.Add(this.panelProblem);
            this.Controls.Add(this.panelFlow);
            this.Controls.Add(this.btnAction);
            this.Name = "frmServiceAdd_QC";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "保外质检单";
            this.Load += new EventHandler(this.frmServiceAdd_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
