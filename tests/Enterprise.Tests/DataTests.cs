/*
 * Works each data form against a per-test store and data folder. For books, the tests seed the
 * live store, log in user 1 with a chosen set of rights and collect the texts of closed message
 * boxes through env.CatchMessageBoxes. They then open each exported book file as its own Store to
 * read back what was written. The checker tests save inconsistent records and compare the grid's
 * text rows. The print test sends a page to PDF and inspects it with the poppler tools pdftotext,
 * pdfimages and pdftoppm.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Client;
using DataAgent;
using Entity;
using Xunit;
using static Enterprise.Tests.TestEnv;

namespace Enterprise.Tests
{
    /// <summary>
    /// Data books, clearing and checking data, the print test and the remaining menu panels.
    /// </summary>
    public class DataTests : IDisposable
    {
        private readonly TestEnv env = new TestEnv();

        /// <summary>The texts of the plain message boxes closed since the test began catching them.</summary>
        private List<string> boxes = new List<string>();

        public void Dispose() => env.Dispose();

        /// <summary>
        /// Item texts sorted, so comparisons do not depend on list order.
        /// </summary>
        private static string[] Names(ListView list) => list.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(n => n).ToArray();

        /// <summary>
        /// Selects only the named item and deselects all others, so handlers that act on the
        /// selection see exactly that item.
        /// </summary>
        private static void Select(ListView list, string name)
        {
            foreach (ListViewItem item in list.Items)
                item.Selected = item.Text == name;
        }

        /// <summary>
        /// Throws if no item has that text.
        /// </summary>
        private static int IndexOf(ListView list, string name) => list.Items.Cast<ListViewItem>().First(i => i.Text == name).Index;

        /// <summary>
        /// Replaces user 1's rights with exactly those given and makes it the current user; with no
        /// arguments the user has no rights.
        /// </summary>
        private MyUser LogIn(params string[] rights)
        {
            var user = env.Store.Get<MyUser>(1);
            user.Roles = rights;
            return ClientContent.CurrentUser = user;
        }

        /// <summary>Clicks OK on a new book form and waits until it has closed.</summary>
        private void AddBook(frmBookAdd form, bool service)
        {
            Find<CheckBox>(form, "chkServiceBook").Checked = service;
            Find<Button>(form, "btnOK").PerformClick();
            // Waits up to 20000 for the form to close or hide, or for the success box, because
            // export can finish after the OK click returns.
            WaitFor(() => form.IsDisposed || !form.Visible || boxes.Contains("导出成功!按[导入最近业务数据]."), 20000);
        }

        [Fact]
        public void BooksListAddRenameDeleteAndRestore()
        {
            string folder = Module.Main.Setting["业务数据"];
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "old.bak"), "");
            // A non-.bak file, which the list must leave out.
            File.WriteAllText(Path.Combine(folder, "note.txt"), "");
            env.Store.Save(new MyGoods { GoodsNo = "G1" });
            env.Store.Save(new MyService());
            LogIn("+ADD_SERVICE_PROBLEM_BOOK");
            boxes = env.CatchMessageBoxes();
            var list = new frmBookList();
            list.Show();
            var lv = Find<ListView>(list, "lvBooks");
            Assert.Equal(new[] { "old.bak" }, Names(lv));

            // The add dialog that btnAdd opens is completed by AddBook with the service box
            // ticked.
            OnDialog<frmBookAdd>(f => AddBook(f, true));
            Field<ToolStripButton>(list, "btnAdd").PerformClick();
            Assert.Equal("导出成功!按[导入最近业务数据].", boxes.Last());
            // The new book is the only name other than old.bak; opening it as a Store shows the
            // goods and the service were exported.
            string added = Assert.Single(Names(lv), n => n != "old.bak");
            var book = new Store(Path.Combine(folder, added));
            Assert.Equal("G1", Assert.Single(book.List<MyGoods>()).GoodsNo);
            Assert.Single(book.List<MyService>());

            Select(lv, added);
            // The label-edit handler is called directly with a new name, and the file on disk is
            // renamed to match.
            Call(list, "lvBooks_AfterLabelEdit", lv, new LabelEditEventArgs(IndexOf(lv, added), "mine.bak"));
            Assert.True(File.Exists(Path.Combine(folder, "mine.bak")));
            Assert.False(File.Exists(Path.Combine(folder, added)));

            Select(lv, "old.bak");
            // Deleting removes the file as well as the list item.
            Field<ToolStripButton>(list, "btnDelete").PerformClick();
            Assert.Equal(new[] { "mine.bak" }, Names(lv));
            Assert.False(File.Exists(Path.Combine(folder, "old.bak")));

            // G2 is added to the live store after the book was made, so a successful restore
            // leaves only the book's G1.
            env.Store.Save(new MyGoods { GoodsNo = "G2" });
            Select(lv, "mine.bak");
            OnDialog<frmRestore>(f => Find<Button>(f, "btnOK").PerformClick());
            Field<ToolStripButton>(list, "btnRestore").PerformClick();
            Assert.Equal("恢复成功！", env.Messages.Last());
            Assert.Equal("G1", Assert.Single(env.Store.List<MyGoods>()).GoodsNo);
            list.Dispose();
        }

        [Fact]
        public void BookAddWithoutTheRightLeavesOutServiceData()
        {
            env.Store.Save(new MyGoods { GoodsNo = "G1" });
            env.Store.Save(new MyService());
            LogIn();
            boxes = env.CatchMessageBoxes();
            var form = new frmBookAdd { BookName = "a.bak" };
            form.Show();
            // The service box is ticked, but without the right a warning comes before the success
            // box, and the book holds the goods and no service.
            AddBook(form, true);
            Assert.Equal(new[] { "你没有创建服务质保单的权限！", "导出成功!按[导入最近业务数据]." }, boxes);
            var book = new Store(Path.Combine(Module.Main.Setting["业务数据"], "a.bak"));
            Assert.Single(book.List<MyGoods>());
            Assert.Empty(book.List<MyService>());
        }

        [Fact]
        public void BookAddThatFailsReportsTheErrorAndNoSuccess()
        {
            LogIn();
            File.WriteAllText(Path.Combine(env.Dir, "file"), "");
            // The data folder setting points at a plain file, so the book cannot be written under
            // it.
            LocalSetting.Settings["业务数据"] = Path.Combine(env.Dir, "file");
            boxes = env.CatchMessageBoxes();
            var form = new frmBookAdd { BookName = "a.bak" };
            form.Show();
            AddBook(form, false);
            WaitFor(() => form.IsDisposed);
            // Exactly one box is caught, and it is not the success text.
            Assert.DoesNotContain("导出成功!按[导入最近业务数据].", boxes);
            Assert.Single(boxes);
        }

        [Fact]
        public void RenameToATakenNameIsRefusedAndToNothingCancelled()
        {
            string folder = Module.Main.Setting["业务数据"];
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "a.bak"), "");
            File.WriteAllText(Path.Combine(folder, "b.bak"), "");
            boxes = env.CatchMessageBoxes();
            var list = new frmBookList();
            list.Show();
            var lv = Find<ListView>(list, "lvBooks");
            Select(lv, "a.bak");
            var taken = new LabelEditEventArgs(IndexOf(lv, "a.bak"), "b.bak");
            // Renaming onto an existing name cancels the edit and shows one box naming the taken
            // file.
            Call(list, "lvBooks_AfterLabelEdit", lv, taken);
            Assert.True(taken.CancelEdit);
            Assert.Equal("b.bak已经存在，请重新命名", Assert.Single(boxes));
            var empty = new LabelEditEventArgs(IndexOf(lv, "a.bak"), "");
            // An empty name cancels the edit as well, and the folder still holds just the two
            // original files.
            Call(list, "lvBooks_AfterLabelEdit", lv, empty);
            Assert.True(empty.CancelEdit);
            Assert.Equal(new[] { "a.bak", "b.bak" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n).ToArray());
            list.Dispose();
        }

        [Fact]
        public void DatabaseClearTicksDisabledBoxesAndConfirmsWithOK()
        {
            var form = new frmDatabaseClear();
            // Boxes 2 and 4 are disabled before the dialog is shown.
            Find<CheckBox>(form, "checkBox2").Enabled = false;
            Find<CheckBox>(form, "checkBox4").Enabled = false;
            bool[] ticked = null;
            int height = 0;
            // Runs while the dialog is up. It waits until box 2 is ticked, records which of the
            // four boxes are both visible and ticked, records the height, and confirms.
            OnDialog<frmDatabaseClear>(f =>
            {
                WaitFor(() => Find<CheckBox>(f, "checkBox2").Checked);
                ticked = Enumerable.Range(1, 4).Select(i => Find<CheckBox>(f, "checkBox" + i)).Select(c => c.Visible && c.Checked).ToArray();
                height = f.Height;
                Find<Button>(f, "btnConfirm").PerformClick();
            });
            Assert.Equal(DialogResult.OK, form.ShowDialog());
            // Only the two disabled boxes end up ticked.
            Assert.Equal(new[] { false, true, false, true }, ticked);
            // Expected height: the panel's top plus 3 × 25, plus 30, plus four times the confirm
            // button's top margin.
            Assert.Equal(Find<FlowLayoutPanel>(form, "pnlConfigForm").Top + 3 * 25 + 30 + 4 * Find<Button>(form, "btnConfirm").Margin.Top, height);
            // The tick remains on the form after the dialog has closed.
            Assert.True(Find<CheckBox>(form, "checkBox4").Checked);
        }

        private static string[][] Check(frmDataChecker form)
        {
            // Runs the check and returns each grid row as strings; Convert.ToString turns a null
            // cell into an empty string.
            Find<Button>(form, "button1").PerformClick();
            return Find<DataGridView>(form, "dgvView").Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray()).ToArray();
        }

        [Fact]
        public void DataCheckListsASaleLineWhoseGoodsWasDeleted()
        {
            var kept = env.Store.Save(new MyGoods { GoodsNo = "G1", Stock = 1 });
            var gone = env.Store.Save(new MyGoods { GoodsNo = "G2", Stock = 1 });
            env.Store.Save(new MySales { Details = new List<MySalesDetail> { new MySalesDetail { Goods = kept }, new MySalesDetail { Goods = gone } } });
            // Deleting the second goods after the sale was saved leaves a sale line that points at
            // a missing goods.
            env.Store.Delete<MyGoods>(gone.Id);
            var form = new frmDataChecker();
            form.Show();
            var row = Assert.Single(Check(form));
            // The row gives sale id 1 and goods number G2, and the label gives the number of
            // errors found.
            Assert.Equal(new[] { "1", "销售单明细的商品不存在", "销售单 1: G2" }, row);
            Assert.Equal("发现1项数据错误", Find<Label>(form, "label1").Text);
            form.Dispose();
        }

        [Fact]
        public void DataCheckOfCleanDataLeavesTheGridEmpty()
        {
            var goods = env.Store.Save(new MyGoods { GoodsNo = "G1", Stock = 0 });
            env.Store.Save(new MySales { Details = new List<MySalesDetail> { new MySalesDetail { Goods = goods } } });
            // Stock 0 is not negative and both lines refer to saved goods, so nothing is reported.
            env.Store.Save(new MyStockDetail { Goods = goods });
            var form = new frmDataChecker();
            form.Show();
            Assert.Empty(Check(form));
            Assert.Equal("未发现数据错误", Find<Label>(form, "label1").Text);
            form.Dispose();
        }

        [Fact]
        public void DataChecksFindReturnAndStockLinesAndNegativeStockAndSortingKeepsRows()
        {
            env.Store.Save(new MyGoods { GoodsNo = "N1", Stock = -2 });
            // Never saved, so both the return line and the stock line refer to goods id 99, which
            // does not exist.
            var gone = new MyGoods { Id = 99, GoodsNo = "X9" };
            env.Store.Save(new MySalesRejectDetail { Goods = gone, SalesReject = new MySalesReject { Id = 5 } });
            env.Store.Save(new MyStockDetail { Goods = gone, Stock = new MyStock { Code = "S7" } });
            var form = new frmDataChecker();
            form.Show();
            var rows = Check(form);
            // Findings come in a fixed order: return lines, then stock lines, then negative stock.
            // The texts identify the return by id 5, the stock bill by code S7, and the goods by
            // number and stock.
            Assert.Equal(new[] { "退货单明细的商品不存在", "库存单明细的商品不存在", "商品库存为负数" }, rows.Select(r => r[1]));
            Assert.Equal(new[] { "退货单 5: X9", "库存单 S7: X9", "N1: -2" }, rows.Select(r => r[2]));

            var grid = Find<DataGridView>(form, "dgvView");
            // After a descending sort on the third column, the first column still reads 1, 2, 3
            // from the top, so it numbers positions. Only the texts move into culture-aware
            // descending order.
            grid.Sort(grid.Columns["Column3"], System.ComponentModel.ListSortDirection.Descending);
            var sorted = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray()).ToArray();
            Assert.Equal(new[] { "1", "2", "3" }, sorted.Select(r => r[0]));
            Assert.Equal(new[] { "退货单 5: X9", "库存单 S7: X9", "N1: -2" }.OrderByDescending(t => t, StringComparer.CurrentCulture), sorted.Select(r => r[2]));
            form.Dispose();
        }

        [Fact]
        public void PrintTestPagePrintsTheTextAndTheBarcode()
        {
            // A number taken from the clock marks this run's text so it can be found in the PDF.
            string token = "PT" + DateTime.Now.Ticks % 100000000;
            var form = new frmPrintTest();
            form.Show();
            Find<TextBox>(form, "textBox1").Text = "测试页 " + token;
            Find<NumericUpDown>(form, "numericUpDown1").Value = 4711;
            // The barcode preview is drawn before anything is printed.
            Assert.NotNull(Find<PictureBox>(form, "pictureBox1").Image);
            string pdf = PrintedPdf(token, () => Find<Button>(form, "bPrint").PerformClick());
            Assert.Contains("测试页 " + token, PdfText(pdf));
            Assert.Contains("4711", PdfText(pdf));
            // pdfimages lists an image 320 wide and 80 high.
            Assert.Matches(@"image\s+320\s+80\s", Run("pdfimages", "-list", pdf));
            // The text shows on the page: no barcode bar runs down through the token's box.
            var box = System.Text.RegularExpressions.Regex.Match(Run("pdftotext", "-bbox", pdf, "-"), "xMin=\"([\\d.]+)\" yMin=\"([\\d.]+)\" xMax=\"([\\d.]+)\" yMax=\"([\\d.]+)\">" + token)
                .Groups.Cast<System.Text.RegularExpressions.Group>().Skip(1).Select(g => (int)double.Parse(g.Value, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
            // At 72 dpi one pixel equals one PDF point, so the bounding-box coordinates index
            // pixels directly.
            Run("pdftoppm", "-r", "72", "-gray", pdf, Path.Combine(env.Dir, "page"));
            byte[] pgm = File.ReadAllBytes(Path.Combine(env.Dir, "page-1.pgm"));
            // The PGM header's second and third fields are width and height. The one-byte pixel
            // data fills the end of the file, so it starts at the file length less width × height.
            string[] head = System.Text.Encoding.ASCII.GetString(pgm, 0, 32).Split(new[] { '\n', ' ' }, 4);
            int width = int.Parse(head[1]), start = pgm.Length - width * int.Parse(head[2]);
            // Fails if any x in the box has every pixel strictly between the box's top and bottom
            // rows dark (below 128), that is, a solid vertical line across the text.
            Assert.DoesNotContain(Enumerable.Range(box[0], box[2] - box[0]), x => Enumerable.Range(box[1] + 1, box[3] - box[1] - 1).All(y => pgm[start + y * width + x] < 128));
            form.Dispose();
        }

        [Fact]
        public void MenuPanelsShowTheirLayouts()
        {
            // Each panel is placed in a new host form that the using block disposes; its action
            // panel must be visible and fill the panel's client area.
            foreach (var panel in new UserControl[] { new uc3MenuGoods(), new uc6MenuData(), new uc8MenuHelp() })
            {
                using (var host = new Form())
                {
                    host.Controls.Add(panel);
                    host.Show();
                    var actions = Find<FlowLayoutPanel>(panel, "flpActions");
                    Assert.True(actions.Visible);
                    Assert.Equal(panel.ClientSize, actions.Size);
                }
            }
        }
    }
}
