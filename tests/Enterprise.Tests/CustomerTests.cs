/*
 * Drives the customer list form through paging, the add/edit form, copying a row to the clipboard
 * and deleting. ShowList seeds 25 numbered customers and runs a first search. Message texts are
 * read from env.Messages, and a queued entry in env.Answers decides a confirmation. Steps that
 * finish later are awaited with WaitFor or Pump.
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
    public class CustomerTests : IDisposable
    {
        private readonly TestEnv env = new TestEnv();

        public void Dispose() => env.Dispose();


        /// <summary>
        /// Returns the most recently opened add form, so it serves both New and Edit. Both open
        /// that form without blocking.
        /// </summary>
        private static frmCustomerAdd OpenAdd(Form list, string button)
        {
            Click(list, button);
            return Application.OpenForms.OfType<frmCustomerAdd>().Last();
        }

        private frmCustomerList ShowList()
        {
            // Two-digit numbers keep text order equal to numeric order, C01 to C25.
            for (int i = 1; i <= 25; i++)
                env.Store.Save(new MyCustomer { Number = "C" + i.ToString("00"), Name = "客户" + i, Phone = "555" + i });
            var form = new frmCustomerList();
            form.Show();
            Click(form, "btnSearch");
            return form;
        }

        [Fact]
        public void SearchPagesNewEditDeleteAndCopy()
        {
            var form = ShowList();
            var grid = Find<DataGridViewSummary>(form, "dataGridView1");
            // Pages hold 20 rows, so the first page shows C01 to C20 and the next page the
            // remaining 5.
            Assert.Equal(20, grid.Rows.Count);
            Assert.Equal(200, Find<SplitContainer>(form, "splitContainer1").SplitterDistance);
            Assert.Equal("C01", grid.Rows[0].Cells[0].Value);
            Find<Button>(form, "btnNext").PerformClick();
            Assert.Equal(5, grid.Rows.Count);

            var add = OpenAdd(form, "btnNew");
            Find<TextBox>(add, "txtNumber").Text = "C26";
            Find<TextBox>(add, "txtName").Text = "新客户";
            Find<Button>(add, "btnOK").PerformClick();
            Assert.Equal("C26", env.Store.List<MyCustomer>(c => c.Name == "新客户").Single().Number);
            // The new customer lands at row 5 of the second page, after C21 to C25, and the add
            // form disposes itself on OK.
            Assert.Equal("新客户", grid.Rows[5].Cells[1].Value);
            Assert.True(add.IsDisposed);

            // Row 0 of the second page is C21.
            grid.Rows[0].Selected = true;
            var edit = OpenAdd(form, "btnEdit");
            Assert.Equal("客户21", Find<TextBox>(edit, "txtName").Text);
            Find<TextBox>(edit, "txtName").Text = "改名";
            Find<Button>(edit, "btnOK").PerformClick();
            Assert.Equal("改名", env.Store.List<MyCustomer>(c => c.Number == "C21").Single().Name);
            Assert.Equal("改名", grid.Rows[0].Cells[1].Value);

            grid.Rows[1].Selected = true;
            // OnKeyDown is protected, so it is invoked by name to simulate Ctrl+C on the selected
            // row, C22.
            Call(grid, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.C));
            Assert.Contains("客户22", Clipboard.GetText());

            Click(form, "btnDel");
            Assert.Equal("您确定要删除该客户信息吗?", env.Messages.Last());
            // Deletion completes after the confirmation, so the test waits for the completion
            // message.
            WaitFor(() => env.Messages.Last() == "已删除");
            Assert.Empty(env.Store.List<MyCustomer>(c => c.Number == "C22"));
            Assert.DoesNotContain(grid.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells[0].Value == "C22");
            // The keyword matches customers 2, 20, 23, 24 and 25. Customer 21 was renamed and 22
            // deleted, giving 5 rows.
            var keyed = new frmCustomerList("客户2");
            keyed.Show();
            Click(keyed, "btnSearch");
            Assert.Equal(5, Find<DataGridViewSummary>(keyed, "dataGridView1").Rows.Count);
            keyed.Dispose();
            form.Dispose();
        }

        [Fact]
        public void DeleteAnsweredNoKeepsTheCustomer()
        {
            var form = ShowList();
            var grid = Find<DataGridViewSummary>(form, "dataGridView1");
            grid.Rows[0].Selected = true;
            // The queued No answers the confirmation. After Pump, only that confirmation was shown
            // and all 25 customers remain.
            env.Answers.Enqueue(DialogResult.No);
            Click(form, "btnDel");
            Pump(200);
            Assert.Equal("您确定要删除该客户信息吗?", env.Messages.Single());
            Assert.Equal(20, grid.Rows.Count);
            Assert.Equal(25, env.Store.List<MyCustomer>().Count);
            form.Dispose();
        }
    }
}
