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
            ucTextBarcode1.OnBrowser += delegate(ucTextboxBrowser a, DataGridViewRow r)
            {
                if (a.Row.Tag == null)
                {
                    return;
                }
                else
                {
                    frmInventoryPartSelectNew.OpenFrmChoose(this.dgvFlow);
                    // NewGoodsSaleCount and NewGoodsUnitPrice are static values on the chooser,
                    // read after OpenFrmChoose has been called for the same grid.
                    frmInventoryPartSelectNew.CallBackAfterOpenFrmInventoryFlowItemList(a.Row.Tag as MyGoods, frmInventoryPartSelectNew.NewGoodsSaleCount,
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

        private void SubmitAction(ActionButtonType a)
        {
        }

        private void InitializeDataGridViewEnity()
        {
        }

        private void LoadNewGoods(MyGoods a, MyWarehouse b, MyInventoryFlowItem e)
        {
        }

        private void tlsDelGoods_Click(object sender, EventArgs e)
        {
        }

        private void AddNewProblem(MyServiceDetailProblem a)
        {
        }

        private void AddNewPart(MyServiceDetailParts a)
        {
        }

        private void frmServiceAdd_Load(object sender, EventArgs e)
        {
        }

        //故障配件多条件选择
        private void ucTextBarcode1_Browser(ucTextboxBrowser a)
        {
            // Index 0 looks up faults exactly and index 1 looks them up fuzzily, both limited to
            // the model ID in m_Mas.RGoodsModel, so that model must be set for these two modes.
            // Index 2 searches without a model. Any other index, such as -1 when nothing is
            // selected, does nothing.
            if (cbQueryMode.SelectedIndex == 0)
            {
                ClientCommonFunction.BrowserProblemInfo(a, m_Mas.RGoodsModel.ID);
            }
            else if (cbQueryMode.SelectedIndex == 1)
            {
                ClientCommonFunction.BrowserProblemInfoFuzzy(a, m_Mas.RGoodsModel.ID);
            }
            else if (cbQueryMode.SelectedIndex == 2)
            {
                ClientCommonFunction.BrowserProblemInfo(a);
            }
        }

        //客户查找
        private void ucTxtBtnCustomer_Browser(ucTextboxBrowser a)
        {
            QueryUserBrowser f = new QueryUserBrowser();
            f.ParentForm = this.ParentForm;
            f.QuerySet = new QuerySet();
            // Only records whose Abandon value is 0 are offered.
            f.QuerySet.Add(false, "Abandon", 0);
            f.SelectCallBack += delegate(MyCustomer item)
            {
                // The row's Tag holds the MyCustomer object, and the visible cell shows Name and
                // Number. For example, Name "A" with Number "001" shows as "A(001)".
                a.Row.Tag = item;
                a.Row.Cells[ucTextBrowserCustomer.CellVText].Value = item.Name + "(" + item.Number + ")";
            };

            // The dialog is not opened here. Its ShowDialog is handed to the browser control,
            // which decides when to open it.
            a.CallBackForForm = f.ShowDialog;
        }

        //保外工程师查找
        private void ucTxtBtnWorker_Browser(ucTextboxBrowser a)
        {
            QueryUserBrowser f = new QueryUserBrowser();
            f.ParentForm = this.ParentForm;
            f.QuerySet = new QuerySet();
            f.QuerySet.Add(false, "Abandon", 0);
            f.SelectCallBack += delegate(MyUser item)
            {
                a.Row.Tag = item;
                // Engineers are shown as UserName followed by LoginName in brackets, not by Name
                // and Number.
                a.Row.Cells[ucTextBrowserWorker.CellVText].Value = item.UserName + "(" + item.LoginName + ")";
            };
            a.CallBackForForm = f.ShowDialog;
        }

        //查找收费项目
        private void ucTxtBtnPayType_Browser(ucTextboxBrowser a)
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
                a.Row.Tag = item;
                a.Row.Cells[ucTextBrowserPayType.CellVText].Value = item.Name + "(" + item.Number + ")";
            };

            a.CallBackForForm = f.ShowDialog;
        }

        //服务商查找
        private void ucTxtBtnServiceLeader_Browser(ucTextboxBrowser a)
        {
            QueryProcessBrowser f = new QueryProcessBrowser();
            f.ParentForm = this.ParentForm;
            f.QuerySet = new QuerySet();
            // The filter value is the literal text "{RServiceMode}", not an enum name. Unlike the
            // other browsers in this form, no Abandon filter is added.
            f.QuerySet.Add(false, "RServiceMode", "{RServiceMode}");
            f.SelectCallBack += delegate(MyProcess item)
            {
                a.Row.Tag = item;
                a.Row.Cells[ucTextBrowserServiceLeader.CellVText].Value = item.Name + "(" + item.Number + ")";
            };
            a.CallBackForForm = f.ShowDialog;
        }

        //描述
        private void txtExpendProject_Browser(ucTextboxBrowser a)
        {
            // Builds the description lookup entirely through
            // ClientCommonFunction.CallBackExpendProjectOut.
            ClientCommonFunction.CallBackExpendProjectOut(a);
        }

        private void cbReducepart_Leave(object sender, EventArgs e)
        {
        }

        private void TerminalDetailText_TextChanged(object sender, EventArgs e)
        {
        }

        private void tsbAddProblem_Click(object sender, EventArgs e)
        {
        }

        private void tsbDelProblem_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
        }

        private void InitializeComponent()
        {
        }
    }
}
