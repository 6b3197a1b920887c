/*
 * Lists the inventory flow items for one goods in one warehouse and raises Selected when the user
 * moves to a row. ChangeGoods hands the request to a worker, which stores the goods and warehouse
 * in fields and then queries the count and list through BSStatStock on a second worker. Results
 * are rendered on the UI thread only if those fields still match what the query used. If a newer
 * request changed them meanwhile, the worker loops and queries again with the latest values, so
 * the grid ends up showing the last request.
 */
using Common;
using DataAgent;
using Entity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using log4net;

namespace Client {
    /// <summary>
    /// 货品库存变化
    /// </summary>
    public class ucGoodsInventoryList : UserControl {

        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #region event

        /// <summary>
        /// Receives the goods and warehouse the grid was loaded for, plus the selected flow item.
        /// </summary>
        public delegate void SelectedHandle(MyGoods goods, MyWarehouse warehouse, MyInventoryFlowItem curt);
        public event SelectedHandle Selected;

        #endregion

        #region Controls

        private IContainer components = null;
        private Label lblTitle;
        private DataGridViewSummary dgv;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column11;

        #endregion

        #region Props

        /// <summary>
        /// Null when no row is current or the current row is not a MyInventoryFlowItem.
        /// </summary>
        public MyInventoryFlowItem CurrentSource { 
            get { return this.dgv.CurrentRow == null ? null : this.dgv.CurrentRow.DataBoundItem as MyInventoryFlowItem; }
        }

        /// <summary>
        /// Written by each ChangeGoods2 call and compared by the query worker to detect that a
        /// newer request replaced the one it is running.
        /// </summary>
        private MyWarehouse warehouse;
        private MyGoods goods;
        private long changeTime;
        public bool ColumnStockPriceVisibile { get; set; } = true;
        #endregion

        #region Interface
        /// <summary>
        /// 构造
        /// </summary>
        public ucGoodsInventoryList() {

            InitializeComponent();
        }

        /// <summary>
        /// Attached to the control's Load event, so double buffering is switched on when the
        /// control loads.
        /// </summary>
        private void dgvDoubleBufferedStart(object sender, EventArgs e) {
            dgv.DoubleBuffered(true);
        }

        private void dgv_SelectionChanged(object sender, EventArgs e) {

            // Selected is raised only after goods and warehouse have been set and the current row
            // holds a flow item.
            if (this.dgv.CurrentRow == null) return;

            if (warehouse == null) return;
            if (goods == null) return;

            var source = this.CurrentSource;

            if (source == null) return;

            // The delegate is copied to a local so an unsubscribe on another thread cannot clear
            // it between the null check and the call.
            var s = Selected;
            s?.Invoke(this.goods, this.warehouse, this.CurrentSource);
        }


        #endregion

        #region Evt

        /// <summary>
        /// 改变货品
        /// </summary>
        /// <param name="goods"></param>
        public void ChangeGoods(MyGoods goods, MyWarehouse warehouse, bool hasInventory, string keyword) {

            // Runs ChangeGoods2 off the calling thread; ChangeGoods2 then starts a second worker
            // for the query itself.
            AgHelper.TrySingleThread(()=> { ChangeGoods2(goods, warehouse, hasInventory, keyword); });
        }

