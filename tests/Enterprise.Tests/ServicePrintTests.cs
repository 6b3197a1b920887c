/*
 * Checks the service-ticket, QC and problem-history print previews by printing each to PDF and
 * searching the extracted text. Every test instance has its own unique number. The order that
 * Service saves carries it, PrintedPdf finds the output file by it, and the assertions look for it
 * in the text. The part count controls the ticket length: 80 parts must give at least two form
 * feeds in the extracted text. The settings tests save through the form, reopen it or reset it,
 * and read back the JSON kept in LocalSetting. WordHeight measures a word's box in pdftotext -bbox
 * output, so a font change can be compared between two prints.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Client;
using Entity;
using Xunit;
using static Enterprise.Tests.TestEnv;

namespace Enterprise.Tests
{
    public class ServicePrintTests : IDisposable
    {
        private readonly TestEnv env = new TestEnv();
        /// <summary>
        /// This one value is the order or patient id, the PDF lookup key and a text expected in the
        /// output.
        /// </summary>
        private readonly string unique = "T" + DateTime.Now.Ticks % 10000000000;

        public void Dispose() => env.Dispose();

        private MyService Service(int parts)
        {
            // The remark is the 26-letter alphabet, so a width limit shows up as a cut at a known
            // letter. Amount 123.5 and free amount 3.5 are expected to print as 123.50 and 3.50.
            var service = new MyService
            {
                No = unique, CreateTime = new DateTime(2026, 5, 1, 9, 30, 0), Store = new MyStore { Name = "本店" },
                Customer = new MyCustomer { Name = "Zhang", Phone = "13800001111", QC_CarNo = "A12345" },
                RGoodsModel = new MyModel { Name = "Model-X9" }, SN = "SN778", Worker = new MyUser { Name = "Li" },
                Remark = "ABCDEFGHIJKLMNOPQRSTUVWXYZ", Amount = 123.5m, FreeAmount = 3.5m
            };
            // A single problem line of 80, which the ticket prints as 80.00.
            service.DetailsProblem.Add(new MyServiceDetailProblem { Problem = new MyProblem { Name = "Leak" }, Amount = 80 });
            for (int i = 0; i < parts; i++)
                service.DetailsParts.Add(new MyServiceDetailParts { Goods = new MyGoods { GoodsName = "Part" + i }, Count = 2 });
            return env.Store.Save(service);
        }

        [Fact]
        public void ServicePreviewShowsPagesAndPrintsTheTicket()
        {
            // 80 part lines force the ticket onto more than one page.
            var form = new frmPrintServicePreview_new(Service(80));
            form.Show();
            var preview = Find<PrintPreviewControl>(form, "ppcPreview");
            Assert.NotNull(preview.Document);
            // PageDown sent to the key handler moves the preview to the second page. StartPage on
            // PrintPreviewControl counts from zero.
            Call(form, "cbo_KeyDown", null, new KeyEventArgs(Keys.PageDown));
            Assert.Equal(1, preview.StartPage);
            var pdf = PrintedPdf(unique, () => Find<Button>(form, "btnPaginatePrint").PerformClick());
            Assert.True(form.HasPrinted);
            var text = PdfText(pdf);
            // Part0 and Part79 are the first and last parts, so both ends of the list must be in
            // the output.
            foreach (var part in new[] { unique, "Zhang", "13800001111", "Model-X9", "SN778", "Leak", "80.00", "Part0", "Part79", "123.50", "3.50", "Li" })
                Assert.Contains(part, text);
            Assert.True(text.Count(c => c == '\f') >= 2);
            form.Dispose();
        }

        [Fact]
        public void LineWidthChangesTheServicePrintout()
        {
            var form = new frmPrintServicePreview_new(Service(1));
            form.Show();
            bool changed = false;
            // The width dialog edits the preview's own setting object. Its change event is
            // forwarded to the preview's private LineWidth_Changed handler, and changed records
            // that the event fired.
            var widths = new frmPrintServiceLineWidth(Field<MyPrintSettingService>(form, "setting"));
            widths.OnChanged += (s, e) => { changed = true; Call(form, "LineWidth_Changed", s, e); };
            widths.Show();
            // With the remark width at 10, GHIJKLMNOP must print as one run while not joined to
            // ABCDEF, so the text breaks between F and G.
            Find<NumericUpDown>(widths, "nudPrintRemarks").Value = 10;
            Assert.True(changed);
            var text = PdfText(PrintedPdf(unique, () => Find<Button>(form, "btnPaginatePrint").PerformClick()));
            Assert.Contains("GHIJKLMNOP", text);
            Assert.DoesNotContain("ABCDEFGHIJKLMNOP", text);
            widths.Dispose();
            form.Dispose();
        }

        [Fact]
        public void ServicePreviewSavesAndResetsItsSettings()
        {
            var form = new frmPrintServicePreview_new(Service(1));
            form.Show();
            // The margin is typed as text and the roll number picked by index. Saving and then
            // opening a new form over a new order shows the values are stored outside the form.
            Find<TextBox>(form, "txtTopLeftMargin").Text = "0.50";
            Find<ComboBox>(form, "cboRollNumber").SelectedIndex = 1;
            Find<Button>(form, "btnSaveAllSettings").PerformClick();
            form.Dispose();
            var again = new frmPrintServicePreview_new(Service(1));
            again.Show();
            Assert.Equal("0.50", Find<TextBox>(again, "txtTopLeftMargin").Text);
            Assert.Equal(1, Find<ComboBox>(again, "cboRollNumber").SelectedIndex);
            // Margins that leave no room for a line give one page, not endless ones.
            Find<TextBox>(again, "txtTopLeftMargin").Text = "6";
            Find<TextBox>(again, "txtBottomLeftMargin").Text = "6";
            // Printing the private PrintDocument through a PreviewPrintController collects the
            // pages in memory, so GetPreviewPageInfo gives the page count without a printer.
            var pages = new System.Drawing.Printing.PreviewPrintController();
            var document = Field<System.Drawing.Printing.PrintDocument>(again, "printDocument");
            document.PrintController = pages;
            document.Print();
            Assert.Single(pages.GetPreviewPageInfo());
            Find<Button>(again, "btnResetDefault").PerformClick();
            Assert.Equal("0.00", Find<TextBox>(again, "txtTopLeftMargin").Text);
            // Reset writes the defaults back to LocalSetting at once, with the margin serialized
            // as 0.0.
            Assert.Contains("\"TopLeftMargin\":0.0", LocalSetting.Settings["PrintSettingService"]);
            again.Dispose();
        }

        [Fact]
        public void QcPreviewShowsPagesPrintsAndKeepsItsSettings()
        {
            var form = new frmPrintServicePreview_QC_new(Service(80));
            form.Show();
            var preview = Find<PrintPreviewControl>(form, "ppcPreview");
            // The QC preview renders through its own model type, not the ordinary service model.
            Assert.IsType<MyPrintServiceModel_QC>(preview.Document);
            Call(form, "cbo_KeyDown", null, new KeyEventArgs(Keys.PageDown));
            Assert.Equal(1, preview.StartPage);
            var text = PdfText(PrintedPdf(unique, () => Find<Button>(form, "btnPaginatePrint").PerformClick()));
            Assert.True(form.HasPrinted);
            foreach (var part in new[] { unique, "Zhang", "13800001111", "A12345", "Model-X9", "Leak", "Part79", "123.50", "3.50", "Li" })
                Assert.Contains(part, text);
            Assert.True(text.Count(c => c == '\f') >= 2);

            Find<TextBox>(form, "txtBottomRightMargin").Text = "0.25";
            Find<Button>(form, "btnSaveAllSettings").PerformClick();
            // QC settings are kept under their own key, apart from the ordinary service settings.
            Assert.Contains("\"BottomRightMargin\":0.25", LocalSetting.Settings["PrintSettingService_QC"]);
            Find<Button>(form, "btnResetDefault").PerformClick();
            Assert.Equal("0.00", Find<TextBox>(form, "txtBottomRightMargin").Text);
            Assert.Contains("\"BottomRightMargin\":0.0", LocalSetting.Settings["PrintSettingService_QC"]);
            form.Dispose();
        }

        private MyService SupportService()
        {
            // This order is not saved to the store; the preview is given the object directly.
            var setting = new MyPrintSettingProblem();
            // The family of a default form font is used, so both fonts name a family the machine
            // has.
            var family = new Form().Font.FontFamily.Name;
            // A 40-point header font is the large baseline that the later change to 22 must
            // shrink.
            setting.ReportHospitalName = new MyPrintSettingFont { FontFamily = family, FontSize = 40, FontStyle = 1 };
            setting.ReportServiceInfo = new MyPrintSettingFont { FontFamily = family, FontSize = 12 };
            return new MyService
            {
                PatientId = unique, CreaterShopName = "ShopName",
                Patient = new MyPatient { PatientName = "Tanaka", PrintSettingProblem = setting },
                Problems = new List<ProblemModel>
                {
                    new ProblemModel { ProblemDateStr = "2026-05-01 10:00", ContactMethod = IssueContactMethods.Tel, ContactMethodText = "Tel", Tel = "09012345678", Comment = "Called" }
                }
            };
        }

        private static double WordHeight(string pdf, string word)
        {
            // The yMin capture comes first and yMax second. The word is joined into the pattern
            // unescaped, so only plain words fit. If the word is missing, the groups are empty and
            // double.Parse throws, failing the test.
            var m = Regex.Match(Run("pdftotext", "-bbox", pdf, "-"), "yMin=\"([0-9.]+)\" xMax=\"[0-9.]+\" yMax=\"([0-9.]+)\">" + word + "<");
            // Parsing uses the invariant culture to match the dot decimals in the bbox output.
            return double.Parse(m.Groups[2].Value, System.Globalization.CultureInfo.InvariantCulture) - double.Parse(m.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture);
        }

        [Fact]
        public void ProblemPreviewPrintsTheHistoryWithTheMaskedPhoneAndItsFonts()
        {
            var service = SupportService();
            // Nineteen more entries make twenty, enough for the history to run past one page as
            // the form-feed check expects.
            for (int i = 1; i < 20; i++)
                service.Problems.Add(new ProblemModel { ProblemDateStr = "2026-05-02", ContactMethod = IssueContactMethods.Tel, ContactMethodText = "Tel", Tel = "09012345678", Comment = "N" + i });
            var form = new frmPrintProblemPreview(service);
            Assert.False(form.HasPrinted);
            form.Show();
            var pdf = PrintedPdf(unique, () => Field<Button>(form, "button1").PerformClick());
            Assert.True(form.HasPrinted);
            var text = PdfText(pdf);
            // The phone must print masked, keeping its first three and last four digits, while the
            // full number never appears.
            foreach (var part in new[] { "ShopName", "Tanaka", unique, "2026-05-01", "090****5678", "Called", "N19" })
                Assert.Contains(part, text);
            Assert.True(text.Count(c => c == '\f') >= 2);
            Assert.DoesNotContain("09012345678", text);
            double big = WordHeight(pdf, "ShopName");

            // The first PDF is deleted before reprinting under the same key, so the second lookup
            // cannot pick up the old file.
            File.Delete(pdf);
            // The font dialog is armed before button2 opens it. Its button1 writes size 22 into
            // the patient's own setting object, which is then checked.
            OnDialog<frmPrintProblemFont>(f => Field<Button>(f, "button1").PerformClick());
            Field<Button>(form, "button2").PerformClick();
            Assert.Equal(22, service.Patient.PrintSettingProblem.ReportHospitalName.FontSize);
            pdf = PrintedPdf(unique, () => Field<Button>(form, "button1").PerformClick());
            // A smaller header font gives a shorter box for the same word than the 40-point print.
            Assert.True(WordHeight(pdf, "ShopName") < big);
            form.Dispose();
        }
    }
}
