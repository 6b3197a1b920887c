/*
 * Drives the sales list, the sales-return list and the sales print preview through their real
 * controls. Each control is hosted in a shown form, and the tests read results straight from
 * grids, labels and the saved print settings. Every test gets its own TestEnv. Sale seeds slips
 * into its store, each with one detail line and stamped with the current user, which the
 * constructor sets. Page sizes are static, so the list tests shrink them to 2 to force a second
 * page, and Dispose puts both back. The returns list is checked by polling with WaitFor, and that
 * test waits for the loading overlay to go before closing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Client;
using Common;
using Entity;
using Xunit;
using static Enterprise.Tests.TestEnv;

namespace Enterprise.Tests
{
    public class SalesListTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every fact, so each test gets a fresh environment and
        /// store.
        /// </summary>
        private readonly TestEnv env = new TestEnv();

        public SalesListTests()
        {
            // Must run before any slip is built, because Sale reads CurrentUser for each slip's
            // User.
            ClientContent.CurrentUser = env.Store.Get<MyUser>(1);
        }

        public void Dispose()
        {
            // Dispose also runs after a failed test, so the static page sizes are always set back
            // to 20 and the next test is not left paging by 2.
            DefindConfig.PageSize = 20;
            MySalesRejectFilter.pageSize = 20;
            env.Dispose();
        }

        private MySales Sale(string code, RecordStatus status, string goods)
        {
            // The single line is two units totalling 7, matching the header Amount. Paid 10 minus
            // Change 3 also gives 7. GoodsNo is the name with an N prefix.
            var line = new MySalesDetail { Goods = new MyGoods { GoodsNo = "N" + goods, GoodsName = goods }, Count = 2, Amount = 7 };
            return env.Store.Save(new MySales { Code = code, RecordStatus = status, User = ClientContent.CurrentUser, ClientID = ConstantFieldValue.ClientID,
                Amount = 7, Paid = 10, Change = 3, CreateTime = DateTime.Now, Details = new List<MySalesDetail> { line } });
        }

        private static Form Host(Control control)
        {
            // The control is docked to fill a 1000x700 form and the form is shown. Pump is called
            // before returning, so callers only read grids after the form is on screen.
            var form = new Form { Width = 1000, Height = 700 };
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.Show();
            Pump();
            return form;
        }

        /// <summary>Whether a load of the list is still running (its overlay is up).</summary>
        private static bool Loading(Control control) =>
            control.Controls.Cast<Control>().Any(c => c is ucLoading || Loading(c));

        /// <summary>
        /// Uses FormattedValue, so assertions compare the text the grid displays, and only for the
        /// rows it currently holds (one page).
        /// </summary>
        private static string[] Column(DataGridView grid, string column) =>
            grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].FormattedValue)).ToArray();

        [Fact]
        public void SalesListShowsSlipsByStatusPageByPageWithTheirLines()
        {
            // With two per page the four slips span two pages: S1, S2, then S3, GD1. The draft GD1
            // is listed alongside the valid slips, so the first view is not filtered by status.
            DefindConfig.PageSize = 2;
            Sale("S1", RecordStatus.Valid, "螺丝");
            Sale("S2", RecordStatus.Valid, "螺母");
            Sale("S3", RecordStatus.Valid, "垫片");
            Sale("GD1", RecordStatus.Draft, "胶水");
            var list = new ucSalesList();
            var host = Host(list);
            var grid = Find<DataGridView>(list, "dgvMySales");
            var lines = Find<DataGridView>(list, "dgvMySalesDetail");
            Assert.Equal(new[] { "S1", "S2" }, Column(grid, "colCode"));
            // The count covers all four matching slips, not just the two on the visible page.
            Assert.Equal("共 4 单", Find<Label>(list, "label1").Text);
            // The detail grid follows the first row, so it holds S1's single line.
            Assert.Equal(new[] { "螺丝" }, Column(lines, "colGoodsName"));
            Find<Button>(list, "btnNext").PerformClick();
            Assert.Equal(new[] { "S3", "GD1" }, Column(grid, "colCode"));

            // CurrentCell is moved to row 1 of page two (GD1) before the click handler is invoked
            // with args for that row, so the detail grid switches to GD1's line.
            grid.CurrentCell = grid.Rows[1].Cells[0];
            Call(list, "dgvMySales_CellMouseClick", grid, new DataGridViewCellMouseEventArgs(0, 1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            Assert.Equal(new[] { "胶水" }, Column(lines, "colGoodsName"));

            // Changing the status box alone reloads the grid. Index 2 is the status that leaves
            // only the draft GD1.
            Field<ToolStripComboBox>(list, "cmbRecordStatus").SelectedIndex = 2;
            Assert.Equal(new[] { "GD1" }, Column(grid, "colCode"));
            // A draft saved after filtering shows up once toolStripButton2 reloads the list.
            Sale("GD2", RecordStatus.Draft, "胶带");
            Field<ToolStripButton>(list, "toolStripButton2").PerformClick();
            Assert.Equal(new[] { "GD1", "GD2" }, Column(grid, "colCode"));

            // The dialog handler is registered before toolStripButton4 opens the dialog. It
            // unticks row 1, moves row 2 up one place and confirms.
            OnDialog<frmColumnVisible>(f =>
            {
                var rows = Find<DataGridView>(f, "dgvColumns");
                rows.Rows[1].Cells[1].Value = false;
                rows.CurrentCell = rows.Rows[2].Cells[0];
                Find<Button>(f, "bUp").PerformClick();
                Find<Button>(f, "bSure").PerformClick();
            });
            Field<ToolStripButton>(list, "toolStripButton4").PerformClick();
            Assert.False(grid.Columns["colCreateTime"].Visible);
            // Dialog rows follow the grid's columns, so unticking row 1 hid colCreateTime and
            // moving row 2 up put colCustomer before it in the collection.
            Assert.Equal(new[] { "colCode", "colCustomer", "colCreateTime" }, grid.Columns.Cast<DataGridViewColumn>().Take(3).Select(c => c.Name));
            host.Close();
        }

        [Fact]
        public void ReturnsListShowsSlipsByStatusPageByPageWithTheirLines()
        {
            // Three Default returns and one Valid one at two per page: the first page holds T1 and
            // T2, the next holds T3, and filtering by Valid leaves T4.
            MySalesRejectFilter.pageSize = 2;
            foreach (var (code, status) in new[] { ("T1", RecordStatus.Default), ("T2", RecordStatus.Default), ("T3", RecordStatus.Default), ("T4", RecordStatus.Valid) })
            {
                // Each return gets one line whose goods name is a fixed prefix plus the code, so a
                // detail row can be tied to its slip.
                var reject = env.Store.Save(new MySalesReject { Code = code, Title = "退货", RecordStatus = status });
                env.Store.Save(new MySalesRejectDetail { SalesReject = reject, Goods = new MyGoods { GoodsName = "货" + code }, Count = 1 });
            }
            var list = new ucSalesRejectList { Filter = new MySalesRejectFilter() };
            var host = Host(list);
            var grid = Find<DataGridView>(list, "dgvOutProdList");
            var lines = Find<DataGridView>(list, "dgvOutProdListDetail");
            // Both grids are polled because their rows arrive after the form is shown. The detail
            // grid fills for the first row.
            WaitFor(() => grid.Rows.Count == 2 && lines.Rows.Count == 1);
            Assert.Equal(new[] { "T1", "T2" }, Column(grid, "VouchCode"));
            WaitFor(() => Column(lines, "ProductName").SequenceEqual(new[] { "货T1" }));

            Find<Button>(list, "btnNext").PerformClick();
            WaitFor(() => Column(grid, "VouchCode").SequenceEqual(new[] { "T3" }));
            WaitFor(() => Column(lines, "ProductName").SequenceEqual(new[] { "货T3" }));

            // The combo index is the enum value cast to int, so its items follow RecordStatus
            // order. Here the search button is clicked to apply the filter.
            Field<ToolStripComboBox>(list, "cmbFilter").SelectedIndex = (int)RecordStatus.Valid;
            Field<ToolStripButton>(list, "BtnSearch").PerformClick();
            WaitFor(() => Column(grid, "VouchCode").SequenceEqual(new[] { "T4" }));
            WaitFor(() => Column(lines, "ProductName").SequenceEqual(new[] { "货T4" }));
            // The test waits until no loading overlay is left, so the form is not closed while a
            // load is still running.
            WaitFor(() => !Loading(list));
            host.Close();
        }

        [Fact]
        public void PreviewPrintsTheSaleAndTheSettingsFormsChangeAndKeepWhatIsPrinted()
        {
            // The last ten digits of the tick count make a code that differs between runs, and
            // PrintedPdf looks the output file up by it.
            var sales = Sale("P" + DateTime.Now.Ticks % 10000000000, RecordStatus.Valid, "扳手");
            var preview = new frmPrintSalesPreview(sales);
            preview.Show();
            Assert.False(preview.HasPrinted);
            // The setting is re-read through the preview's private model on every call, so each
            // assertion sees whatever the model holds after the last dialog.
            Func<MyPrintSettingSales> setting = () => Field<MyPrintSalesModel>(preview, "model").Setting;
            // Each dialog is armed before the preview button that opens it: button5 opens the text
            // dialog, button4 the table dialog and button3 the font dialog.
            OnDialog<frmPrintSalesText>(t =>
            {
                Find<TextBox>(t, "textBoxEx1").Text = "五金店小票";
                Find<Button>(t, "button1").PerformClick();
            });
            Find<Button>(preview, "button5").PerformClick();
            Assert.Equal("五金店小票", setting().Texts[0]);
            OnDialog<frmPrintSalesTable>(t => Find<NumericUpDown>(t, "numericUpDown1").Value = 3);
            Find<Button>(preview, "button4").PerformClick();
            Assert.Equal(3, setting().ReportFrame.LineWidth);
            // Clicking the font dialog's button5 is expected to set the header font to size 22
            // with style 1.
            OnDialog<frmPrintSalesFont>(f => Find<Button>(f, "button5").PerformClick());
            Find<Button>(preview, "button3").PerformClick();
            Assert.Equal((22, 1), (setting().ReportHospitalName.FontSize, setting().ReportHospitalName.FontStyle));

            // The printed text must carry the custom title, the goods name and the amount 7 shown
            // with two decimals.
            var pdf = PdfText(PrintedPdf(sales.Code, () => Find<Button>(preview, "button1").PerformClick()));
            Assert.True(preview.HasPrinted);
            Assert.Contains("五金店小票", pdf);
            Assert.Contains("扳手", pdf);
            Assert.Contains("7.00", pdf);
            preview.Close();

            // Newly built settings forms show the title and the width of 3, so the changes were
            // kept beyond the preview instance.
            var text = new frmPrintSalesText();
            text.Show();
            Assert.Equal("五金店小票", Find<TextBox>(text, "textBoxEx1").Text);
            text.Close();
            var table = new frmPrintSalesTable();
            table.Show();
            Assert.Equal(3, Find<NumericUpDown>(table, "numericUpDown1").Value);
            table.Close();
        }
    }
}
