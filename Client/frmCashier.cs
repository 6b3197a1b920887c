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
using System.Linq;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// Cashier main window: scanned or picked goods become cart lines in panel6, and every change
    /// to the lines, the member, the member-price switch, the whole-sale special price or the
    /// discount rate ends in Calculate, which rewrites the total labels. Checkout reads the payable
    /// total back from labAmount, runs frmCash, and saves a valid slip through SaveSales. Holding
    /// an order passes the cart lines to frmOrderAdd, which saves them as a draft slip. A
    /// successful checkout or hold clears the cart and resets every pricing setting.
    /// </summary>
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

        /// <summary>
        /// Despite its name this is a label; timer1_Tick writes the current date and time into it
        /// once a second.
        /// </summary>
        private Label buttonX4;

        private Panel panel3;

        /// <summary>
        /// One shared input box: Enter searches a barcode, and the remark, member and goods-search
        /// buttons each read its trimmed text and then clear it (the goods search does not clear
        /// it).
        /// </summary>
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

        /// <summary>
        /// Holds the goods total as "F2" text; btnSpecA_Click parses it back to get the upper bound
        /// for the special price.
        /// </summary>
        private Label labGoodsAmount;

        private Label labGoodsTotal;

        /// <summary>
        /// Holds the payable total as "F2" text; btnCash_Click and NewSales parse it back, so the
        /// rounded, displayed value is what gets charged.
        /// </summary>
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

        /// <summary>
        /// Holds one button per goods category, built by GetGoodsCateButton and resized by
        /// frmCashier_ResizeEnd.
        /// </summary>
        private FlowLayoutPanel cateBtnPanel;

        private Button btnAllItem;

        /// <summary>
        /// Shows how many goods ShowGoods listed, followed by a unit word.
        /// </summary>
        private Label labGoodsNum;

        private Panel goodscateBtn;

        private Label labCateTitle;

        private Panel panelCate;

        private Button btnCateSearch;

        /// <summary>
        /// Holds the goods tiles; ShowGoods disposes the old tiles and refills it on every category
        /// change or search.
        /// </summary>
        private FlowLayoutPanel CateFlowLayoutPanel;

        public frmCashier()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once, when the window is first shown. SetCustomer(null) resets the member and the
        /// member-price switch. The category buttons are built and every goods item is listed with
        /// the All button highlighted, then the totals are drawn for the empty cart and focus goes
        /// to the barcode box for the scanner.
        /// </summary>
        private void frmCashier_Shown(object sender, EventArgs e)
        {
            labShopName.Text = Module.Main.CurrentStore.Name;
            SetCustomer(null);
            GetGoodsCateButton();
            GetGoodsByCate("", btnAllItem);
            Calculate();
            txtBarcode.Focus();
        }

        /// <summary>
        /// Hooked to txtBarcode.KeyDown, not to the form's PreviewKeyDown. Blank input does
        /// nothing, and Handled stops the Enter key from being processed further.
        /// </summary>
        private void frmCashier_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the barcode box searches the barcode scanned or typed.
            if (e.KeyCode == Keys.Enter && txtBarcode.Text.Trim().Length > 0)
            {
                SearchGoods(txtBarcode.Text.Trim());
                txtBarcode.Clear();
                e.Handled = true;
            }
        }

        /// <summary>
        /// timer1 is enabled in InitializeComponent with a 1000 ms interval, so the clock label
        /// refreshes every second.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            buttonX4.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// Re-applies the computed size to every category button after a resize, because the
        /// buttons were sized once when GetGoodsCateButton created them.
        /// </summary>
        private void frmCashier_ResizeEnd(object sender, EventArgs e)
        {
            foreach (Control btn in cateBtnPanel.Controls)
                btn.Size = GetCateButtonSize(cateBtnPanel.ClientSize);
        }

        /// <summary>
        /// Toggles between maximized and normal; it is wired to the full-screen button in the title
        /// bar panel.
        /// </summary>
        private void btnScale_Click(object sender, EventArgs e)
        {
            this.WindowState = this.WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
        }

        private void flowLayoutPanel1_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fits six buttons per row: a 600-pixel-wide panel gives 600 / 6 - 6 = 94, while a
        /// 300-pixel panel gives 44, which is raised to the 60-pixel minimum.
        /// </summary>
        private Size GetCateButtonSize(Size availBounds)
        {
            // Six buttons a row.
            return new Size(Math.Max(availBounds.Width / 6 - 6, 60), 36);
        }

        /// <summary>
        /// Rebuilds the category buttons from every MyGoodsCate in the store. Each button carries
        /// its category name in Tag, and the click lambda captures that button, so the click loads
        /// that category and highlights the same button.
        /// </summary>
        private void GetGoodsCateButton()
        {
            cateBtnPanel.Controls.Clear();
            foreach (var cate in new Store().List<MyGoodsCate>())
            {
                var btn = new Button { Name = "cate_" + cate.CateName, Text = cate.CateName, Tag = cate.CateName, Size = GetCateButtonSize(cateBtnPanel.ClientSize) };
                btn.Click += (s, e) => GetGoodsByCate((string)btn.Tag, btn);
                cateBtnPanel.Controls.Add(btn);
            }
        }

        /// <summary>
        /// Both parameters are optional, so callers can pass only a search word, or a word together
        /// with the button that triggered the load.
        /// </summary>
        private void GetGoods(string wd = "", Button btn = null)
        {
            // Highlights btn among the category buttons; btnCateSearch, which passes itself, is
            // not in that set, so a search leaves no category button highlighted.
            CateBtnSelected(btn);
            // An empty word lists every item; otherwise a name or pinyin containing the word, or
            // an exact GoodsNo, matches, with a null name or pinyin treated as empty. For example,
            // "12" matches a name containing "12" or GoodsNo "12", but not GoodsNo "123".
            ShowGoods(new Store().List<MyGoods>(g => wd.Length == 0 || (g.GoodsName ?? "").Contains(wd) || g.GoodsNo == wd || (g.GoodsPinyin ?? "").Contains(wd)));
        }

        /// <summary>
        /// Both parameters are optional, so the method can be called with a category alone or
        /// together with the category button that was pressed.
        /// </summary>
        private void GetGoodsByCate(string cate = "", Button cateBtn = null)
        {
            CateBtnSelected(cateBtn);
            // An empty category lists all goods; otherwise only goods whose Xplx equals the
            // category name exactly.
            ShowGoods(new Store().List<MyGoods>(g => cate.Length == 0 || g.Xplx == cate));
        }

        /// <summary>
        /// Only the title text changes here; every shown caller leaves isMetering at false, so the
        /// plain goods title is shown.
        /// </summary>
        private void initViewByCashierType(bool isMetering)
        {
            labCateTitle.Text = isMetering ? "计量商品" : "商品";
        }

        private void SearchGoods(string wd)
        {
            // Exact match on Barcode1 or GoodsNo; if several goods match, the first one returned
            // is taken.
            var goods = new Store().List<MyGoods>(g => g.Barcode1 == wd || g.GoodsNo == wd).FirstOrDefault();
            if (goods == null)
            {
                MessageBoxEx.Show("没有找到条码为 " + wd + " 的商品");
                return;
            }
            addGoodsItem(goods);
        }

        private void addGoodsItem(Entity.MyGoods goods)
        {
            // The same goods again adds one to its line.
            var item = panel6.Controls.OfType<ucGoodsCartItem>().FirstOrDefault(c => c.Goods.Id == goods.Id);
            // Looks for an existing line by goods Id, so scanning the same item twice raises one
            // line's count instead of adding a second line.
            if (item == null)
            {
                // A new line starts at count 0 so that the shared increment below gives it 1; its
                // price is goods.FullPrice() and can later be changed through the price command.
                item = new ucGoodsCartItem(goods) { Price = goods.FullPrice(), Count = 0 };
                item.Click += (s, e) => SelectCartItem((ucGoodsCartItem)s);
                item.ControlClick = command => CartItem_Command(item, command);
                panel6.Controls.Add(item);
                // BringToFront puts the newest line at index 0 of panel6.Controls, which is why
                // CartItems reverses the collection.
                item.BringToFront();
            }
            // Every add ends the same way: the count goes up by one, the line becomes selected,
            // and the totals are recomputed.
            item.Count += 1;
            SelectCartItem(item);
            Calculate();
        }

        /// <summary>
        /// The cart's lines in the order they were added.
        /// </summary>
        private List<ucGoodsCartItem> CartItems()
        {
            // The newest line sits at index 0 because addGoodsItem calls BringToFront, so
            // reversing the collection gives the order the lines were added.
            return panel6.Controls.OfType<ucGoodsCartItem>().Reverse().ToList();
        }

        private static List<MySalesDetail> Details(List<ucGoodsCartItem> items)
        {
            // Builds fresh detail objects on each call, so frmOrderAdd can remove rows from its
            // list without touching the cart lines; UnitCount and Count both take the line count.
            return items.Select(i => new MySalesDetail { Goods = i.Goods, Unit = i.Goods.GoodsUnit, UnitCount = i.Count, Count = i.Count, Amount = i.Amount }).ToList();
        }

        /// <summary>
        /// Computes the totals in a fixed order: goods amount, then member discount, then
        /// special-price discount, then rate discount, each applied to what the earlier steps
        /// leave. For example, goods 100, member discount 10, special price 80 and rate 90 give
        /// spec 100 - 10 - 80 = 10, rule round(80 × 10 / 100, 2) = 8, and payable 72.
        /// </summary>
        private void Calculate()
        {
            var items = CartItems();
            decimal goodsAmount = items.Sum(i => i.Amount);
            // The member discount applies only while the member-price switch is on and a customer
            // is set, and only to lines whose MemberPrice1 is positive and below the line price;
            // each such line adds (price - member price) × count.
            decimal memberDiscount = useMemberPrice && customer != null
                ? items.Where(i => i.Goods.MemberPrice1 > 0 && i.Goods.MemberPrice1 < i.Price).Sum(i => (i.Price - i.Goods.MemberPrice1) * i.Count) : 0;
            // The special price replaces whatever remains after the member discount; Math.Max
            // keeps this discount at zero when the remainder is already at or below the special
            // price.
            decimal specDiscount = specPrice == null ? 0 : Math.Max(goodsAmount - memberDiscount - specPrice.Value, 0);
            // rulePercent is the share still charged, so 100 means no discount; the result is
            // rounded to two decimals before it is subtracted.
            decimal ruleDiscount = Math.Round((goodsAmount - memberDiscount - specDiscount) * (100 - rulePercent) / 100, 2);
            labGoodsTotal.Text = items.Sum(i => i.Count).ToString();
            labGoodsAmount.Text = goodsAmount.ToString("F2");
            labMempriceAmount.Text = memberDiscount.ToString("F2");
            labSpecDiscountAmount.Text = specDiscount.ToString("F2");
            labRuleDiscountAmount.Text = ruleDiscount.ToString("F2");
            labAmount.Text = (goodsAmount - memberDiscount - specDiscount - ruleDiscount).ToString("F2");
        }

        private void btnCash_Click(object sender, EventArgs e)
        {
            var items = CartItems();
            if (items.Count == 0)
            {
                MessageBoxEx.Show("请先添加商品");
                return;
            }
            // The payable amount comes back from the label text, which holds the "F2" rounded
            // value Calculate wrote.
            decimal amount = decimal.Parse(labAmount.Text);
            using (var cash = new frmCash(amount, customer, remark))
            {
                if (cash.ShowDialog(this) != DialogResult.OK)
                    return;
                // The slip code is "XS" plus a millisecond timestamp. NewSales fills in the totals
                // first, and the lines below then replace Amount with what the dialog accepted.
                var sales = NewSales(items, RecordStatus.Valid, "XS" + DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                sales.Amount = cash.Amount;
                // Everything below the goods amount counts as discount: goods 100, accepted 70
                // gives a discount of 30; paid 100 then gives change of 30.
                sales.Discount = sales.GoodsAmount - cash.Amount;
                sales.Paid = cash.Paid;
                sales.Change = cash.Paid - cash.Amount;
                sales.PayType = cash.PayType;
                sales.Remark = cash.Remark;
                SaveSales(sales, Details(items));
                // Kept so btnPrint_Click can reprint this slip after the cart has been cleared.
                lastSales = sales;
                if (cash.IsPrintPos)
                    using (var preview = new frmPrintSalesPreview(sales, true))
                        preview.ShowDialog(this);
            }
            // Reached only after the dialog returns OK and the slip is saved; a cancelled dialog
            // returns earlier and leaves the cart as it was.
            ClearCart();
        }

        /// <summary>
        /// Public, unlike the other handlers here, so code outside frmCashier can mark a category
        /// button as selected; isMetering defaults to false when omitted.
        /// </summary>
        public void CateBtnSelected(Button btn, bool isMetering = false)
        {
            // btnAllItem sits outside cateBtnPanel, so it is added to the loop by hand. Passing
            // null, or a button not in this set, clears every highlight.
            foreach (var b in cateBtnPanel.Controls.OfType<Button>().Concat(new[] { btnAllItem }))
                b.BackColor = b == btn ? Color.SteelBlue : SystemColors.Control;
            initViewByCashierType(isMetering);
        }

        private void ucNumSelectBtn_Clicked(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Every goods tile created by ShowGoods is wired here, so clicking a tile adds one of that
        /// item to the cart.
        /// </summary>
        private void GoodsItem_ItemClicked(object sender, EventArgs e)
        {
            addGoodsItem(((ucGoodsCashierItem)sender).Goods);
        }

        private void GoodsItem_RefreshPosition(object sender, EventArgs e)
        {
        }

        private ucGoodsCartItem GetSelectedCartItem()
        {
            // selectedCartItem can still point at a line that RemoveCartItem or ClearCart already
            // removed; the Contains check turns such a stale reference into null.
            return selectedCartItem != null && panel6.Controls.Contains(selectedCartItem) ? selectedCartItem : null;
        }

        /// <summary>
        /// An empty barcode box clears the remark, and the button caption goes back to the plain
        /// label.
        /// </summary>
        private void btnRemark_Click(object sender, EventArgs e)
        {
            // The text in the barcode box becomes the remark of the sale.
            remark = txtBarcode.Text.Trim();
            txtBarcode.Clear();
            btnRemark.Text = remark.Length == 0 ? "备注" : "备注: " + remark;
        }

        /// <summary>
        /// Only the slip from the last checkout in this window can be reprinted; lastSales stays
        /// null until a checkout succeeds.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (lastSales == null)
            {
                MessageBoxEx.Show("没有可打印的销售单");
                return;
            }
            using (var preview = new frmPrintSalesPreview(lastSales))
                preview.ShowDialog(this);
        }

        private void btnOrder_Click(object sender, EventArgs e)
        {
            var items = CartItems();
            if (items.Count == 0)
            {
                MessageBoxEx.Show("请先添加商品");
                return;
            }
            // The dialog gets its own detail list from Details; the cart is cleared only when the
            // hold is saved with OK.
            var details = Details(items);
            using (var order = new frmOrderAdd(details, customer))
                if (order.ShowDialog(this) == DialogResult.OK)
                    ClearCart();
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            var list = new frmGoodsList();
            // Each item the goods list reports as selected is added to the cart one at a time, the
            // same way a scanned item is.
            list.Selected += (g, w, i) => addGoodsItem(g);
            list.ShowDialog(this);
        }

        private void btnCustomer_Click(object sender, EventArgs e)
        {
            // The number or phone in the barcode box picks the member; with none, the walk-in customer.
            var wd = txtBarcode.Text.Trim();
            txtBarcode.Clear();
            if (wd.Length == 0)
            {
                SetCustomer(null);
                return;
            }
            // The match is exact on the member number or the phone, and the first match is taken.
            var found = new Store().List<MyCustomer>(c => c.Number == wd || c.Phone == wd).FirstOrDefault();
            if (found == null)
                MessageBoxEx.Show("没有找到会员 " + wd);
            else
                SetCustomer(found);
        }

        private void btnMemberPrice_Click(object sender, EventArgs e)
        {
            if (customer == null)
            {
                MessageBoxEx.Show("请先选择会员");
                return;
            }
            // The switch can be turned on only while a customer is set; SetCustomer(null) turns it
            // off again.
            useMemberPrice = !useMemberPrice;
            btnMemberPrice.BackColor = useMemberPrice ? Color.SteelBlue : SystemColors.Control;
            Calculate();
        }

        private void btnSpecA_Click(object sender, EventArgs e)
        {
            // A special price for the whole sale, at most the amount of the goods.
            var input = new frmNumInput("整单特价", true, 0, decimal.Parse(labGoodsAmount.Text));
            // The dialog has already checked the range, so the parse is expected to succeed;
            // specPrice stays in force until ClearCart, and if goods are removed later Calculate
            // clamps the discount to zero.
            input.Finished = v => { specPrice = decimal.Parse(v); Calculate(); };
            input.ShowDialog(this);
        }

        private void btnRuleDiscount_Click(object sender, EventArgs e)
        {
            // A discount rate in percent: 90 takes a tenth off.
            var input = new frmNumInput("折扣(%)", false, 1, 100);
            input.Finished = v => { rulePercent = decimal.Parse(v); Calculate(); };
            input.ShowDialog(this);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Acts on the line last chosen by a click, a command or an add, provided it is still
            // in the cart.
            var item = GetSelectedCartItem();
            if (item == null)
            {
                MessageBoxEx.Show("请先选择要删除的商品");
                return;
            }
            RemoveCartItem(item);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // With an empty cart nothing happens and no confirmation is asked.
            if (panel6.Controls.Count > 0 && MessageUtil.ConfirmYesNo("确定要清空购物车吗?"))
                ClearCart();
        }

        /// <summary>
        /// Disposes the container that owns timer1, which stops the clock along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three areas: the title bar, the cart on the left and the goods area. Docking
        /// is resolved from the last control added back to the first, so panel1 takes the top
        /// first, panel4 the left, and panel8, added first, fills what is left. The same rule puts
        /// pictureBox1 left of the shop name and button1 at the far right.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.panel1 = new Panel();
            this.pictureBox1 = new PictureBox();
            this.labShopName = new Label();
            this.buttonX4 = new Label();
            this.button1 = new Button();
            this.buttonX2 = new Button();
            this.panel4 = new Panel();
            this.panel3 = new Panel();
            this.txtBarcode = new TextBoxEx();
            this.btnQSearch = new Label();
            this.panel6 = new Panel();
            this.panel5 = new Panel();
            this.ucCustomerInfo1 = new ucCustomerInfo();
            this.labelX9 = new Label();
            this.labGoodsTotal = new Label();
            this.labelX10 = new Label();
            this.labGoodsAmount = new Label();
            this.labelX11 = new Label();
            this.labMempriceAmount = new Label();
            this.labelX12 = new Label();
            this.labSpecDiscountAmount = new Label();
            this.labRuleDiscountAmount = new Label();
            this.labAmount = new Label();
            this.btnCash = new RoundLabel();
            this.panel8 = new Panel();
            this.flowLayoutPanel2 = new FlowLayoutPanel();
            this.btnRemark = new Button();
            this.btnPrint = new Button();
            this.btnOrder = new Button();
            this.btnSelect = new Button();
            this.btnCustomer = new Button();
            this.btnMemberPrice = new Button();
            this.btnSpecA = new Button();
            this.btnRuleDiscount = new Button();
            this.btnDelete = new Button();
            this.btnClear = new Button();
            this.goodscateBtn = new Panel();
            this.labCateTitle = new Label();
            this.btnAllItem = new Button();
            this.btnCateSearch = new Button();
            this.labGoodsNum = new Label();
            this.cateBtnPanel = new FlowLayoutPanel();
            this.panelCate = new Panel();
            this.CateFlowLayoutPanel = new FlowLayoutPanel();
            this.timer1 = new Timer(this.components);
            this.SuspendLayout();
            // panel1: the shop, the clock, full screen and close
            this.panel1.BackColor = Color.FromArgb(64, 0, 192);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Height = 48;
            this.panel1.Name = "panel1";
            this.pictureBox1.Dock = DockStyle.Left;
            this.pictureBox1.Width = 48;
            this.pictureBox1.Name = "pictureBox1";
            this.labShopName.Dock = DockStyle.Left;
            this.labShopName.Width = 300;
            this.labShopName.ForeColor = Color.White;
            this.labShopName.Font = new Font("宋体", 20f, FontStyle.Bold, GraphicsUnit.Pixel, 134);
            this.labShopName.TextAlign = ContentAlignment.MiddleLeft;
            this.labShopName.Name = "labShopName";
            this.buttonX4.Dock = DockStyle.Right;
            this.buttonX4.Width = 180;
            this.buttonX4.ForeColor = Color.White;
            this.buttonX4.TextAlign = ContentAlignment.MiddleCenter;
            this.buttonX4.Name = "buttonX4";
            this.buttonX2.Dock = DockStyle.Right;
            this.buttonX2.Width = 70;
            this.buttonX2.Text = "全屏";
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Click += new EventHandler(this.btnScale_Click);
            this.button1.Dock = DockStyle.Right;
            this.button1.Width = 70;
            this.button1.Text = "退出";
            this.button1.Name = "button1";
            this.button1.Click += (s, e) => this.Close();
            this.panel1.Controls.Add(this.labShopName);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.buttonX4);
            this.panel1.Controls.Add(this.buttonX2);
            this.panel1.Controls.Add(this.button1);
            // panel4: the cart: barcode box, the lines, the totals and the cash button
            this.panel4.Dock = DockStyle.Left;
            this.panel4.Width = 400;
            this.panel4.Name = "panel4";
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Height = 36;
            this.panel3.Name = "panel3";
            this.txtBarcode.Dock = DockStyle.Fill;
            this.txtBarcode.Font = new Font("宋体", 20f, FontStyle.Regular, GraphicsUnit.Pixel, 134);
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.KeyDown += new KeyEventHandler(this.frmCashier_PreviewKeyDown);
            this.btnQSearch.Dock = DockStyle.Right;
            this.btnQSearch.Width = 60;
            this.btnQSearch.Text = "搜索";
            this.btnQSearch.TextAlign = ContentAlignment.MiddleCenter;
            this.btnQSearch.Name = "btnQSearch";
            this.btnQSearch.Click += new EventHandler(this.btnQSearch_Click);
            this.panel3.Controls.Add(this.txtBarcode);
            this.panel3.Controls.Add(this.btnQSearch);
            this.panel6.AutoScroll = true;
            this.panel6.Dock = DockStyle.Fill;
            this.panel6.BackColor = Color.White;
            this.panel6.Name = "panel6";
            this.panel5.Dock = DockStyle.Bottom;
            this.panel5.Height = 190;
            this.panel5.Name = "panel5";
            this.ucCustomerInfo1.Location = new Point(4, 2);
            this.ucCustomerInfo1.Size = new Size(390, 28);
            this.ucCustomerInfo1.Name = "ucCustomerInfo1";
            this.labelX9.Text = "数量";
            this.labelX9.Location = new Point(4, 34);
            this.labelX9.Size = new Size(90, 22);
            this.labGoodsTotal.Location = new Point(94, 34);
            this.labGoodsTotal.Size = new Size(100, 22);
            this.labGoodsTotal.Name = "labGoodsTotal";
            this.labelX10.Text = "金额";
            this.labelX10.Location = new Point(200, 34);
            this.labelX10.Size = new Size(90, 22);
            this.labGoodsAmount.Location = new Point(290, 34);
            this.labGoodsAmount.Size = new Size(100, 22);
            this.labGoodsAmount.Name = "labGoodsAmount";
            this.labelX11.Text = "会员价优惠";
            this.labelX11.Location = new Point(4, 58);
            this.labelX11.Size = new Size(90, 22);
            this.labMempriceAmount.Location = new Point(94, 58);
            this.labMempriceAmount.Size = new Size(100, 22);
            this.labMempriceAmount.Name = "labMempriceAmount";
            this.labelX12.Text = "特价/折扣";
            this.labelX12.Location = new Point(200, 58);
            this.labelX12.Size = new Size(90, 22);
            this.labSpecDiscountAmount.Location = new Point(290, 58);
            this.labSpecDiscountAmount.Size = new Size(50, 22);
            this.labSpecDiscountAmount.Name = "labSpecDiscountAmount";
            this.labRuleDiscountAmount.Location = new Point(340, 58);
            this.labRuleDiscountAmount.Size = new Size(50, 22);
            this.labRuleDiscountAmount.Name = "labRuleDiscountAmount";
            this.labAmount.Font = new Font("宋体", 32f, FontStyle.Bold, GraphicsUnit.Pixel, 134);
            this.labAmount.ForeColor = Color.Red;
            this.labAmount.Location = new Point(4, 84);
            this.labAmount.Size = new Size(200, 100);
            this.labAmount.TextAlign = ContentAlignment.MiddleLeft;
            this.labAmount.Name = "labAmount";
            this.btnCash.BackColor = Color.SteelBlue;
            this.btnCash.ForeColor = Color.White;
            this.btnCash.Font = new Font("宋体", 28f, FontStyle.Bold, GraphicsUnit.Pixel, 134);
            this.btnCash.Location = new Point(210, 90);
            this.btnCash.Size = new Size(180, 90);
            this.btnCash.Text = "收款";
            this.btnCash.TextAlign = ContentAlignment.MiddleCenter;
            this.btnCash.Name = "btnCash";
            this.btnCash.Click += new EventHandler(this.btnCash_Click);
            this.panel5.Controls.AddRange(new Control[] { this.ucCustomerInfo1, this.labelX9, this.labGoodsTotal, this.labelX10, this.labGoodsAmount, this.labelX11,
                this.labMempriceAmount, this.labelX12, this.labSpecDiscountAmount, this.labRuleDiscountAmount, this.labAmount, this.btnCash });
            this.panel4.Controls.Add(this.panel6);
            this.panel4.Controls.Add(this.panel3);
            this.panel4.Controls.Add(this.panel5);
            // panel8: the command buttons, the categories and the goods
            this.panel8.Dock = DockStyle.Fill;
            this.panel8.Name = "panel8";
            this.flowLayoutPanel2.Dock = DockStyle.Top;
            this.flowLayoutPanel2.Height = 44;
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            foreach (var pair in new[] { Tuple.Create(this.btnRemark, "btnRemark", "备注", (EventHandler)this.btnRemark_Click), Tuple.Create(this.btnPrint, "btnPrint", "打印", (EventHandler)this.btnPrint_Click),
                Tuple.Create(this.btnOrder, "btnOrder", "挂单", (EventHandler)this.btnOrder_Click), Tuple.Create(this.btnSelect, "btnSelect", "选商品", (EventHandler)this.btnSelect_Click),
                Tuple.Create(this.btnCustomer, "btnCustomer", "会员", (EventHandler)this.btnCustomer_Click), Tuple.Create(this.btnMemberPrice, "btnMemberPrice", "会员价", (EventHandler)this.btnMemberPrice_Click),
                Tuple.Create(this.btnSpecA, "btnSpecA", "特价", (EventHandler)this.btnSpecA_Click), Tuple.Create(this.btnRuleDiscount, "btnRuleDiscount", "折扣", (EventHandler)this.btnRuleDiscount_Click),
                Tuple.Create(this.btnDelete, "btnDelete", "删除", (EventHandler)this.btnDelete_Click), Tuple.Create(this.btnClear, "btnClear", "清空", (EventHandler)this.btnClear_Click) })
            {
                pair.Item1.Name = pair.Item2;
                pair.Item1.Text = pair.Item3;
                pair.Item1.Size = new Size(64, 36);
                pair.Item1.Click += pair.Item4;
                this.flowLayoutPanel2.Controls.Add(pair.Item1);
            }
            this.goodscateBtn.Dock = DockStyle.Top;
            this.goodscateBtn.Height = 36;
            this.goodscateBtn.Name = "goodscateBtn";
            this.labCateTitle.Dock = DockStyle.Left;
            this.labCateTitle.Width = 80;
            this.labCateTitle.Text = "商品";
            this.labCateTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.labCateTitle.Name = "labCateTitle";
            this.btnAllItem.Dock = DockStyle.Left;
            this.btnAllItem.Width = 80;
            this.btnAllItem.Text = "全部";
            this.btnAllItem.Name = "btnAllItem";
            this.btnAllItem.Click += (s, e) => this.GetGoodsByCate("", this.btnAllItem);
            this.btnCateSearch.Dock = DockStyle.Left;
            this.btnCateSearch.Width = 80;
            this.btnCateSearch.Text = "查找";
            this.btnCateSearch.Name = "btnCateSearch";
            this.btnCateSearch.Click += (s, e) => this.GetGoods(this.txtBarcode.Text.Trim(), this.btnCateSearch);
            this.labGoodsNum.Dock = DockStyle.Right;
            this.labGoodsNum.Width = 80;
            this.labGoodsNum.TextAlign = ContentAlignment.MiddleRight;
            this.labGoodsNum.Name = "labGoodsNum";
            this.goodscateBtn.Controls.Add(this.btnCateSearch);
            this.goodscateBtn.Controls.Add(this.btnAllItem);
            this.goodscateBtn.Controls.Add(this.labCateTitle);
            this.goodscateBtn.Controls.Add(this.labGoodsNum);
            this.cateBtnPanel.Dock = DockStyle.Top;
            this.cateBtnPanel.Height = 84;
            this.cateBtnPanel.AutoScroll = true;
            this.cateBtnPanel.Name = "cateBtnPanel";
            this.panelCate.Dock = DockStyle.Fill;
            this.panelCate.Name = "panelCate";
            this.CateFlowLayoutPanel.Dock = DockStyle.Fill;
            this.CateFlowLayoutPanel.AutoScroll = true;
            this.CateFlowLayoutPanel.Name = "CateFlowLayoutPanel";
            this.panelCate.Controls.Add(this.CateFlowLayoutPanel);
            this.panel8.Controls.Add(this.panelCate);
            this.panel8.Controls.Add(this.cateBtnPanel);
            this.panel8.Controls.Add(this.goodscateBtn);
            this.panel8.Controls.Add(this.flowLayoutPanel2);
            // timer1: the clock
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // frmCashier
            this.ClientSize = new Size(1024, 700);
            this.Controls.Add(this.panel8);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel1);
            this.Name = "frmCashier";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "收银台";
            this.Shown += new EventHandler(this.frmCashier_Shown);
            this.ResizeEnd += new EventHandler(this.frmCashier_ResizeEnd);
            this.ResumeLayout(false);
        }

        private void btnQSearch_Click(object sender, EventArgs e)
        {
            // A free-text search over name, number and pinyin; unlike Enter in the box it does not
            // clear the text and does not add anything to the cart.
            GetGoods(txtBarcode.Text.Trim());
        }

        /// <summary>
        /// The single place where the member changes: dropping the member also drops the
        /// member-price switch, and the totals are always recomputed.
        /// </summary>
        private void SetCustomer(MyCustomer customer)
        {
            this.customer = customer;
            ucCustomerInfo1.Customer = customer;
            if (customer == null)
                useMemberPrice = false;
            Calculate();
        }

        /// <summary>
        /// The current member, or null for a walk-in sale; it is read by Calculate, by checkout and
        /// by the hold dialog.
        /// </summary>
        private MyCustomer customer;

        private bool useMemberPrice;

        /// <summary>
        /// Null means no whole-sale special price; it is set by btnSpecA_Click and cleared by
        /// ClearCart.
        /// </summary>
        private decimal? specPrice;

        /// <summary>
        /// Percent still charged; the default of 100 means no rate discount.
        /// </summary>
        private decimal rulePercent = 100;

        private string remark = "";

        private MySales lastSales;

        /// <summary>
        /// The last line chosen; GetSelectedCartItem checks it is still in the cart before it is
        /// used.
        /// </summary>
        private ucGoodsCartItem selectedCartItem;

        private void ShowGoods(List<MyGoods> list)
        {
            // A copy of the collection is iterated, because disposing a child removes it from the
            // live collection.
            foreach (Control c in CateFlowLayoutPanel.Controls.Cast<Control>().ToList())
                c.Dispose();
            foreach (var goods in list)
            {
                // The false argument is passed straight to the tile's constructor.
                var tile = new ucGoodsCashierItem(goods, false) { Name = "goods_" + goods.Id };
                tile.ControlClick += GoodsItem_ItemClicked;
                CateFlowLayoutPanel.Controls.Add(tile);
            }
            labGoodsNum.Text = list.Count + " 种";
        }

        /// <summary>
        /// Selection is shown by color only: the chosen line turns light steel blue and every other
        /// line white.
        /// </summary>
        private void SelectCartItem(ucGoodsCartItem item)
        {
            selectedCartItem = item;
            foreach (var c in panel6.Controls.OfType<ucGoodsCartItem>())
                c.BackColor = c == item ? Color.LightSteelBlue : Color.White;
        }

        /// <summary>
        /// "Delete" removes the line, "GNum" asks for a whole quantity from 1 to 9999, and any
        /// other command asks for a price from 0 to 999999 with decimals allowed.
        /// </summary>
        private void CartItem_Command(ucGoodsCartItem item, string command)
        {
            SelectCartItem(item);
            if (command == "Delete")
            {
                RemoveCartItem(item);
                return;
            }
            var input = command == "GNum" ? new frmNumInput("数量", false, 1, 9999) : new frmNumInput("价格", true, 0, 999999);
            // Runs only after the number dialog has validated the text, then writes the new count
            // or price and recomputes the totals.
            input.Finished = v =>
            {
                if (command == "GNum")
                    item.Count = int.Parse(v);
                else
                    item.Price = decimal.Parse(v);
                Calculate();
            };
            input.ShowDialog(this);
        }

        /// <summary>
        /// The line is removed before it is disposed, and the totals are recomputed without it.
        /// </summary>
        private void RemoveCartItem(ucGoodsCartItem item)
        {
            panel6.Controls.Remove(item);
            item.Dispose();
            Calculate();
        }

        private void ClearCart()
        {
            // Uses a copy so that disposing each line does not upset the iteration.
            foreach (Control c in panel6.Controls.Cast<Control>().ToList())
                c.Dispose();
            specPrice = null;
            rulePercent = 100;
            remark = "";
            btnRemark.Text = "备注";
            // Resets the member last, which also turns off the member price and redraws the totals
            // for the now empty cart.
            SetCustomer(null);
        }

        /// <summary>
        /// Count and GoodsAmount are summed from the lines, while Amount is the discounted total
        /// read back from labAmount.
        /// </summary>
        private MySales NewSales(List<ucGoodsCartItem> items, RecordStatus status, string code)
        {
            return new MySales
            {
                Code = code,
                CreateTime = DateTime.Now,
                Customer = customer,
                Count = items.Sum(i => i.Count),
                GoodsAmount = items.Sum(i => i.Amount),
                Amount = decimal.Parse(labAmount.Text),
                RecordStatus = status,
                Remark = remark
            };
        }

        /// <summary>
        /// Saves a slip with its lines, taken by the current user in the current store.
        /// </summary>
        internal static void SaveSales(MySales sales, List<MySalesDetail> details)
        {
            // Internal and static so frmOrderAdd can save drafts the same way. The caller's list
            // becomes the slip's lines, and the current user, store and client id are stamped on
            // before the single Save call.
            sales.Details = details;
            sales.User = ClientContent.CurrentUser;
            sales.Store = Module.Main.CurrentStore;
            sales.ClientID = ConstantFieldValue.ClientID;
            new Store().Save(sales);
        }
    }
    /// <summary>
    /// Cash payment dialog for a given amount, customer and remark; _amount and _remark hold the
    /// amount and remark values for the dialog's lifetime.
    /// </summary>
    public class frmCash : frmNoBorderForm
    {
        /// <summary>
        /// The amount due, used as the upper bound when the accepted amount is checked.
        /// </summary>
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
        /// What the customer was charged and paid, how, and the remark, once the dialog ends with OK.
        /// </summary>
        public decimal Amount { get; private set; }

        public decimal Paid { get; private set; }

        public MyPayType PayType { get; private set; }

        public string Remark { get; private set; }

        /// <summary>
        /// Takes the amount to be paid, the customer (a MyCustomer) and a remark, matching the
        /// _amount and _remark fields declared above.
        /// </summary>
        public frmCash(decimal amount, MyCustomer member, string remark)
        {
            InitializeComponent();
            _amount = amount;
            _remark = remark;
            // The total, accepted amount and payment all start at the amount due, so confirming
            // without any edits takes exact payment with zero change.
            txtTotal.Text = amount.ToString("F2");
            txtAmount.Text = amount.ToString("F2");
            txtPay.Text = amount.ToString("F2");
            txtRemark.Text = remark;
            // The title bar shows the member text for the customer passed in.
            this.FormText = ucCustomerInfo.MemberText(member);
        }

        /// <summary>
        /// Parameterless overload, so the dialog can also be created without an amount, customer or
        /// remark.
        /// </summary>
        public frmCash()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Selecting the payment text means the first typed digit replaces the prefilled amount.
        /// </summary>
        private void frmCash_Shown(object sender, EventArgs e)
        {
            txtPay.Focus();
            txtPay.SelectAll();
        }

        /// <summary>
        /// Checks run in order: accepted amount between 0 and the amount due, payment at least the
        /// accepted amount, then a payment type; the first failure shows a message and stops. For
        /// example, due 72, accepted 70, paid 100 passes. The results are published through the
        /// properties only when every check passes.
        /// </summary>
        private void btnCash_Click(object sender, EventArgs e)
        {
            // The amount taken is at most the amount due; the customer pays at least that.
            decimal amount, pay;
            if (!decimal.TryParse(txtAmount.Text, out amount) || amount < 0 || amount > _amount)
            {
                MessageBoxEx.Show("实收金额应在 0 到 " + _amount.ToString("F2") + " 之间");
                txtAmount.Focus();
                return;
            }
            if (!decimal.TryParse(txtPay.Text, out pay) || pay < amount)
            {
                MessageBoxEx.Show("付款金额不足");
                txtPay.Focus();
                return;
            }
            if (btnPayCash.PayType == null)
            {
                MessageBoxEx.Show("请选择支付方式");
                return;
            }
            Amount = amount;
            Paid = pay;
            PayType = btnPayCash.PayType;
            Remark = txtRemark.Text.Trim();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Handles edits to both the accepted amount and the payment; the change box goes blank
        /// whenever either one fails to parse or the payment is short.
        /// </summary>
        private void txtPay_TextChanged(object sender, EventArgs e)
        {
            decimal amount, pay;
            txtChange.Text = decimal.TryParse(txtAmount.Text, out amount) && decimal.TryParse(txtPay.Text, out pay) && pay >= amount ? (pay - amount).ToString("F2") : "";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls on a body panel brought to the front; AcceptButton makes Enter run
        /// the same validation as the confirm button.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.labelX3 = new Label { Text = "合计", Location = new Point(20, 64), Size = new Size(80, 26) };
            this.txtTotal = new TextBox { Name = "txtTotal", ReadOnly = true, Location = new Point(100, 60), Size = new Size(220, 26) };
            this.labelX2 = new Label { Text = "实收", Location = new Point(20, 98), Size = new Size(80, 26) };
            this.txtAmount = new TextBox { Name = "txtAmount", Location = new Point(100, 94), Size = new Size(220, 26) };
            this.labelX4 = new Label { Text = "付款", Location = new Point(20, 132), Size = new Size(80, 26) };
            this.txtPay = new TextBox { Name = "txtPay", Location = new Point(100, 128), Size = new Size(220, 26) };
            this.labelX1 = new Label { Text = "找零", Location = new Point(20, 166), Size = new Size(80, 26) };
            this.txtChange = new TextBox { Name = "txtChange", ReadOnly = true, Location = new Point(100, 162), Size = new Size(220, 26) };
            this.btnPayCash = new ucPayType { Name = "btnPayCash", Location = new Point(20, 196), Size = new Size(320, 34) };
            this.labelX12 = new Label { Text = "备注", Location = new Point(20, 238), Size = new Size(80, 26) };
            this.txtRemark = new TextBox { Name = "txtRemark", Location = new Point(100, 234), Size = new Size(220, 26) };
            this.chkProductPrice = new CheckBox { Name = "chkProductPrice", Text = "打印小票", Checked = true, Enabled = false, Location = new Point(20, 272), Size = new Size(120, 26) };
            this.btnCash = new Button { Name = "btnCash", Text = "确认收款", Location = new Point(200, 268), Size = new Size(120, 34) };
            var body = new Panel { Dock = DockStyle.Fill, BackColor = Color.White };
            body.Controls.AddRange(new Control[] { this.labelX3, this.txtTotal, this.labelX2, this.txtAmount, this.labelX4, this.txtPay, this.labelX1, this.txtChange,
                this.btnPayCash, this.labelX12, this.txtRemark, this.chkProductPrice, this.btnCash });
            this.txtPay.TextChanged += new EventHandler(this.txtPay_TextChanged);
            this.txtAmount.TextChanged += new EventHandler(this.txtPay_TextChanged);
            this.btnCash.Click += new EventHandler(this.btnCash_Click);
            this.Controls.Add(body);
            body.BringToFront();
            this.AcceptButton = this.btnCash;
            this.ClientSize = new Size(360, 360);
            this.Name = "frmCash";
            this.Text = "收款";
            this.Shown += new EventHandler(this.frmCash_Shown);
        }
    }
    public partial class frmNumInput : frmNoBorderForm
    {
        /// <summary>
        /// A public field rather than a property, so callers assign it directly on the instance
        /// after construction.
        /// </summary>
        public FinishedHandle Finished;

        /// <summary>
        /// Owned container disposed in Dispose(bool).
        /// </summary>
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

        /// <summary>
        /// The password to pass, in password mode; null for a number.
        /// </summary>
        private string targetPassword;

        /// <param name="title">标题</param>
        /// <param name="inputDot">是否能够输入小数点</param>
        /// <param name="min">最小值</param>
        /// <param name="max">最大值</param>
        public frmNumInput(string title, bool inputDot, decimal min, decimal max)
        {
            // Number mode: targetPassword stays null, and Enter accepts only text that parses into
            // the range from min to max.
            InitializeComponent();
            Title = title;
            InputDot = inputDot;
            MinValue = min;
            MaxValue = max;
        }

        /// <param name="title">标题</param>
        /// <param name="targetPassword">需对比的密码</param>
        public frmNumInput(string title, string targetPassword)
        {
            // Password mode: the text is masked and compared exactly with the target, and MinValue
            // and MaxValue are never consulted.
            InitializeComponent();
            Title = title;
            this.targetPassword = targetPassword;
            txtNumContext.PasswordChar = '*';
        }

        /// <summary>
        /// Private, so it can be called only from inside frmNumInput; each public constructor also
        /// takes a title as its first parameter.
        /// </summary>
        private frmNumInput(string title)
        {
            InitializeComponent();
            Title = title;
        }

        /// <summary>
        /// The title is applied only when the dialog is shown, not in the constructors.
        /// </summary>
        private void frmNumInput_Shown(object sender, EventArgs e)
        {
            labelX7.Text = Title;
            txtNumContext.Focus();
        }

        /// <summary>
        /// Appends the digit on the key without any check; range and format are checked only when
        /// Enter is pressed.
        /// </summary>
        private void ButtonNum_Click(object sender, EventArgs e)
        {
            txtNumContext.Text += ((Button)sender).Text;
        }

        /// <summary>
        /// Removes the last character and does nothing on empty text.
        /// </summary>
        private void btnBackSpace_Click(object sender, EventArgs e)
        {
            if (txtNumContext.Text.Length > 0)
                txtNumContext.Text = txtNumContext.Text.Substring(0, txtNumContext.Text.Length - 1);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            txtNumContext.Text = "";
        }

        /// <summary>
        /// Allows at most one dot and only in number mode with decimals enabled; on empty text it
        /// inserts "0." so the result still parses.
        /// </summary>
        private void btnDot_Click(object sender, EventArgs e)
        {
            if (InputDot && targetPassword == null && !txtNumContext.Text.Contains("."))
                txtNumContext.Text += txtNumContext.Text.Length == 0 ? "0." : ".";
        }

        /// <summary>
        /// The keypad is laid out three keys per row from its index: "0", index 9, lands in column
        /// 0 of row 3 at (16, 250), and "C", index 12, lands at (16, 294). The OK button raises a
        /// synthetic Enter so that it shares the Enter validation.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.labelX7 = new Label { Name = "labelX7", Location = new Point(16, 52), Size = new Size(250, 26) };
            this.txtNumContext = new TextBox { Name = "txtNumContext", Location = new Point(16, 80), Size = new Size(250, 30) };
            this.No9Button = new Button();
            var keys = new List<Button>();
            // Digits 1 to 9, then 0, the dot, backspace and clear, three a row.
            foreach (var key in new[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "0", ".", "←", "C" })
            {
                var btn = key == "9" ? this.No9Button : new Button();
                int i = keys.Count;
                btn.Text = key;
                btn.Name = key == "." ? "btnDot" : key == "←" ? "btnBackSpace" : key == "C" ? "btnClear" : "No" + key + "Button";
                btn.Location = new Point(16 + (i % 3) * 84, 118 + (i / 3) * 44);
                btn.Size = new Size(80, 40);
                btn.Click += key == "." ? this.btnDot_Click : key == "←" ? this.btnBackSpace_Click : key == "C" ? (EventHandler)this.btnClear_Click : this.ButtonNum_Click;
                keys.Add(btn);
            }
            this.buttonX1 = new Button { Name = "buttonX1", Text = "确定", Location = new Point(100, 338), Size = new Size(80, 40) };
            this.buttonX4 = new Button { Name = "buttonX4", Text = "取消", Location = new Point(184, 338), Size = new Size(80, 40) };
            this.buttonX1.Click += (s, e) => this.txtNumContext_KeyDown(s, new KeyEventArgs(Keys.Enter));
            this.buttonX4.Click += (s, e) => { this.DialogResult = DialogResult.Cancel; this.Close(); };
            this.txtNumContext.KeyPress += new KeyPressEventHandler(this.frmNumInput_KeyPress);
            this.txtNumContext.KeyDown += new KeyEventHandler(this.txtNumContext_KeyDown);
            var body = new Panel { Dock = DockStyle.Fill, BackColor = Color.White };
            body.Controls.Add(this.labelX7);
            body.Controls.Add(this.txtNumContext);
            body.Controls.AddRange(keys.ToArray());
            body.Controls.Add(this.buttonX1);
            body.Controls.Add(this.buttonX4);
            this.Controls.Add(body);
            body.BringToFront();
            this.ClientSize = new Size(284, 440);
            this.Name = "frmNumInput";
            this.Shown += new EventHandler(this.frmNumInput_Shown);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// In number mode this drops any key other than a digit, backspace, or the first dot when
        /// decimals are allowed; in password mode every key passes.
        /// </summary>
        private void frmNumInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Numbers take digits, and a dot where allowed; a password takes any key.
            if (targetPassword == null && !char.IsDigit(e.KeyChar) && e.KeyChar != '\b' && !(e.KeyChar == '.' && InputDot && !txtNumContext.Text.Contains(".")))
                e.Handled = true;
        }

        /// <summary>
        /// Ignores all keys except Enter; this handler serves both the text box and the OK button.
        /// </summary>
        private void txtNumContext_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;
            var text = txtNumContext.Text.Trim();
            if (targetPassword != null)
            {
                if (text != targetPassword)
                {
                    MessageBoxEx.Show("密码错误");
                    txtNumContext.Clear();
                    return;
                }
            }
            else
            {
                decimal value;
                // For example, with range 1 to 100, "0" and "abc" are rejected, while "100" is
                // accepted.
                if (!decimal.TryParse(text, out value) || value < MinValue || value > MaxValue)
                {
                    MessageBoxEx.Show("请输入 " + MinValue.ToString("0.##") + " 到 " + MaxValue.ToString("0.##") + " 之间的数");
                    txtNumContext.SelectAll();
                    return;
                }
            }
            // Finished receives the trimmed, already validated text before the dialog closes; on
            // failure it is never called and the dialog stays open.
            this.DialogResult = DialogResult.OK;
            if (Finished != null)
                Finished(text);
            this.Close();
        }
    }
    /// <summary>
    /// Dialog that holds the current cart as a draft slip under a code the user may edit.
    /// </summary>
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
        /// Customer stored with the draft and shown in buttonX1's text.
        /// </summary>
        private MyCustomer member;

        /// <summary>
        /// Receives the sales detail rows and the customer the order is to be created for.
        /// </summary>
        public frmOrderAdd(List<MySalesDetail> listOrderDetails, MyCustomer member)
        {
            InitializeComponent();
            // Keeps the caller's list itself, so deletions made here change that same list.
            listOrderDetail = listOrderDetails;
            this.member = member;
            buttonX1.Text = ucCustomerInfo.MemberText(member);
            BindOrderDetails();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void BindOrderDetails()
        {
            // Disposes only the item rows, so the header panel in panel2 survives a rebind.
            foreach (Control c in panel2.Controls.OfType<ucGoodsOrderItem>().ToList())
                c.Dispose();
            foreach (var detail in listOrderDetail)
            {
                var item = new ucGoodsOrderItem(detail);
                // A row's delete command removes its detail from the list and rebuilds every row
                // from what remains.
                item.ControlClick = command =>
                {
                    if (command == "Delete")
                    {
                        listOrderDetail.Remove(detail);
                        BindOrderDetails();
                    }
                };
                panel2.Controls.Add(item);
                item.BringToFront();
            }
        }

        private void frmOrderAdd_Shown(object sender, EventArgs e)
        {
            // Proposes "GD" plus a timestamp to the second as the default code; the user may
            // overwrite it.
            txtOrderCode.Text = "GD" + DateTime.Now.ToString("yyyyMMddHHmmss");
            txtOrderCode.Focus();
            txtOrderCode.SelectAll();
        }

        /// <summary>
        /// Rejects an empty code, an empty list, or a code already used by another draft. The
        /// draft's Amount equals its goods total because no discounts apply to held orders.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            var code = txtOrderCode.Text.Trim();
            if (code.Length == 0)
            {
                MessageBoxEx.Show("请输入挂单号");
                txtOrderCode.Focus();
                return;
            }
            if (listOrderDetail.Count == 0)
            {
                MessageBoxEx.Show("没有要挂单的商品");
                return;
            }
            if (new Store().List<MySales>(s => s.RecordStatus == RecordStatus.Draft && s.Code == code).Count > 0)
            {
                MessageBoxEx.Show("挂单号 " + code + " 已存在");
                txtOrderCode.Focus();
                return;
            }
            // A held order is a draft slip under its code.
            var amount = listOrderDetail.Sum(d => d.Amount);
            frmCashier.SaveSales(new MySales { Code = code, CreateTime = DateTime.Now, Customer = member, Count = listOrderDetail.Sum(d => d.Count), GoodsAmount = amount, Amount = amount, RecordStatus = RecordStatus.Draft }, listOrderDetail);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void txtVip_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void btnMemberSearch_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Places the code row at the top, the Save and Close buttons at the bottom, and the
        /// scrolling rows panel between them, all on a body panel brought to the front.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.panel4 = new Panel { Name = "panel4", Dock = DockStyle.Top, Height = 44, BackColor = Color.White };
            this.labelX7 = new Label { Text = "挂单号", Location = new Point(12, 12), Size = new Size(60, 24) };
            this.txtOrderCode = new TextBoxEx { Name = "txtOrderCode", Location = new Point(76, 8), Size = new Size(200, 26) };
            this.buttonX1 = new Label { Name = "buttonX1", Location = new Point(290, 12), Size = new Size(280, 24) };
            this.panel4.Controls.AddRange(new Control[] { this.labelX7, this.txtOrderCode, this.buttonX1 });
            this.panel2 = new Panel { Name = "panel2", Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.White };
            var header = new Panel { Dock = DockStyle.Top, Height = 26 };
            this.labelX1 = new Label { Text = "编号", Location = new Point(18, 4), Size = new Size(90, 20) };
            this.labelX2 = new Label { Text = "名称", Location = new Point(110, 4), Size = new Size(150, 20) };
            this.labelX3 = new Label { Text = "单价", Location = new Point(262, 4), Size = new Size(88, 20) };
            this.labelX4 = new Label { Text = "单位", Location = new Point(352, 4), Size = new Size(60, 20) };
            this.labelX6 = new Label { Text = "数量   金额", Location = new Point(414, 4), Size = new Size(142, 20) };
            header.Controls.AddRange(new Control[] { this.labelX1, this.labelX2, this.labelX3, this.labelX4, this.labelX6 });
            this.panel2.Controls.Add(header);
            var bottom = new Panel { Dock = DockStyle.Bottom, Height = 44, BackColor = Color.White };
            this.buttonX2 = new Button { Name = "buttonX2", Text = "保存", Location = new Point(380, 6), Size = new Size(90, 32) };
            this.buttonX3 = new Button { Name = "buttonX3", Text = "关闭", Location = new Point(480, 6), Size = new Size(90, 32) };
            this.buttonX2.Click += new EventHandler(this.btnSave_Click);
            this.buttonX3.Click += new EventHandler(this.btnClose_Click);
            bottom.Controls.Add(this.buttonX2);
            bottom.Controls.Add(this.buttonX3);
            var body = new Panel { Dock = DockStyle.Fill };
            body.Controls.Add(this.panel2);
            body.Controls.Add(this.panel4);
            body.Controls.Add(bottom);
            this.Controls.Add(body);
            body.BringToFront();
            this.ClientSize = new Size(600, 440);
            this.Name = "frmOrderAdd";
            this.Text = "挂单";
            this.Shown += new EventHandler(this.frmOrderAdd_Shown);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
