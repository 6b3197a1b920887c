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

        public void Dispose()
        {
            foreach (var f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            env.Dispose();
        }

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
            Stock("C", RecordStatus.Discard);
            env.Store.Save(new MyStockDetail { Stock = a, Count = 1 });
            env.Store.Save(new MyStockDetail { Stock = a, Count = 2 });
            var form = new frmRegentInHistory();
            form.Show();
            var list = Find<ucStockList>(form, "ucStockList1");
            var dgv = Rows(list, 3);

            Find<RadioButton>(list, "rbDiscard").Checked = true;
            WaitFor(() => dgv.Rows.Count == 1 && ((MyStock)dgv.Rows[0].DataBoundItem).Code == "C");
            Find<RadioButton>(list, "rbAll").Checked = true;
            Rows(list, 3);
            Stock("D");
            Find<ToolStrip>(list, "toolStrip1").Items["btnReload"].PerformClick();
            Rows(list, 4);

            SelectCode(dgv, "A");
            Call(list, "dgv_CellMouseDoubleClick", dgv, new DataGridViewCellMouseEventArgs(0, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
            Assert.Equal(a.Id, Application.OpenForms.OfType<Select_Stock>().Single().Stock.Id);

            var menu = dgv.ContextMenuStrip;
            menu.Items["miAntiAudit"].PerformClick();
            WaitFor(() => dgv.Rows.Cast<DataGridViewRow>().Any(r => r.Cells["Column1"].Value as string == "A" && r.Cells["Column3"].FormattedValue.ToString() == "Reverse"));
            Assert.Equal(RecordStatus.Reverse, env.Store.Get<MyStock>(a.Id).Status);

            SelectCode(dgv, "B");
            menu.Items["miDiscard"].PerformClick();
            WaitFor(() => env.Store.Get<MyStock>(b.Id).Status == RecordStatus.Discard);

            SelectCode(dgv, "A");
            menu.Items["miReverseDetail"].PerformClick();
            Assert.All(env.Store.List<MyStockDetail>(), d => Assert.Equal(RecordStatus.Reverse, d.Status));
        }
    }
}
