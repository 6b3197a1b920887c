/*
 * Drives the cashier forms and controls the way a user would. Each test seeds a TestEnv store and
 * opens frmCashier or a dialog. It then clicks buttons or raises handlers through Call and checks
 * labels, the messages recorded in env and the sales the forms saved. Each OnDialog call comes
 * before the click that opens that dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Client;
using Common;
using Entity;
using Xunit;
using static Enterprise.Tests.TestEnv;

namespace Enterprise.Tests
{
    public class CashierTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test and disposes it afterwards, so every test
        /// starts with a fresh TestEnv and store.
        /// </summary>
        private readonly TestEnv env = new TestEnv();

        public void Dispose() => env.Dispose();

        /// <summary>
        /// Logs in as user 1 and seeds the goods before the form is built. G1 is barcode 6901 at
        /// 2.50 in category 五金, and G2 is 6902 at 10.00 in 文具, which has no MyGoodsCate row.
        /// </summary>
        private frmCashier OpenCashier()
        {
            ClientContent.CurrentUser = env.Store.Get<MyUser>(1);
            env.Store.Save(new MyGoodsCate { CateName = "五金" });
            env.Store.Save(new MyGoods { GoodsNo = "G1", GoodsName = "螺丝", Barcode1 = "6901", Xplx = "五金", GoodsUnit = "个", RetailPrice = 2.5m });
            env.Store.Save(new MyGoods { GoodsNo = "G2", GoodsName = "胶水", Barcode1 = "6902", Xplx = "文具", GoodsUnit = "瓶", RetailPrice = 10m });
            var form = new frmCashier();
            form.Show();
            Pump();
            return form;
        }

        /// <summary>
        /// Sets the barcode text and calls the form's PreviewKeyDown handler directly with Enter,
        /// using the text box as sender, instead of pressing a real key.
        /// </summary>
        private static void Scan(frmCashier form, string barcode)
        {
            var box = Find<TextBox>(form, "txtBarcode");
            box.Text = barcode;
            Call(form, "frmCashier_PreviewKeyDown", box, new KeyEventArgs(Keys.Enter));
        }

        /// <summary>
        /// OfType keeps only the cart lines and skips any other control in panel6.
        /// </summary>
        private static List<ucGoodsCartItem> Cart(frmCashier form) => Find<Panel>(form, "panel6").Controls.OfType<ucGoodsCartItem>().ToList();

        [Fact]
        public void CashierScansPicksDeletesAndTakesCash()
        {
            var form = OpenCashier();
            var amount = Find<Label>(form, "labAmount");
            // One G1 makes the total 2.50; the unknown barcode 0000 only adds a message and leaves
            // the single cart line.
            Scan(form, "6901");
            Assert.Equal("2.50", amount.Text);
            Scan(form, "0000");
            Assert.Equal("没有找到条码为 0000 的商品", env.Messages.Last());
            Assert.Single(Cart(form));

            var tiles = Find<FlowLayoutPanel>(form, "CateFlowLayoutPanel");
            // There is one tile for each seeded goods; the 五金 button leaves only 螺丝, and
            // btnAllItem brings both back.
            Assert.Equal(2, tiles.Controls.Count);
            Find<Button>(form, "cate_五金").PerformClick();
            Assert.Equal("螺丝", Assert.Single(tiles.Controls.OfType<ucGoodsCashierItem>()).GoodsName);
            Find<Button>(form, "btnAllItem").PerformClick();
            // Clicking the last tile adds G2, so with G1 scanned twice the total is 2 × 2.50 +
            // 10.00 = 15.00 over 3 pieces.
            Call(Find<Label>(tiles.Controls.OfType<ucGoodsCashierItem>().Last(), "label1"), "OnClick", EventArgs.Empty);
            Scan(form, "6901");
            Assert.Equal("15.00", amount.Text);
            Assert.Equal("3", Find<Label>(form, "labGoodsTotal").Text);

            // Selecting the G2 line and deleting it leaves 2 × 2.50 = 5.00.
            Call(Cart(form).Single(c => c.Goods.GoodsNo == "G2"), "OnClick", EventArgs.Empty);
            Find<Button>(form, "btnDelete").PerformClick();
            Assert.Equal("5.00", amount.Text);

            string change = null;
            // Paying 20 against 5.00 shows a change of 15.00, which is read before btnCash
            // confirms.
            OnDialog<frmCash>(cash =>
            {
                Find<TextBox>(cash, "txtPay").Text = "20";
                change = Find<TextBox>(cash, "txtChange").Text;
                Find<Button>(cash, "btnCash").PerformClick();
            });
            // btnCash is a Label here, so it is clicked by raising OnClick instead of
            // PerformClick; the text of the resulting PDF is kept for the checks on the code and
            // the 20.00 paid.
            var pdf = PdfText(PrintedPdf("螺丝", () => Call(Find<Label>(form, "btnCash"), "OnClick", EventArgs.Empty)));
            Assert.Equal("15.00", change);
            var sales = Assert.Single(env.Store.List<MySales>());
            Assert.Equal(RecordStatus.Valid, sales.RecordStatus);
            Assert.Equal(new[] { 5m, 20m, 15m }, new[] { sales.Amount, sales.Paid, sales.Change });
            Assert.Equal("现金", sales.PayType.Name);
            var line = Assert.Single(sales.Details);
            // The two scans of 6901 gave one line of count 2, not two lines.
            Assert.Equal(("G1", 2m, 5m), (line.Goods.GoodsNo, line.Count, line.Amount));
            Assert.Empty(Cart(form));
            Assert.Equal("0.00", amount.Text);
            Assert.Contains(sales.Code, pdf);
            Assert.Contains("20.00", pdf);

            Scan(form, "6902");
            Find<Button>(form, "btnClear").PerformClick();
            // btnClear asks for confirmation first; the cart ends empty, so the question counted
            // as answered yes.
            Assert.Equal("确定要清空购物车吗?", env.Messages.Last());
            Assert.Empty(Cart(form));
            form.Close();
        }

        [Fact]
        public void CashierDiscountsAndChecks()
        {
            var form = OpenCashier();
            Call(form, "btnCash_Click", form, EventArgs.Empty);
            Assert.Equal("请先添加商品", env.Messages.Last());
            Scan(form, "6902");
            Scan(form, "6902");
            Find<Button>(form, "btnMemberPrice").PerformClick();
            Assert.Equal("请先选择会员", env.Messages.Last());
            // The rule discount reads a percent from frmNumInput: 90 on 2 × 10.00 = 20.00 gives a
            // discount of 2.00 and a total of 18.00.
            OnDialog<frmNumInput>(n => { Find<TextBox>(n, "txtNumContext").Text = "90"; Find<Button>(n, "buttonX1").PerformClick(); });
            Find<Button>(form, "btnRuleDiscount").PerformClick();
            Assert.Equal("2.00", Find<Label>(form, "labRuleDiscountAmount").Text);
            Assert.Equal("18.00", Find<Label>(form, "labAmount").Text);

            var cash = new frmCash(18m, null, "");
            cash.Show();
            var confirm = Find<Button>(cash, "btnCash");
            // The confirm button's bottom edge, mapped into the dialog's client coordinates, must
            // lie inside the client area, so the button is not cut off.
            Assert.True(cash.PointToClient(confirm.PointToScreen(new System.Drawing.Point(0, confirm.Height))).Y <= cash.ClientSize.Height);
            Find<TextBox>(cash, "txtPay").Text = "10";
            Find<Button>(cash, "btnCash").PerformClick();
            // Paying 10 against 18 is refused with a message, and the dialog stays open.
            Assert.Equal("付款金额不足", env.Messages.Last());
            Assert.True(cash.Visible);
            cash.Close();
            form.Close();
        }

        [Fact]
        public void HeldOrderKeepsTheCartLinesUnderItsCode()
        {
            var form = OpenCashier();
            Scan(form, "6901");
            Scan(form, "6902");
            OnDialog<frmOrderAdd>(order =>
            {
                Assert.Equal(2, Find<Panel>(order, "panel2").Controls.OfType<ucGoodsOrderItem>().Count());
                Find<TextBox>(order, "txtOrderCode").Text = "GD1";
                Find<Button>(order, "buttonX2").PerformClick();
            });
            Find<Button>(form, "btnOrder").PerformClick();
            var held = Assert.Single(env.Store.List<MySales>());
            // A held order is a Draft sale of 2.50 + 10.00 = 12.50, with its lines in scan order
            // and the cart emptied.
            Assert.Equal(("GD1", RecordStatus.Draft, 12.5m), (held.Code, held.RecordStatus, held.Amount));
            Assert.Equal(new[] { "G1", "G2" }, held.Details.Select(d => d.Goods.GoodsNo));
            Assert.Empty(Cart(form));

            // A new frmOrderAdd on the same lines checks the code: GD1 is already taken, an empty
            // code is refused, and no second sale is stored.
            var again = new frmOrderAdd(held.Details, null);
            again.Show();
            Find<TextBox>(again, "txtOrderCode").Text = "GD1";
            Find<Button>(again, "buttonX2").PerformClick();
            Assert.Equal("挂单号 GD1 已存在", env.Messages.Last());
            Find<TextBox>(again, "txtOrderCode").Text = "";
            Find<Button>(again, "buttonX2").PerformClick();
            Assert.Equal("请输入挂单号", env.Messages.Last());
            Assert.Single(env.Store.List<MySales>());
            again.Close();
            form.Close();
        }

        [Fact]
        public void NumInputEditsTheNumberAndKeepsItsBounds()
        {
            // With dots off and bounds 1 to 10, the dot key is ignored, so 1, 2, dot, 3 gives 123.
            var input = new frmNumInput("数量", false, 1, 10);
            string finished = null;
            input.Finished = v => finished = v;
            input.Show();
            var text = Find<TextBox>(input, "txtNumContext");
            foreach (var key in new[] { "No1Button", "No2Button", "btnDot", "No3Button" })
                Find<Button>(input, key).PerformClick();
            Assert.Equal("123", text.Text);
            Find<Button>(input, "btnBackSpace").PerformClick();
            Assert.Equal("12", text.Text);
            // After backspace, 12 is above 10, so confirming shows the range message and Finished
            // is not called; 9 is then passed to Finished as text.
            Find<Button>(input, "buttonX1").PerformClick();
            Assert.Equal("请输入 1 到 10 之间的数", env.Messages.Last());
            Assert.Null(finished);
            Find<Button>(input, "btnClear").PerformClick();
            Find<Button>(input, "No9Button").PerformClick();
            Find<Button>(input, "buttonX1").PerformClick();
            Assert.Equal("9", finished);

            var dotted = new frmNumInput("价格", true, 0, 100);
            dotted.Show();
            // With dots allowed, a leading dot becomes "0." and the second dot is ignored, giving
            // 0.5.
            foreach (var key in new[] { "btnDot", "No5Button", "btnDot" })
                Find<Button>(dotted, key).PerformClick();
            Assert.Equal("0.5", Find<TextBox>(dotted, "txtNumContext").Text);
            dotted.Close();

            // The constructor taking a password compares it with the typed text: 124 gives an
            // error message, while 123 sets DialogResult.OK.
            var password = new frmNumInput("密码", "123");
            password.Show();
            Find<TextBox>(password, "txtNumContext").Text = "124";
            Find<Button>(password, "buttonX1").PerformClick();
            Assert.Equal("密码错误", env.Messages.Last());
            Find<TextBox>(password, "txtNumContext").Text = "123";
            Find<Button>(password, "buttonX1").PerformClick();
            Assert.Equal(DialogResult.OK, password.DialogResult);
        }

        [Fact]
        public void TilesShowTheirGoodsChangeColourAndRaiseClicks()
        {
            var goods = new MyGoods { GoodsNo = "G1", GoodsName = "螺丝", GoodsUnit = "个", RetailPrice = 12.5m, Stock = 7 };
            var tile = new ucGoodsCashierItem(goods, false);
            object clicked = null;
            tile.ControlClick += (s, e) => clicked = s;
            Assert.Equal("螺丝", tile.GoodsName);
            Assert.Equal("12.50", Field<Label>(tile, "label4").Text);
            Assert.Equal("7", Field<Label>(tile, "label8").Text);
            // Hover turns the tile DarkGray, a left press SteelBlue and release DarkGray again; a
            // click on an inner label raises ControlClick with the tile as sender.
            Call(tile, "OnMouseEnter", EventArgs.Empty);
            Assert.Equal(Color.DarkGray, tile.BackColor);
            Call(tile, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.Equal(Color.SteelBlue, tile.BackColor);
            Call(tile, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.Equal(Color.DarkGray, tile.BackColor);
            Call(Field<Label>(tile, "label4"), "OnClick", EventArgs.Empty);
            Assert.Same(tile, clicked);

            var cart = new ucGoodsCartItem(goods) { Price = 12.5m, Count = 3 };
            var commands = new List<string>();
            cart.ControlClick += c => commands.Add(c);
            // Amount is Price × Count: 12.50 × 3 = 37.50.
            Assert.Equal(37.5m, cart.Amount);
            Assert.Equal("螺丝", Field<Label>(cart, "labName").Text);
            // Hover swaps label1 for label7, whose click sends the Delete command.
            Call(cart, "MouseOver", cart, EventArgs.Empty);
            Assert.True(Field<Label>(cart, "label7").Visible);
            Assert.False(Field<Label>(cart, "label1").Visible);
            Call(Field<Label>(cart, "label7"), "OnClick", EventArgs.Empty);
            Assert.Equal(new[] { "Delete" }, commands);

            var line = new ucGoodsOrderItem(new MySalesDetail { Goods = goods, Count = 2, Amount = 25 });
            line.ControlClick += c => commands.Add(c);
            Assert.Equal("G1", Field<Label>(line, "label5").Text);
            Assert.Equal("12.50", Field<Label>(line, "label9").Text);
            Assert.Equal("2", Field<Label>(line, "labelValue1").Text);
            Assert.Equal("25.00", Field<Label>(line, "labelValue2").Text);
            // MouseIn hides the amount label and MouseOut shows it again; a click on the line
            // sends Select.
            line.MouseIn();
            Assert.False(Field<Label>(line, "labelValue2").Visible);
            line.MouseOut();
            Assert.True(Field<Label>(line, "labelValue2").Visible);
            Call(line, "OnClick", EventArgs.Empty);
            Assert.Equal("Select", commands.Last());
        }

        [Fact]
        public void NoBorderFormShowsItsTextAndMovesByItsHeader()
        {
            var form = new frmNoBorderForm { FormText = "请稍候", StartPosition = FormStartPosition.Manual, Location = new Point(100, 100) };
            form.Show();
            Assert.Equal("请稍候", Field<Label>(form, "lblText").Text);
            var header = Field<Label>(form, "pnl7");
            // Pressing at (10,10) and dragging to (40,30) on the header label moves the form by
            // (30,20), from (100,100) to (130,120).
            Call(header, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
            Call(header, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 40, 30, 0));
            Assert.Equal(new Point(130, 120), form.Location);
            form.Close();
        }
    }
}
