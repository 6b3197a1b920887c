/*
 * Hosts the station's main window: on load it registers itself as the shared instance, initialises
 * settings and logs in, then swaps the order, device, stock, statistics and settings screens into
 * pnlMain as borderless child forms. A timer reads ServerService.Instance.Status and repaints the
 * status label and start button, enabling the goods and settings entries only while the service is
 * stopped. Closing any hosted screen triggers the same repaint at once. The start button starts
 * the service loop or, after confirmation, stops it, and other code pushes job and recycle counts
 * through the two thread-aware update methods.
 */
using Common;
using DataAgent;
using Entity;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Client
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// 全局唯一实例
        /// </summary>
        public static frmMain Instance;

        public frmMain()
        {
            InitializeComponent();
            // A screen swapped out of pnlMain is disposed; one disposing itself is left to finish.
            this.pnlMain.ControlRemoved += (s, e) => { if (!e.Control.Disposing && !e.Control.IsDisposed) e.Control.Dispose(); };
        }

        #region 主菜单显示

        private void frmMain_Load(object sender, EventArgs e)
        {
            // Set before initialisation and login so any code they reach can already use
            // frmMain.Instance; a second loaded window would overwrite it.
            Instance = this;

            // 初始化系统
            SetParamsAPP();

            // A failed login shows the network-check message and is logged, but the window still
            // opens with whatever state SetParamsAPP left.
            try
            {
                // 登陆系统
                LoginSystem();
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(BaseConfig.CheckNetMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                LogHelper.Error("登陆系统", ex);
            }
        }

        /// <summary>
        /// 窗体关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 提示是否退出窗口程序
            if (DialogResult.OK != MessageBoxEx.Show(this, "确定要关闭窗口?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                // Cancelling keeps the window open; only an OK answer lets it close.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 窗体关闭后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Dispose(true);
        }

        /// <summary>
        /// Each screen button builds a new form and embeds it as a borderless child filling
        /// pnlMain; TopLevel must be false before a form can be added to another control's Controls
        /// collection.
        /// </summary>
        private void btnNewOrder_Click(object sender, EventArgs e)
        {
            frmScanOrder frmNew = new frmScanOrder();
            frmNew.TopLevel = false;
            frmNew.Dock = DockStyle.Fill;
            frmNew.FormBorderStyle = FormBorderStyle.None;
            // When the embedded screen closes, the status display is refreshed right away instead
            // of waiting for the next timer tick.
            frmNew.FormClosed += (a, b) => tmrFullscreen_Tick(null, null);

            // Clearing first keeps only one screen in the panel; the previous one is removed and
            // disposed, not closed, so its FormClosed refresh does not run.
            this.pnlMain.Controls.Clear();
            this.pnlMain.Controls.Add(frmNew);
            frmNew.Show();
        }

        private void btnDeviceManage_Click(object sender, EventArgs e)
        {
            frmDeviceManager frmDeviceM = new frmDeviceManager();
            frmDeviceM.TopLevel = false;
            frmDeviceM.Dock = DockStyle.Fill;
            frmDeviceM.FormBorderStyle = FormBorderStyle.None;
            frmDeviceM.FormClosed += (a, b) => tmrFullscreen_Tick(null, null);

            this.pnlMain.Controls.Clear();
            this.pnlMain.Controls.Add(frmDeviceM);
            frmDeviceM.Show();
        }

        private void btnStoreMcanage_Click(object sender, EventArgs e)
        {
            frmStockManager frmStoreM = new frmStockManager();
            frmStoreM.TopLevel = false;
            frmStoreM.Dock = DockStyle.Fill;
            frmStoreM.FormBorderStyle = FormBorderStyle.None;
            frmStoreM.FormClosed += (a, b) => tmrFullscreen_Tick(null, null);

            this.pnlMain.Controls.Clear();
            this.pnlMain.Controls.Add(frmStoreM);
            frmStoreM.Show();
        }

        private void btnGoodsManage_Click(object sender, EventArgs e)
        {
            // Opened modally with no Selected handler, so choosing an item neither reports it nor
            // closes the list; the user closes it.
            frmGoodsList list = new frmGoodsList();
            list.ShowDialog();
        }

        private void btnStatisticsData_Click(object sender, EventArgs e)
        {
            frmStatistics frmStatData = new frmStatistics();
            frmStatData.TopLevel = false;
            frmStatData.Dock = DockStyle.Fill;
            frmStatData.FormBorderStyle = FormBorderStyle.None;
            frmStatData.FormClosed += (a, b) => tmrFullscreen_Tick(null, null);

            this.pnlMain.Controls.Clear();
            this.pnlMain.Controls.Add(frmStatData);
            frmStatData.Show();
        }

        private void btnSystemSetting_Click(object sender, EventArgs e)
        {
            frmSetting frmSet = new frmSetting();
            frmSet.TopLevel = false;
            frmSet.Dock = DockStyle.Fill;
            frmSet.FormBorderStyle = FormBorderStyle.None;
            frmSet.FormClosed += (a, b) => tmrFullscreen_Tick(null, null);

            this.pnlMain.Controls.Clear();
            this.pnlMain.Controls.Add(frmSet);
            frmSet.Show();
        }

        #endregion

        /// <summary>
        /// 初始化系统: shows the user and the counters, and starts the status refresh.
        /// </summary>
        private void SetParamsAPP()
        {
            this.Text = LocalSettingHelper.ProductName + " - " + ClientContent.CurrentUser?.Name;
            UpdateServiceWorkingCount();
            UpdateRecycleWorkingCount();
            tmrFullscreen_Tick(null, null);
            tmrFullscreen.Enabled = true;
        }

        /// <summary>
        /// 登陆系统: asks the station's work state.
        /// </summary>
        private void LoginSystem()
        {
            ServerService.Instance.ReadStatus();
        }

        #region 服务端状态

        /// <summary>
        /// 读取进度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmrFullscreen_Tick(object sender, EventArgs e)
        {
            // Runs on each timer tick and is also called directly with null arguments from the
            // embedded screens' FormClosed handlers.
            try
            {
                // UI绘制在主线程进行
                this.Invoke(new Action(() =>
                {
                    // 服务端状态
                    switch (ServerService.Instance.Status)
                    {
                        // Goods and settings entries are enabled only in STOP; while the state is
                        // unknown or the service runs, both stay disabled.
                        case ServerStatus.TODO:
                            lblServerStatus.Value = "...";
                            lblServerStatus.ForeColor = Color.DarkGray;
                            btnStart.Text = @"正在获取服务器状态";
                            btnStart.ForeColor = Color.Black;
                            btnStart.BackColor = Color.DarkGray;
                            btnGoodsManage.Enabled = false;
                            btnSystemSetting.Enabled = false;
                            break;
                        case ServerStatus.STOP:
                            lblServerStatus.Value = "未启动";
                            lblServerStatus.ForeColor = Color.Red;
                            btnStart.Text = @"启动服务";
                            btnStart.ForeColor = Color.White;
                            btnStart.BackColor = ColorConfig.Primary;
                            btnGoodsManage.Enabled = true;
                            btnSystemSetting.Enabled = true;
                            break;
                        default:
                            lblServerStatus.Value = "工作中";
                            lblServerStatus.ForeColor = Color.Lime;
                            btnStart.Text = @"停止服务";
                            btnStart.ForeColor = Color.Black;
                            btnStart.BackColor = ColorConfig.Primary;
                            btnGoodsManage.Enabled = false;
                            btnSystemSetting.Enabled = false;
                            break;
                    }
                }));
            }
            catch (Exception ex)
            {
                // The timer is stopped on failure, so a repeating error shows one message rather
                // than one per tick.
                tmrFullscreen.Enabled = false;
                MessageBoxEx.Show(ex.Message, "处理异常", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 启动／停止服务
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStart_Click(object sender, EventArgs e)
        {
            // Acts on the last reported status; the button label is not changed here but follows
            // on the next refresh.
            switch (ServerService.Instance.Status)
            {
                case ServerStatus.TODO: // 等待服务端状态中，不可操作
                    break;
                case ServerStatus.STOP: // 启动服务端
                    // Starts the service loop for the local device.
                    ServerService.Instance.StartLoop(LocalService.Instance.LocalDevice);
                    break;
                default: // 停止服务端
                         // 提示是否退出
                    if (DialogResult.OK != MessageBoxEx.Show(this, "确定要退出工作模式?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                        return;

                    // 退出工作站
                    ServerService.Instance.StopLoop();
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Fixed capacity shown as the denominator of the job counter; nothing in this class
        /// changes it.
        /// </summary>
        private int MaxServiceIdCounLimit = 2000; // 设置作业的最大容量
        private int MaxServiceIdCount = 0; // 当前作业数量

        /// <summary>
        /// Passing n of zero or more stores a new job count; the default of -1 only redraws the
        /// stored value. For example, UpdateServiceWorkingCount(37) shows 37/2000, and a later call
        /// without arguments shows 37/2000 again.
        /// </summary>
        public void UpdateServiceWorkingCount(int n = -1)
        {
            if (InvokeRequired)
            {
                // From another thread the update is posted with BeginInvoke, so the caller does
                // not wait and the count is written only on the UI thread.
                BeginInvoke(new Action(() =>
                {
                    if (n >= 0)
                        MaxServiceIdCount = n;
                    lbServiceWorkingCount.Text = $"{MaxServiceIdCount}/{MaxServiceIdCounLimit}";
                }));
            }
            else
            {
                if (n >= 0)
                    MaxServiceIdCount = n;
                lbServiceWorkingCount.Text = $"{MaxServiceIdCount}/{MaxServiceIdCounLimit}";
            }
        }

        /// <summary>
        /// Static, so the last recycle count is shared by all frmMain instances and kept as text.
        /// </summary>
        private static string RecycleWorkingCount = "0";
        /// <summary>
        /// Same pattern as the job counter: a negative n only redraws, while n of zero or more
        /// replaces the value; for example, 5 shows "5" with no limit.
        /// </summary>
        public void UpdateRecycleWorkingCount(int n = -1)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() =>
                {
                    if (n >= 0)
                        RecycleWorkingCount = n.ToString();
                    lbRecycleWorkingCount.Text = RecycleWorkingCount;
                }));
            }
            else
            {
                if (n >= 0)
                    RecycleWorkingCount = n.ToString();
                lbRecycleWorkingCount.Text = RecycleWorkingCount;
            }
        }
    }
}
