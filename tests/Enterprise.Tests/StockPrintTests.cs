/*
 * Tests printing of stock documents: the preview form's paging and print buttons, the static list
 * print, and the four forms that edit print options. Printed output is checked by passing a stock
 * code and a print action to PrintedPdf and searching the text PdfText extracts. The settings test
 * saves a known MyPrintSettingStock through Client.Config, opens each form, and checks through
 * Stored that every edit is written at once and that restoring defaults overwrites it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Client;
using Entity;
using Newtonsoft.Json;
using Xunit;
using static Enterprise.Tests.TestEnv;

namespace Enterprise.Tests
{
    public class StockPrintTests : IDisposable
    {
        private readonly TestEnv env = new TestEnv();

        public void Dispose() => env.Dispose();

        [Fact]
        public void PreviewPagesThroughTheDocumentAndPrintsIt()
        {
            // The tick count makes the code unique for this run. The code is later handed to
            // PrintedPdf and searched for in the PDF text.
            string code = "P" + DateTime.Now.Ticks;
            var stock = env.Store.Save(new MyStock { Code = code, Amount = 40 });
            // Forty detail lines fill three preview pages, which the 3/3 page text confirms.
            for (int i = 1; i <= 40; i++)
                env.Store.Save(new MyStockDetail { Stock = stock, Goods = new MyGoods { GoodsName = "Goods" + i }, Count = 1, Amount = 1 });
            var form = new frmPrintStockPreview(stock);
            form.Show();
            Pump(500);
            var preview = Find<PrintPreviewControl>(form, "PrintPreview");
            Action<string, int> click = (button, page) =>
            {
                Find<Button>(form, button).PerformClick();
                Assert.Equal(page, preview.StartPage);
            };
            // StartPage is zero-based. Button8 steps forward and stops at index 2, Button7 steps
            // back, Button6 goes to index 0 and Button9 to the last page, which shows as 3/3.
            click("Button8", 1);
            click("Button8", 2);
            click("Button8", 2);
            click("Button7", 1);
            click("Button6", 0);
            click("Button9", 2);
            Assert.Equal("3/3", Find<TextBox>(form, "TextBox3").Text);

            string text = PdfText(PrintedPdf(code, () => Find<Button>(form, "Button1").PerformClick()));
            Assert.Contains(code, text);
            Assert.Contains("Goods40", text);
            Assert.Contains("3/3", text);

            var other = env.Store.Save(new MyStock { Code = code + "B" });
            env.Store.Save(new MyStockDetail { Stock = other, Goods = new MyGoods { GoodsName = "Nut" }, Count = 2, Amount = 3 });
            // The static ucStockList.Print prints another stock with no preview form.
            text = PdfText(PrintedPdf(code + "B", () => ucStockList.Print(other)));
            Assert.Contains("Nut", text);
        }

        private static MyPrintSettingStock Stored()
        {
            // Parses the JSON stored under PrintSettingStock in LocalSetting.Settings, so each
            // check reads what was actually saved rather than what the form holds.
            return JsonConvert.DeserializeObject<MyPrintSettingStock>(LocalSetting.Settings["PrintSettingStock"]);
        }

        [Fact]
        public void SettingsFormsLoadSaveAndRestoreDefaults()
        {
            // Header, Detail and Bills get non-default values so that each form's loading and its
            // restore can both be seen.
            var setting = Client.Config.DefaultPrintSettingStock();
            setting.Header = "H1";
            setting.Detail = "False";
            setting.Bills = "9";
            Client.Config.Instance.SavePrintSettingStock(setting);

            var text = new frmPrintStockText();
            text.Show();
            Assert.Equal("H1", Find<TextBox>(text, "TxtHeader").Text);
            // No save button is pressed: the footer and width are stored at once, and Header keeps
            // H1.
            Find<TextBox>(text, "TxtFooter").Text = "F1";
            Find<NumericUpDown>(text, "NumWidth").Value = 70;
            Assert.Equal("F1", Stored().Footer);
            Assert.Equal("70", Stored().Width);
            Assert.Equal("H1", Stored().Header);
            // Restoring defaults clears both the header box and the stored footer to empty
            // strings.
            Find<Button>(text, "BtnRestoreDefault").PerformClick();
            Assert.Equal("", Find<TextBox>(text, "TxtHeader").Text);
            Assert.Equal("", Stored().Footer);
            text.Dispose();

            // The known setting is saved again before each form, because the previous form's
            // restore wrote defaults.
            Client.Config.Instance.SavePrintSettingStock(setting);
            var font = new frmPrintStockFont();
            font.Show();
            var detail = Find<WSPictureBoxEx>(font, "picDetail");
            Assert.False(detail.Value);
            // picDetail loads the saved False, and OnClick turns it on and stores True. True is
            // also the default, as the restore that follows shows.
            Call(detail, "OnClick", EventArgs.Empty);
            Assert.Equal("True", Stored().Detail);
            Find<Button>(font, "BtnRestoreDefault").PerformClick();
            Assert.Equal("True", Stored().Detail);
            Assert.Equal("", Stored().Header);
            font.Dispose();

            Client.Config.Instance.SavePrintSettingStock(setting);
            var table = new frmPrintStockTable();
            table.Show();
            // Bills loads as 9. Changing invoices stores 3 without touching Bills, and a restore
            // sets Bills to 6.
            Assert.Equal(9, Find<NumericUpDown>(table, "NumBills").Value);
            Find<NumericUpDown>(table, "NumInvoices").Value = 3;
            Assert.Equal("3", Stored().Invoices);
            Assert.Equal("9", Stored().Bills);
            Find<Button>(table, "BtnRestoreDefault").PerformClick();
            Assert.Equal("6", Stored().Bills);
            table.Dispose();

            // The reject print options are kept apart from the stock print options and are read
            // back with LoadPrintSettingStockReject.
            Client.Config.Instance.SavePrintSettingStockReject(new MyPrintSettingStockReject { FontSize = "10" });
            var reject = new frmPrintStockRejectFont();
            reject.Show();
            Assert.Equal("10", Find<Label>(reject, "lblFontSize").Text);
            Find<Button>(reject, "btnSize16").PerformClick();
            Assert.Equal("16", Client.Config.Instance.LoadPrintSettingStockReject().FontSize);
        }
    }
}
