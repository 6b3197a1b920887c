/*
 * Exercises the stock list ucStockList hosted on frmRegentInHistory, the route to it from the main
 * menu, and the paged returns list ucStockRejectList. Stock saves a record dated today, with Valid
 * status unless told otherwise. Rows finds a list's dgv grid and waits until it holds the expected
 * count. SelectCode makes the row with a given code current, so context-menu commands act on it.
 * Status changes are checked both in the grid and in env.Store.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Client;
using Common;
using Entity;
using Xunit;
using static Enterprise.Tests.TestEnv;

namespace Enterprise.Tests
{
    public class StockTests : IDisposable
    {
        private readonly TestEnv env = new TestEnv();

        public void Dispose() => env.Dispose();

        private MyStock Stock(string code, RecordStatus status = RecordStatus.Valid)
        {
            return env.Store.Save(new MyStock { Code = code, Status = status, CreateTime = DateTime.Today });
        }

        private static DataGridView Rows(ucStockList list, int count)
        {
            var dgv = Find<DataGridView>(list, "dgv");
            WaitFor(() => dgv.Rows.Count == count);
            return dgv;
        }

        private static void SelectCode(DataGridView dgv, string code)
        {
            // First throws if no row carries the code, so a missing record fails the test here.
            var row = dgv.Rows.Cast<DataGridViewRow>().First(r => ((MyStock)r.DataBoundItem).Code == code);
            dgv.CurrentCell = row.Cells[0];
        }

        [Fact]
        public void StockButtonShowsMenuAndTileOpensHistory()
        {
            Stock("S1");
            Stock("S2");
            ClientContent.CurrentUser = env.Store.Get<MyUser>(1);
            var main = new frmMain();
            main.Show();
            Find<Button>(main, "btnStoreMcanage").PerformClick();
            // After the stock button is clicked, pnlMain holds the tile ucMItem2. Its click
            // handler opens frmRegentInHistory, and the OnDialog callback reads the Column1 codes
            // from it.
            var tile = Find<ucMenuItem>(Find<Panel>(main, "pnlMain"), "ucMItem2");
            string[] codes = null;
            OnDialog<frmRegentInHistory>(f =>
            {
                var dgv = Rows(Find<ucStockList>(f, "ucStockList1"), 2);
                codes = dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Column1"].FormattedValue.ToString()).ToArray();
            });
            Call(tile, "ucMenuItem_Click", tile, EventArgs.Empty);
            Assert.Equal(new[] { "S1", "S2" }, codes);
            main.Dispose();
        }

        [Fact]
        public void StockListReloadsOpensAndChangesStatus()
        {
            var a = Stock("A");
            var b = Stock("B");
            // C is stored as Discard, yet the All view lists it among the three rows.
            Stock("C", RecordStatus.Discard);
            env.Store.Save(new MyStockDetail { Stock = a, Count = 1, Goods = new MyGoods { GoodsName = "螺丝" } });
            env.Store.Save(new MyStockDetail { Stock = a, Count = 2 });
            var form = new frmRegentInHistory();
            form.Show();
            var list = Find<ucStockList>(form, "ucStockList1");
            var dgv = Rows(list, 3);

            // Checking the discard radio narrows the grid to C alone, and checking All brings back
            // all three rows.
            Find<RadioButton>(list, "rbDiscard").Checked = true;
            WaitFor(() => dgv.Rows.Count == 1 && ((MyStock)dgv.Rows[0].DataBoundItem).Code == "C");
            Find<RadioButton>(list, "rbAll").Checked = true;
            Rows(list, 3);
            // D is saved after the grid has loaded, so it only appears once reload is clicked.
            Stock("D");
            var toolbar = Find<ToolStrip>(list, "toolStrip1");
            toolbar.Items["btnReload"].PerformClick();
            Rows(list, 4);
            // Export, anti-audit and discard are clicked once with no current cell. Without an
            // exception, the test continues.
            toolbar.Items["btnExport"].PerformClick();
            dgv.CurrentCell = null;
            dgv.ContextMenuStrip.Items["miAntiAudit"].PerformClick();
            dgv.ContextMenuStrip.Items["miDiscard"].PerformClick();

            SelectCode(dgv, "A");
            var lines = Find<DataGridView>(list, "dgvStockDetail");
            // Selecting A fills the detail grid with name/count pairs. The line saved without
            // goods shows an empty name, and counts appear as 1.0 and 2.0.
            WaitFor(() => lines.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["detailColumn1"].FormattedValue + "/" + r.Cells["detailColumn3"].FormattedValue)
                .SequenceEqual(new[] { "螺丝/1.0", "/2.0" }));
            // A double click opens a Select_Stock form for the current row, A.
            Call(list, "dgv_CellMouseDoubleClick", dgv, new DataGridViewCellMouseEventArgs(0, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
            Assert.Equal(a.Id, Application.OpenForms.OfType<Select_Stock>().Single().Stock.Id);

            var menu = dgv.ContextMenuStrip;
            // Anti-audit marks A as Reverse both in the grid's Column3 and in the store.
            menu.Items["miAntiAudit"].PerformClick();
            WaitFor(() => dgv.Rows.Cast<DataGridViewRow>().Any(r => r.Cells["Column1"].Value as string == "A" && r.Cells["Column3"].FormattedValue.ToString() == "Reverse"));
            Assert.Equal(RecordStatus.Reverse, env.Store.Get<MyStock>(a.Id).Status);

            SelectCode(dgv, "B");
            menu.Items["miDiscard"].PerformClick();
            WaitFor(() => env.Store.Get<MyStock>(b.Id).Status == RecordStatus.Discard);

            SelectCode(dgv, "A");
            // Only A has detail lines, so after miReverseDetail every stored detail must be
            // Reverse.
            menu.Items["miReverseDetail"].PerformClick();
            Assert.All(env.Store.List<MyStockDetail>(), d => Assert.Equal(RecordStatus.Reverse, d.Status));
        }

        [Fact]
        public void ReturnsPageShowDetailCopyAndOpenInOutView()
        {
            // R3 is the third saved reject and gets two detail lines, so it can be found on the
            // second page.
            for (int i = 1; i <= 5; i++)
                env.Store.Save(new MyStockReject { Code = "R" + i });
            var r3 = env.Store.Get<MyStockReject>(3);
            env.Store.Save(new MyStockRejectDetail { StockReject = r3, Count = 1 });
            env.Store.Save(new MyStockRejectDetail { StockReject = r3, Count = 2 });
            var form = new Form();
            var list = new ucStockRejectList { Dock = DockStyle.Fill, Filter = new MyStockRejectFilter() };
            form.Controls.Add(list);
            form.Show();
            // The page size is set on the private pager before LoadData, which gives pages R1–R2,
            // then R3–R4, then R5.
            Field<Common.WinFormPager>(list, "pager").PageSize = 2;
            list.LoadData();
            var dgv = Field<Common.DataGridViewSummary>(list, "dgvReject");
            WaitFor(() => dgv.Rows.Count == 2 && dgv.Rows[0].Cells["Code"].Value as string == "R1");
            Find<Button>(list, "btnNext").PerformClick();
            WaitFor(() => dgv.Rows.Count == 2 && dgv.Rows[0].Cells["Code"].Value as string == "R3");

            dgv.CurrentCell = dgv.Rows[0].Cells["Code"];
            dgv.Rows[0].Selected = true;
            // With R3 current and selected, the detail button shows the grid with R3's two lines.
            Find<ToolStrip>(list, "toolStripMain").Items["btnRejectDetail"].PerformClick();
            var detail = Field<Common.DataGridViewSummary>(list, "dgvDetail");
            WaitFor(() => detail.Rows.Count == 2);
            Assert.True(detail.Visible);

            dgv.ClearSelection();
            dgv.Rows[0].Cells["Code"].Selected = true;
            var barcode = Field<ToolStripMenuItem>(list, "mnuBarcode");
            // The clipboard is seeded with none so a refused copy can be seen. While the list is
            // read-only the barcode item leaves none; once IsReadOnly is false it copies the
            // selected code, R3.
            Clipboard.SetText("none");
            barcode.PerformClick();
            Assert.Equal("none", Clipboard.GetText());
            list.IsReadOnly = false;
            barcode.PerformClick();
            Assert.Equal("R3", Clipboard.GetText());

            // ctxQueryInOut hides the list and places a visible frmMyStockRejectList in the host
            // form.
            dgv.ContextMenuStrip.Items["ctxQueryInOut"].PerformClick();
            Assert.False(list.Visible);
            Assert.True(form.Controls.OfType<frmMyStockRejectList>().Single().Visible);
        }
    }
}
