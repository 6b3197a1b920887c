/*
 * Declares the cashier window and three dialogs as Windows Forms classes: frmCashier derives
 * directly from Form, while frmCash, frmNumInput and frmOrderAdd derive from frmNoBorderForm. Each
 * class holds its child controls in private fields, owns an IContainer named components, and has
 * an InitializeComponent method and a Dispose(bool) override. The dialogs take their inputs
 * through constructor parameters. frmCash receives an amount, a customer and a remark. frmNumInput
 * receives a title plus either a decimal range or a password. frmOrderAdd receives a list of sales
 * detail rows and a customer.
 */
using Common;
using DataAgent;
using Entity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Client
{
    public class frmCashier : Form
    {
        /// <summary>
        /// Public, unlike most controls in this class, so code outside frmCashier can reach this
        /// label directly.
        /// </summary>
        public Label btnQSearch;

        private IContainer components;

        private Button button1;

        private Button buttonX2;

        private Label buttonX4;

        private Panel panel3;

        private TextBoxEx txtBarcode;

        private Panel panel6;

        private PictureBox pictureBox1;

        /// <summary>
        /// Public, so other classes can read or set the shop name shown on this label.
        /// </summary>
        public Label labShopName;

        private Panel panel1;

        /// <summary>
        /// This resolves to System.Windows.Forms.Timer, because no other imported namespace
        /// declares a Timer type, so its Tick event is raised on the UI thread.
        /// </summary>
        private Timer timer1;

        private RoundLabel btnCash;

        private Panel panel8;

        private Panel panel5;

        private Label labGoodsAmount;

        private Label labGoodsTotal;

        private Label labAmount;

        private Label labRuleDiscountAmount;

        private Label labSpecDiscountAmount;

        private Label labMempriceAmount;

        private Label labelX9;

        private Label labelX10;

        /// <summary>
        /// Customer panel control; the selected MyCustomer is handed to SetCustomer, which takes
        /// the same entity type the dialogs below receive.
        /// </summary>
        private ucCustomerInfo ucCustomerInfo1;

        private Label labelX11;

        private Label labelX12;

        private Panel panel4;

        private FlowLayoutPanel flowLayoutPanel2;

        private Button btnRemark;

        private Button btnPrint;

        private Button btnOrder;

        private Button btnSelect;

        private Button btnCustomer;

        private Button btnMemberPrice;

        private Button btnSpecA;

        private Button btnRuleDiscount;

        private Button btnDelete;

        private Button btnClear;

        private FlowLayoutPanel cateBtnPanel;

        private Button btnAllItem;

        private Label labGoodsNum;

        private Panel goodscateBtn;

        private Label labCateTitle;

        private Panel panelCate;

        private Button btnCateSearch;

        private FlowLayoutPanel CateFlowLayoutPanel;

        public frmCashier()
        {
        }

        private void frmCashier_Shown(object sender, EventArgs e)
        {
        }

        private void frmCashier_PreviewKeyDown(object sender, KeyEventArgs e)
        {
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
        }

        private void frmCashier_ResizeEnd(object sender, EventArgs e)
        {
        }

        private void btnScale_Click(object sender, EventArgs e)
        {
        }

        private void flowLayoutPanel1_Resize(object sender, EventArgs e)
        {
        }

        private Size GetCateButtonSize(Size availBounds)
        {
            return default(Size);
        }

        private void GetGoodsCateButton()
        {
        }

        /// <summary>
        /// Both parameters are optional, so callers can pass only a search word, or a word together
        /// with the button that triggered the load.
        /// </summary>
        private void GetGoods(string wd = "", Button btn = null)
        {
        }

        /// <summary>
        /// Both parameters are optional, so the method can be called with a category alone or
        /// together with the category button that was pressed.
        /// </summary>
        private void GetGoodsByCate(string cate = "", Button cateBtn = null)
        {
        }

        private void initViewByCashierType(bool isMetering)
        {
        }

        private void SearchGoods(string wd)
        {
        }

        private void addGoodsItem(Entity.MyGoods goods)
        {
        }

        private void Calculate()
        {
        }

        private void btnCash_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Public, unlike the other handlers here, so code outside frmCashier can mark a category
        /// button as selected; isMetering defaults to false when omitted.
        /// </summary>
        public void CateBtnSelected(Button btn, bool isMetering = false)
        {
        }

        private void ucNumSelectBtn_Clicked(object sender, EventArgs e)
        {
        }

        private void GoodsItem_ItemClicked(object sender, EventArgs e)
        {
        }

        private void GoodsItem_RefreshPosition(object sender, EventArgs e)
        {
        }

        private ucGoodsCartItem GetSelectedCartItem()
        {
            return null;
        }

        private void btnRemark_Click(object sender, EventArgs e)
        {
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
        }

        private void btnOrder_Click(object sender, EventArgs e)
        {
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
        }

        private void btnCustomer_Click(object sender, EventArgs e)
        {
        }

        private void btnMemberPrice_Click(object sender, EventArgs e)
        {
        }

        private void btnSpecA_Click(object sender, EventArgs e)
        {
        }

        private void btnRuleDiscount_Click(object sender, EventArgs e)
        {
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
        }

        private void InitializeComponent()
        {
        }

        private void btnQSearch_Click(object sender, EventArgs e)
        {
        }

        private void SetCustomer(MyCustomer customer)
        {
        }
    }
    /// <summary>
    /// Cash payment dialog for a given amount, customer and remark; _amount and _remark hold the
    /// amount and remark values for the dialog's lifetime.
    /// </summary>
    public class frmCash : frmNoBorderForm
    {
        private decimal _amount;

        private string _remark;

        private IContainer components;

        private Label labelX4;

        private TextBox txtPay;

        private Label labelX1;

        private Button btnCash;

        private TextBox txtRemark;

        private Label labelX12;

        private TextBox txtChange;

        private Label labelX2;

        private TextBox txtTotal;

        private Label labelX3;

        private TextBox txtAmount;

        private ucPayType btnPayCash;

        private CheckBox chkProductPrice;

        /// <summary>
        /// Expression-bodied with no setter or backing field, so every read returns true.
        /// </summary>
        public bool IsPrintPos => true;

        /// <summary>
        /// Takes the amount to be paid, the customer (a MyCustomer) and a remark, matching the
        /// _amount and _remark fields declared above.
        /// </summary>
        public frmCash(decimal amount, MyCustomer member, string remark)
        {
        }

        /// <summary>
        /// Parameterless overload, so the dialog can also be created without an amount, customer or
        /// remark.
        /// </summary>
        public frmCash()
        {
        }

        private void frmCash_Shown(object sender, EventArgs e)
        {
        }

        private void btnCash_Click(object sender, EventArgs e)
        {
        }

        private void txtPay_TextChanged(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
        }

        private void InitializeComponent()
        {
        }
    }
    public partial class frmNumInput : frmNoBorderForm
    {
        /// <summary>
        /// A public field rather than a property, so callers assign it directly on the instance
        /// after construction.
        /// </summary>
        public FinishedHandle Finished;

        private IContainer components;

        private Button buttonX1;

        private Button buttonX4;

        private TextBox txtNumContext;

        private Button No9Button;

        private Label labelX7;

        /// <summary>
        /// Private auto-properties, so the title, dot permission and value range can only be set
        /// from inside frmNumInput.
        /// </summary>
        private string Title { get; set; }

        private bool InputDot { get; set; }

        /// <summary>
        /// MinValue and MaxValue are decimals, so the allowed range can include fractional bounds
        /// when InputDot permits a decimal point.
        /// </summary>
        private decimal MinValue { get; set; }

        private decimal MaxValue { get; set; }

        /// <param name="title">标题</param>
        /// <param name="inputDot">是否能够输入小数点</param>
        /// <param name="min">最小值</param>
        /// <param name="max">最大值</param>
        public frmNumInput(string title, bool inputDot, decimal min, decimal max)
        {
        }

        /// <param name="title">标题</param>
        /// <param name="targetPassword">需对比的密码</param>
        public frmNumInput(string title, string targetPassword)
        {
        }

        /// <summary>
        /// Private, so it can be called only from inside frmNumInput; each public constructor also
        /// takes a title as its first parameter.
        /// </summary>
        private frmNumInput(string title)
        {
        }

        private void frmNumInput_Shown(object sender, EventArgs e)
        {
        }

        private void ButtonNum_Click(object sender, EventArgs e)
        {
        }

        private void btnBackSpace_Click(object sender, EventArgs e)
        {
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
        }

        private void btnDot_Click(object sender, EventArgs e)
        {
        }

        private void InitializeComponent()
        {
        }

        protected override void Dispose(bool disposing)
        {
        }

        private void frmNumInput_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void txtNumContext_KeyDown(object sender, KeyEventArgs e)
        {
        }
    }
    public class frmOrderAdd : frmNoBorderForm
    {
        /// <summary>
        /// The sales detail rows this dialog works on, typed as List&lt;MySalesDetail&gt; like the
        /// constructor's listOrderDetails parameter.
        /// </summary>
        private List<MySalesDetail> listOrderDetail;

        private IContainer components;

        private Panel panel4;

        private Label labelX7;

        private TextBoxEx txtOrderCode;

        private Button buttonX2;

        private Button buttonX3;

        private Panel panel2;

        private Label labelX6;

        private Label labelX4;

        private Label labelX3;

        private Label labelX2;

        private Label labelX1;

        private ucGoodsOrderItem ucGoodsOrderItem1;

        private Label buttonX1;

        /// <summary>
        /// Receives the sales detail rows and the customer the order is to be created for.
        /// </summary>
        public frmOrderAdd(List<MySalesDetail> listOrderDetails, MyCustomer member)
        {
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
        }

        private void BindOrderDetails()
        {
        }

        private void frmOrderAdd_Shown(object sender, EventArgs e)
        {
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
        }

        private void txtVip_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void btnMemberSearch_Click(object sender, EventArgs e)
        {
        }

        private void InitializeComponent()
        {
        }

        protected override void Dispose(bool disposing)
        {
        }
    }
}
