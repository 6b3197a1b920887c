/*
 * A window that loads the goods list into a summary grid on a thread-pool thread while a loading
 * overlay reports progress. Each query places a ucLoading over the panel and queues a work item.
 * The work item clears the grid, picks at most one stock or sales condition from the browser box,
 * fetches the goods for the MyGoodsFilter and adds rows one at a time through Invoke. Form load, a
 * key event from the browser box and the reload button all start the same query. The reload path
 * also moves the current cell to the first row when done.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;
using log4net;
using Common;
using Entity;
using DataAgent;

namespace Client
{
    public partial class frmGoodsListDisabled : Form
    {
        private static ILog log = LogManager.GetLogger(typeof(frmGoodsListDisabled));

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel groupBox1;
        private System.Windows.Forms.Button FormReload;
        private System.Windows.Forms.Label label1;
        private Common.DataGridViewSummary dataGridView1;
        private System.Windows.Forms.RichTextBox richTextBoxEx4;
        private System.Windows.Forms.DataGridViewTextBoxColumn code;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewTextBoxColumn pinyin;
        private System.Windows.Forms.DataGridViewTextBoxColumn spec;
        private System.Windows.Forms.DataGridViewTextBoxColumn unit;
        private System.Windows.Forms.DataGridViewTextBoxColumn price;
        private System.Windows.Forms.DataGridViewTextBoxColumn cost;
        private System.Windows.Forms.DataGridViewTextBoxColumn title;
        private System.Windows.Forms.DataGridViewTextBoxColumn saleNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn img;
        private System.Windows.Forms.DataGridViewTextBoxColumn modtime;

        public frmGoodsListDisabled()
        {
            InitializeComponent();
            // Applies the shared grid setup from Util before any rows are added.
            Utils.InitDataGridView(this.dataGridView1);
        }

        /// <summary>
        /// The browser box gets this form and label1 before the first query, which runs with an
        /// empty filter.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            this.ucTextboxBrowser1.SetParentForm(this);
            this.ucTextboxBrowser1.SetLabelFilter(label1);

            MyGoodsFilter filter = new MyGoodsFilter();

            StartQuery(filter);
        }

        private void InitState(ucTextboxBrowser ucTextboxBrowser1)
        {
            ucTextboxBrowser1.ClearKeyEvents();
        }

        /// <summary>
        /// Clears the browser box's key events first, then limits the query to goods whose Xplx
        /// equals the given type.
        /// </summary>
        private void StartQuery(String goodstype)
        {
            this.InitState(this.ucTextboxBrowser1);

            MyGoodsFilter filter = new MyGoodsFilter();
            filter.Xplx = goodstype;

            StartQuery(filter);
        }

        /// <summary>
        /// The key data is ignored; any key event from the browser box reloads with an empty
        /// filter.
        /// </summary>
        private void ReloadGoodsGrid(object sender, KeyEventArgs e)
        {
            this.InitState(sender as ucTextboxBrowser);

            MyGoodsFilter filter = new MyGoodsFilter();

            StartQuery(filter);
        }

        private void StartQuery(MyGoodsFilter filter, Boolean selectedOldRow = false)
        {
            ucLoading ucLoading = new ucLoading();
            // Centres the overlay in groupBox1; with a panel 800 wide and an overlay 200 wide, the
            // overlay's left edge is at 300.
            ucLoading.Location = new System.Drawing.Point((this.groupBox1.Width - ucLoading.Width) / 2, (this.groupBox1.Height - ucLoading.Height) / 2);
            this.groupBox1.Controls.Add(ucLoading);
            ucLoading.BringToFront();
            
            ThreadPool.QueueUserWorkItem
            (state =>
            {
                this.Invoke(new MethodInvoker(() => { this.dataGridView1.ClearData(); this.richTextBoxEx4.Clear(); }));

                String filterStr = string.Empty;

                // Only the first matching condition is used, in this order, so with both
                // StockWarning=1 and No_Order_Goods=1 set, only the stock filter applies.
                if (this.ucTextboxBrowser1.ContainCondition("StockWarning=1"))
                    filterStr = "StockWarning=1";
                else if (this.ucTextboxBrowser1.ContainCondition("StockWarning=2"))
                    filterStr = "StockWarning=2";
                else if (this.ucTextboxBrowser1.ContainCondition("StockWarning=3"))
                    filterStr = "StockWarning=3";
                else if (this.ucTextboxBrowser1.ContainCondition("No_Order_Goods=1"))
                    filterStr = "No_Order_Goods=1";

                List<MyGoods> list = MyGoodsList.GetList(filter);

                Int32 currentIdx = 0;
                Stopwatch stopwatch = Stopwatch.StartNew();

                foreach (MyGoods goods in list)
                {
                    if (!String.IsNullOrEmpty(filterStr))
                    {
                        Boolean continueFlag = false;

                        // continueFlag marks goods to skip. StockWarning=1 keeps stock of at least
                        // 1, =2 keeps stock of at most 20 and =3 keeps stock up to StockMax.
                        // No_Order_Goods=1 keeps goods with SellNum of at least 1. Under
                        // StockWarning=2, a stock of 25 is dropped.
                        if (filterStr.Equals("StockWarning=1"))
                            continueFlag = goods.Stock < 1;
                        else if (filterStr.Equals("StockWarning=2"))
                            continueFlag = goods.Stock > 20;
                        else if (filterStr.Equals("StockWarning=3"))
                            continueFlag = goods.Stock > goods.StockMax;
                        else if (filterStr.Equals("No_Order_Goods=1"))
                            continueFlag = goods.SellNum < 1;

                        if (continueFlag)
                            continue;
                    }

                    // Counts only the goods that pass the filter, while progress divides by
                    // list.Count, so a filtered load shows a lower ratio until the final update.
                    currentIdx++;

                    // Progress is posted at most once every 800 ms, which keeps the number of
                    // cross-thread calls down; Invoke blocks, so the count shown is the one at the
                    // time of the call.
                    if (stopwatch.ElapsedMilliseconds > 800)
                    {
                        stopwatch.Restart();
                        this.Invoke(new MethodInvoker(() => ucLoading.Progress(currentIdx, list.Count)));
                    }

                    // Looks up the category by Xplx once per goods and uses its name for the
                    // browser path and the row.
                    String cateName = MyGoodsCate.Get(goods.Xplx).CateName;
                    String path = this.ucTextboxBrowser1.GetBrowserPath(cateName);

                    // The modification column falls back to AddTime when ModTime is null. The last
                    // column holds the browser path alone when it equals goods.ToString(),
                    // otherwise the path, "-" and the category name.
                    this.Invoke(new MethodInvoker(() => this.dataGridView1.NewRow(goods.GoodsNo, goods.GoodsName, goods.GoodsPinyin, goods.GoodsSpec, goods.GoodsUnit, goods.MemberPrice1, goods.Price, goods.PurPrice, goods.Stock, goods.SellNum, goods.Image, (goods.ModTime == null) ? goods.AddTime : goods.ModTime.Value, goods.AddTime, goods.Barcode1, cateName, goods.GoodsIndex, goods.StockMax, goods.StockMin, (path.Equals(goods.ToString())) ? path : string.Format("{0}-{1}", path, MyGoodsCate.Get(goods.Xplx).CateName))));
                }

                // Always finishes at list.Count of list.Count, even when filtering skipped goods.
                this.Invoke(new MethodInvoker(() => ucLoading.Progress(list.Count, list.Count)));

                // Requested only by the reload button; puts the current cell on the first column
                // of row 0, when there is one.
                if (selectedOldRow)
                    this.Invoke(new MethodInvoker(() => { if (this.dataGridView1.Rows.Count > 0) this.dataGridView1.CurrentCell = this.dataGridView1.Rows[0].Cells[0]; }));

            });
        }

        /// <summary>
        /// The reload button reruns an empty-filter query with first-row selection; the home
        /// toolbar button returns to the main form.
        /// </summary>
        private void ControlClickHandler(object sender, EventArgs e)
        {
            if (sender == this.FormReload)
            {
                MyGoodsFilter filter = new MyGoodsFilter();

                StartQuery(filter, true);
            }
            else if (sender == this.ToolbarHome)
                Program.ReturnMainForm();
        }

        /// <summary>
        /// Disposes the designer components, when there are any, before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))           
                components.Dispose();
            
            base.Dispose(disposing);
        }
    }
}