        /// <summary>
        /// 改变货品
        /// </summary>
        /// <param name="goods"></param>
        private void ChangeGoods2(MyGoods goods, MyWarehouse warehouse, bool hasInventory, string keyword)
        {
            var watch = new Stopwatch();
            watch.Start();
            var startTimeCurt = watch.ElapsedMilliseconds;

            var ucLoading = Common.ucLoading.Show();

            // Stored before the query worker starts, so a worker still running from an earlier
            // call sees the change.
            this.goods = goods;
            this.warehouse = warehouse;
            this.changeTime = watch.ElapsedMilliseconds;
        
            AgHelper.TrySingleThread(() =>

           {

               // The loop repeats only when the check after rendering finds that goods or
               // warehouse changed during the query.
               var running = true;
               while (running) {

                   running = false;

                   var exceptionList = new MyException();

                   #region query

                   var count = new BSStatStock().GetCountByGoodsWarehouse(goods, warehouse, hasInventory, keyword);

                   log.Error("SuysRPFJHGCpSNQEqfBh " + (watch.ElapsedMilliseconds - startTimeCurt));
                   var list = new BSStatStock().GetListByGoodsWarehouse(exceptionList, goods, warehouse, hasInventory, keyword);

                   log.Error("uDFPZxNoyqxElpSvCuAS " + (watch.ElapsedMilliseconds - startTimeCurt));

                   #endregion

                   // A control closed meanwhile is neither drawn into nor queried again.
                   if (this.IsDisposed) return;

                   // Compares, by reference, the values this worker queried with against the
                   // fields; a mismatch means a newer call arrived, and this result is dropped.
                   if (warehouse == this.warehouse && goods == this.goods) {

                       var rl = new List<MyInventoryFlowItem>(list);

                       this.Invoke(new Action(() => {

                           /** 数据整体渲染，禁止逐行更新 */
                           this.dgv.SuspendLayout();

                           this.dgv.DataSource = rl;

                           /** 区域失效 */
                           this.dgv.ResumeLayout();
                       }));
                   }

                   // Invoke waits for the delegate, so running is already set when the while test
                   // runs. For example, if warehouse B is chosen while A is loading, A's result is
                   // dropped, the captured values become B's, and the loop queries again.
                   this.Invoke(new Action(() => {

                       log.Error("lPdQZdPgUFOXXFJQJkCv " + (watch.ElapsedMilliseconds - startTimeCurt));

                       if (ucLoading != null) ucLoading.Display(false);
                       if (warehouse != this.warehouse || goods != this.goods) {

                           warehouse = this.warehouse;
                           goods = this.goods;
                           running = true;
                       }
                   }));
               }
            });
        }


        #endregion

        #region Dispose

        protected override void Dispose(bool disposing) {
            
            this.warehouse = null;
            this.goods = null;

            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// The grid fills the control under the title. SelectionChanged drives the Selected event,
        /// and Load turns on double buffering.
        /// </summary>
        private void InitializeComponent() {

            this.components = new Container();
            this.lblTitle = new Label();
            this.dgv = new DataGridViewSummary();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.Column7 = new DataGridViewTextBoxColumn();
            this.Column8 = new DataGridViewTextBoxColumn();
            this.Column9 = new DataGridViewTextBoxColumn();
            this.Column10 = new DataGridViewTextBoxColumn();
            this.Column11 = new DataGridViewTextBoxColumn();
            this.SuspendLayout();

            // lblTitle
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Name = "lblTitle";

            // dgv
            this.dgv.AutoGenerateColumns = false;
            this.dgv.Columns.AddRange(new DataGridViewColumn[] {
                this.Column1,
                this.Column2,
                this.Column3,
                this.Column4,
                this.Column5,
                this.Column6,
                this.Column7,
                this.Column8,
                this.Column9,
                this.Column10,
                this.Column11});
            this.dgv.Dock = DockStyle.Fill;
            this.dgv.Name = "dgv";
            this.dgv.SelectionChanged += new EventHandler(this.dgv_SelectionChanged);

            this.Column1.Name = "Column1";
            this.Column2.Name = "Column2";
            this.Column3.Name = "Column3";
            this.Column4.Name = "Column4";
            this.Column5.Name = "Column5";
            this.Column6.Name = "Column6";
            this.Column7.Name = "Column7";
            this.Column8.Name = "Column8";
            this.Column9.Name = "Column9";
            this.Column10.Name = "Column10";
            this.Column11.Name = "Column11";
            this.Column1.DataPropertyName = "CreateTime";
            this.Column1.HeaderText = "日期";
            this.Column2.DataPropertyName = "RecordNo";
            this.Column2.HeaderText = "单号";
            this.Column3.DataPropertyName = "BillCodeType";
            this.Column3.HeaderText = "类型";
            this.Column4.DataPropertyName = "Count";
            this.Column4.HeaderText = "数量";
            this.Column5.DataPropertyName = "Price";
            this.Column5.HeaderText = "单价";
            this.Column6.DataPropertyName = "RelativeId";
            this.Column6.HeaderText = "来源";

            // ucGoodsInventoryList
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.lblTitle);
            this.Name = "ucGoodsInventoryList";
            this.Load += new EventHandler(this.dgvDoubleBufferedStart);
            this.ResumeLayout(false);
        }
    }
}
