/*
 * Exercises the service entry, filter, batch-edit, problem, colour-range, recycle and tile forms
 * by clicking their controls and checking what reaches the store or the form's own properties.
 * Lookups open browser dialogs from a button. Each one is armed first with PickInBrowser, which
 * picks the cell showing a given text and presses OK, and then Browse clicks the button that opens
 * it. Saved results are read back through env.Store. Validation failures are checked through the
 * captured message-box texts. The colour test instead reads the file the form writes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Client;
using Common;
using Entity;
using Xunit;
using static Enterprise.Tests.TestEnv;

namespace Enterprise.Tests
{
    public class ServiceTests : IDisposable
    {
        private readonly TestEnv env = new TestEnv();

        public void Dispose() => env.Dispose();

        /// <summary>Picks the row of a lookup list whose cell shows the text, once the list opens.</summary>
        private static void PickInBrowser<T>(string text) where T : Form
        {
            // The handler is registered before the dialog exists and only acts once the next
            // Browse opens a form of type T.
            OnDialog<T>(f =>
            {
                var grid = Find<DataGridView>(f, "dgvList");
                // Any column may match. The first cell in row order whose value text equals the
                // target becomes current, and First throws if none does, which fails the test.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>())
                    .First(c => Convert.ToString(c.Value) == text);
                Find<Button>(f, "btnOK").PerformClick();
            });
        }

        /// <summary>
        /// Clicks the inner btnBrowse of the named browser control, opening the lookup armed just
        /// before.
        /// </summary>
        private static void Browse(Control form, string browser) => Find<Button>(Find<ucTextboxBrowser>(form, browser), "btnBrowse").PerformClick();

        [Fact]
        public void NewServiceIsSavedWithItsChoicesAndLines()
        {
            env.Store.Save(new MyCustomer { Name = "张三", Number = "C01" });
            env.Store.Save(new MyUser { UserId = "li", Name = "李工" });
            env.Store.Save(new MyProcess { Name = "一号站", Number = "P1" });
            env.Store.Save(new MyProblem { Name = "漏水", Category = "管路" });
            env.Store.Save(new MyGoods { GoodsName = "水管", GoodsUnit = "根" });
            var form = new frmServiceAdd_QC();
            form.Show();
            PickInBrowser<QueryCustomerBrowser>("张三");
            Browse(form, "ucTextBrowserCustomer");
            // The bound text is the name followed by the number, or by the user id, in
            // parentheses.
            Assert.Equal("张三(C01)", Find<ucTextboxBrowser>(form, "ucTextBrowserCustomer").BoundText);
            PickInBrowser<QueryUserBrowser>("li");
            Browse(form, "ucTextBrowserWorker");
            Assert.Equal("李工(li)", Find<ucTextboxBrowser>(form, "ucTextBrowserWorker").BoundText);
            PickInBrowser<QueryPayTypeBrowser>("微信");
            Browse(form, "ucTextBrowserPayType");
            PickInBrowser<QueryProcessBrowser>("一号站");
            Browse(form, "ucTextBrowserServiceLeader");

            // The problem lookup is opened by tsbAddProblem. The new row's amount cell (index 2)
            // is then set to 50.
            PickInBrowser<QueryBrowser<MyProblem>>("漏水");
            Find<ToolStrip>(form, "toolStripProblem").Items["tsbAddProblem"].PerformClick();
            var faults = Find<DataGridView>(form, "dgvProblem");
            faults.Rows[0].Cells[2].Value = 50m;

            PickInBrowser<QueryBrowser<MyGoods>>("水管");
            // Picking goods opens a second dialog for count and price. 2 at 12.5 gives the part
            // amount of 25 checked below.
            OnDialog<frmInventoryPartSelectNew>(f => { f.nudCount.Value = 2; f.nudPrice.Value = 12.5m; f.btnOK.PerformClick(); });
            Browse(form, "ucTextBarcode1");
            var parts = Find<DataGridView>(form, "dgvFlow");
            Assert.Equal("水管", parts.Rows[0].Cells[0].Value);

            Find<Button>(Find<ucSubmitButtons>(form, "btnAction"), "btnSave").PerformClick();
            Assert.Equal(DialogResult.OK, form.DialogResult);
            var s = Assert.Single(env.Store.List<MyService>());
            Assert.Equal(("张三", "li", "微信", "一号站"), (s.Customer.Name, s.Worker.UserId, s.PayType.Name, s.Process.Name));
            Assert.Equal(("漏水", 50m), (Assert.Single(s.DetailsProblem).Problem.Name, s.DetailsProblem[0].Amount));
            Assert.Equal(("水管", 2m, 25m), (Assert.Single(s.DetailsParts).Goods.GoodsName, s.DetailsParts[0].Count, s.DetailsParts[0].Amount));
            // The order total is 50 for the problem plus 25 for the part, 75.
            Assert.Equal(75m, s.Amount);
            Assert.Equal(ServiceBillStatus.Greated, s.Status);
            form.Dispose();
        }

        [Fact]
        public void PartLookupWithNothingChosenAddsNoPart()
        {
            var form = new frmServiceAdd_QC();
            form.Show();
            // Closing the lookup without a pick must add no part row and must not open the
            // count-and-price dialog.
            OnDialog<QueryBrowser<MyGoods>>(f => f.Close());
            Browse(form, "ucTextBarcode1");
            Assert.Empty(Find<DataGridView>(form, "dgvFlow").Rows.Cast<DataGridViewRow>());
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is frmInventoryPartSelectNew);
            form.Dispose();
        }

        [Fact]
        public void FilterTakesEachControlAsMappedAndClearEmptiesIt()
        {
            env.Store.Save(new MyModel { Name = "M1" });
            var m2 = env.Store.Save(new MyModel { Name = "M2" });
            var zhang = env.Store.Save(new MyCustomer { Name = "张三" });
            env.Store.Save(new MyUser { UserId = "rec", Name = "登记员" });
            var form = new frmServiceFilter();
            form.Show();
            // The first list entry is picked. The assertion below expects it to be the customer
            // saved above.
            OnDialog<frmMyCustomerFilter>(f => { Find<ListBox>(f, "lstItems").SelectedIndex = 0; Find<Button>(f, "btnOK").PerformClick(); });
            Browse(form, "txtCustomer");
            Assert.Equal((zhang.Id, "张三"), (form.Filter.CustomerID, Find<ucTextboxBrowser>(form, "txtCustomer").Text));
            // Row 1 of the user list is picked, and the assertion below shows it is the user saved
            // as rec.
            OnDialog<frmUserList>(f => { var grid = Find<DataGridView>(f, "dgvUsers"); grid.CurrentCell = grid.Rows[1].Cells[0]; Find<Button>(f, "btnSelect").PerformClick(); });
            Browse(form, "txtRecordor");
            Assert.Equal("rec", form.Filter.Recordor);
            Find<ucTextboxBrowser>(form, "txtAttendant").Text = "接待甲";
            Find<TextBox>(form, "txtProblemName").Text = "漏水";
            // Combos are set by display text. The assertions give the mapping: this bill type sets
            // IsReturnBill, this status maps to Dispatch, and English maps to Prints 2.
            Find<ComboBox>(form, "cboBillType").Text = "返厂单";
            Find<ComboBox>(form, "cboStatus").Text = "已派工";
            Find<ComboBox>(form, "cboLanguage").Text = "English";
            // Only the date part is kept, so 15:40 is dropped from BeginDate.
            Find<DateTimePicker>(form, "dtpBeginDate").Value = new DateTime(2026, 3, 5, 15, 40, 0);
            // Index 1 of the model list is M2, so ModelIDs holds only its id.
            Find<ListBox>(form, "lstModels").SelectedIndex = 1;
            Find<Button>(form, "btnOK").PerformClick();
            var f = form.Filter;
            Assert.Equal(zhang.Id, f.CustomerID);
            Assert.Equal("rec", f.Recordor);
            // Technician and Prill were never set, so they stay null.
            Assert.Null(f.Technician);
            Assert.Null(f.Prill);
            Assert.Equal("接待甲", f.Attendant);
            Assert.Equal("漏水", f.ProblemName);
            Assert.True(f.IsReturnBill);
            Assert.Equal(ServiceBillStatus.Dispatch, f.Status);
            Assert.Equal(2, f.Prints);
            Assert.Equal(new DateTime(2026, 3, 5), f.BeginDate);
            Assert.Null(f.EndDate);
            Assert.Equal(new[] { m2.Id }, f.ModelIDs);

            // Clear followed by OK re-reads the emptied controls. The same object held in f is
            // checked, so OK rewrites the filter in place. Nullable fields go back to null, the
            // attendant becomes an empty string, and ModelIDs becomes an empty list.
            Find<Button>(form, "btnClear").PerformClick();
            Find<Button>(form, "btnOK").PerformClick();
            Assert.Null(f.CustomerID);
            Assert.Null(f.Recordor);
            Assert.Equal("", f.Attendant);
            Assert.Null(f.IsReturnBill);
            Assert.Null(f.Status);
            Assert.Null(f.Prints);
            Assert.Null(f.BeginDate);
            Assert.Empty(f.ModelIDs);
            form.Dispose();
        }

        [Fact]
        public void BatchEditPutsStationAndEngineerOnEveryOrder()
        {
            // Only s1 and s3 are edited. s2 keeps its own station and no engineer, and it must
            // stay untouched.
            var s1 = env.Store.Save(new MyService { No = "S1" });
            var s2 = env.Store.Save(new MyService { No = "S2", Process = new MyProcess { Name = "二号站" } });
            var s3 = env.Store.Save(new MyService { No = "S3" });
            env.Store.Save(new MyProcess { Name = "一号站", Number = "P1" });
            env.Store.Save(new MyUser { UserId = "li", Name = "李工" });
            var form = new frmServiceBatchEdit(new List<ulong> { s1.Id, s3.Id });
            form.Show();
            PickInBrowser<QueryProcessBrowser>("一号站");
            Browse(form, "ucTxtBtnProcess");
            PickInBrowser<QueryUserBrowser>("li");
            Browse(form, "ucTxtBtnWorker");
            PickInBrowser<QueryPayTypeBrowser>("微信");
            Browse(form, "ucTxtBtnPayType");
            // Picked station and pay type land as the combos' selected items, and the engineer as
            // name(id) text.
            Assert.Equal("一号站", ((MyProcess)Find<ComboBox>(form, "cbProcess").SelectedItem).Name);
            Assert.Equal("微信", ((MyPayType)Find<ComboBox>(form, "cbPayType").SelectedItem).Name);
            Assert.Equal("李工(li)", Find<TextBox>(form, "txtWorker").Text);
            Find<Button>(form, "btnOK").PerformClick();
            Assert.Equal(DialogResult.OK, form.DialogResult);
            foreach (var id in new[] { s1.Id, s3.Id })
            {
                var s = env.Store.Get<MyService>(id);
                Assert.Equal("一号站", s.Process.Name);
                Assert.Equal("li", s.Worker.UserId);
                Assert.Equal("微信", s.PayType.Name);
            }
            Assert.Null(env.Store.Get<MyService>(s2.Id).Worker);
            form.Dispose();

            // Only an engineer picked: the station stays as it was.
            form = new frmServiceBatchEdit(new List<ulong> { s2.Id });
            form.Show();
            PickInBrowser<QueryUserBrowser>("li");
            Browse(form, "ucTxtBtnWorker");
            Find<Button>(form, "btnOK").PerformClick();
            Assert.Equal(("二号站", "li"), (env.Store.Get<MyService>(s2.Id).Process.Name, env.Store.Get<MyService>(s2.Id).Worker.UserId));
            form.Dispose();
        }

        /// <summary>
        /// Fills every field and returns the same form. The validation test reuses one form,
        /// overwriting all fields for each case.
        /// </summary>
        private static frmProblemAdd FillProblem(frmProblemAdd form, string big, string cat, string name)
        {
            Find<TextBox>(form, "txtBigCategory").Text = big;
            Find<ComboBox>(form, "cmbCategory").Text = cat;
            Find<TextBox>(form, "txtName").Text = name;
            Find<TextBox>(form, "txtDescription").Text = "描述";
            Find<NumericUpDown>(form, "numDefaultScore").Value = 5;
            return form;
        }

        [Fact]
        public void ProblemsAreAddedUpdatedAndDeletedThroughTheServer()
        {
            var form = new frmProblemAdd();
            form.Show();
            FillProblem(form, "电气", "线路", "短路");
            Find<Button>(form, "btnOK").PerformClick();
            Assert.Equal(DialogResult.OK, form.DialogResult);
            var saved = Assert.Single(env.Store.List<MyProblem>());
            // After saving, the form's Data carries the id the store assigned.
            Assert.Equal(saved.Id, form.Data.Id);
            Assert.Equal(("电气", "线路", "短路", "描述", 5m), (saved.BigCategory, saved.Category, saved.Name, saved.Description, saved.DefaultScore));
            form.Dispose();

            // The fetched object is changed before it is passed as Original, so the form must show
            // the object's own values, including 7.5.
            saved.DefaultScore = 7.5m;
            var edit = new frmProblemAdd { Original = saved };
            edit.Show();
            Assert.Equal(("电气", "线路", "短路", "描述", 7.5m), (Find<TextBox>(edit, "txtBigCategory").Text, Find<ComboBox>(edit, "cmbCategory").Text,
                Find<TextBox>(edit, "txtName").Text, Find<TextBox>(edit, "txtDescription").Text, Find<NumericUpDown>(edit, "numDefaultScore").Value));
            Find<TextBox>(edit, "txtName").Text = "断路";
            Find<Button>(edit, "btnOK").PerformClick();
            Assert.Equal(DialogResult.OK, edit.DialogResult);
            saved = env.Store.Get<MyProblem>(saved.Id);
            Assert.Equal(("断路", "描述", 7.5m), (saved.Name, saved.Description, saved.DefaultScore));
            edit.Dispose();

            // A form given Data (not Original) deletes the problem through btnDel.
            var del = new frmProblemAdd { Data = env.Store.Get<MyProblem>(saved.Id) };
            del.Show();
            Find<Button>(del, "btnDel").PerformClick();
            Assert.Equal(DialogResult.OK, del.DialogResult);
            Assert.Empty(env.Store.List<MyProblem>());
            del.Dispose();
        }

        [Fact]
        public void LeavingBigCategoryFillsCategoriesFromTheServer()
        {
            env.Store.Save(new MyProblem { BigCategory = "电气", Category = "线路", Name = "a" });
            env.Store.Save(new MyProblem { BigCategory = "电气", Category = "开关", Name = "b" });
            env.Store.Save(new MyProblem { BigCategory = "机械", Category = "齿轮", Name = "c" });
            var form = new frmProblemAdd();
            form.Show();
            var big = Find<TextBox>(form, "txtBigCategory");
            big.Text = "电气";
            // Leave is raised by reflection, with no focus change. Only categories of the matching
            // big category come back, in the order they were saved.
            Call(form, "txtBigCategory_Leave", big, EventArgs.Empty);
            var cmb = Find<ComboBox>(form, "cmbCategory");
            Assert.Equal(new[] { "线路", "开关" }, cmb.Items.Cast<object>().Select(cmb.GetItemText));
            form.Dispose();
        }

        [Fact]
        public void ProblemNeedsBigCategoryCategoryAndName()
        {
            // Returns the captured message texts; the last entry is the latest box.
            var texts = env.CatchMessageBoxes();
            var form = new frmProblemAdd();
            form.Show();
            // A category of one space counts as empty, so the check ignores blank text.
            foreach (var (big, cat, name, message) in new[] { ("", "线路", "短路", "大类不能为空"), ("电气", " ", "短路", "分类不能为空"), ("电气", "线路", "", "名称不能为空") })
            {
                FillProblem(form, big, cat, name);
                Find<Button>(form, "btnOK").PerformClick();
                Assert.Equal(message, texts.Last());
            }
            // No case got past validation, so nothing was saved.
            Assert.Empty(env.Store.List<MyProblem>());
            form.Dispose();
        }

        [Fact]
        public void ColourRangeIsWrittenToTheConfigFile()
        {
            // The Config folder ships beside Client.exe; the test host stands in for it here.
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Config"));
            var file = Path.Combine(Application.StartupPath, "Config", "Qc_Color.txt");
            // A random start makes a file left by an earlier run fail the comparison.
            var from = new Random().Next(1000, 9999).ToString();
            var form = new frmQC_Colors();
            form.Show();
            // Spaces around the start are trimmed and the end is kept as typed, even -1. The file
            // holds both joined by & in UTF-16.
            Find<TextBox>(form, "txtColorFrom").Text = " " + from + " ";
            Find<TextBox>(form, "txtColorTo").Text = "-1";
            Find<Button>(form, "btnConfirm").PerformClick();
            Assert.Equal(from + "&-1", File.ReadAllText(file, Encoding.Unicode));
            form.Dispose();
        }

        [Fact]
        public void ColourRangeNeedsBothEnds()
        {
            var form = new frmQC_Colors();
            form.Show();
            // With both ends empty the start is reported first; once a start is set, the missing
            // end is reported.
            Find<Button>(form, "btnConfirm").PerformClick();
            Assert.Equal("请填写色号区间(起始位)!", env.Messages.Last());
            Find<TextBox>(form, "txtColorFrom").Text = "5";
            Find<Button>(form, "btnConfirm").PerformClick();
            Assert.Equal("请填写色号区间(结束位)!", env.Messages.Last());
            form.Dispose();
        }

        [Fact]
        public void RecycleBatchEditPutsMemoAndPayTypeOnEveryRecord()
        {
            var r1 = env.Store.Save(new MyRecycle());
            var r2 = env.Store.Save(new MyRecycle());
            var r3 = env.Store.Save(new MyRecycle());
            // r3 is left out and must keep its null memo.
            var form = new frmRecycleBatchEdit(new List<ulong> { r1.Id, r2.Id });
            form.Show();
            var cbo = Find<ComboBox>(form, "cboPayType");
            // Four pay types in a fixed order, so index 1 below is the second one.
            Assert.Equal(new[] { "现金", "银行卡", "微信", "支付宝" }, cbo.Items.Cast<object>().Select(cbo.GetItemText));
            // The combo must sit inside the client area, not cut off below it.
            Assert.True(cbo.Bottom <= form.ClientSize.Height);
            Find<TextBox>(form, "txtMemo").Text = "已退";
            cbo.SelectedIndex = 1;
            Find<Button>(form, "btnSave").PerformClick();
            foreach (var id in new[] { r1.Id, r2.Id })
            {
                var r = env.Store.Get<MyRecycle>(id);
                Assert.Equal(("已退", "银行卡"), (r.Memo, r.PayType.Name));
            }
            Assert.Null(env.Store.Get<MyRecycle>(r3.Id).Memo);
            form.Dispose();
        }

        [Fact]
        public void TilesShowTheirOrderAndPassClicks()
        {
            var host = new Form();
            // The tile fills its labels from the MyService in Tag.
            var item = new ucServiceItem { Tag = new MyService { No = "S9", Customer = new MyCustomer { Name = "张三" }, RGoodsModel = new MyModel { Name = "X1" } } };
            object clicked = null;
            item.ControlClick += (s, e) => clicked = s;
            var tag = new ucPrintTagItem();
            object tagClicked = null;
            tag.ControlClick += (s, e) => tagClicked = s;
            host.Controls.Add(item);
            host.Controls.Add(tag);
            host.Show();
            Assert.Equal(("S9", "张三", "X1"), (Find<Label>(item, "lbNo").Text, Find<Label>(item, "lbCustomer").Text, Find<Label>(item, "lbModel").Text));
            // OnClick of a child control is invoked by reflection. The tile must re-raise it as
            // ControlClick with itself as sender, and so must the tag item for its check box.
            Call(Find<Label>(item, "lbCustomer"), "OnClick", EventArgs.Empty);
            Assert.Same(item, clicked);
            Call(Find<CheckBox>(tag, "chkName"), "OnClick", EventArgs.Empty);
            Assert.Same(tag, tagClicked);
            // The full constructor fills the name, checked state, value and read-only flag, as the
            // assertion shows.
            var full = new ucPrintTagItem(TagPrintItemType.Text, 26, "备注", "好", true, true, false, false);
            Assert.Equal(("备注", true, "好", true), (Find<CheckBox>(full, "chkName").Text, Find<CheckBox>(full, "chkName").Checked, Find<TextBox>(full, "txtValue").Text, Find<TextBox>(full, "txtValue").ReadOnly));
            // ItemValue reads the text box, so editing the box changes the value.
            Find<TextBox>(full, "txtValue").Text = "坏";
            Assert.Equal("坏", full.ItemValue);
            host.Dispose();
        }
    }
}
