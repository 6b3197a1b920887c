/*
 * Drives the client's start-up and main-window forms through their own controls and checks what
 * they show, store and report. xUnit builds a fresh instance, and so a fresh TestEnv, for each
 * test and calls Dispose afterwards. Tests read env.Messages for the latest message text, queue
 * replies to confirmations in env.Answers, and seed or read records through env.Store. Login fills
 * in and submits a login form. ShowMain sets ClientContent.CurrentUser to stored user 1 before it
 * builds frmMain.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Client;
using Entity;
using Xunit;
using static Enterprise.Tests.TestEnv;

namespace Enterprise.Tests
{
    public class StartTests : IDisposable
    {
        private readonly TestEnv env = new TestEnv();

        public void Dispose() => env.Dispose();

        /// <summary>
        /// Shows the form before it fills the fields and clicks OK. It returns the form whether or
        /// not the login succeeded, so a caller can check either its visibility or its
        /// DialogResult.
        /// </summary>
        private static frmLogin Login(string user, string pass)
        {
            var form = new frmLogin();
            form.Show();
            Find<TextBox>(form, "txtUser").Text = user;
            Find<TextBox>(form, "txtPass").Text = pass;
            Find<Button>(form, "btnOK").PerformClick();
            return form;
        }

        [Fact]
        public void LoginAcceptsAdminAndRefusesWrongOrEmpty()
        {
            // A wrong password, an empty user name and an unknown user each leave their own last
            // message. In the first two cases the form also stays open.
            var wrong = Login("admin", "x");
            Assert.Equal("密码错误", env.Messages.Last());
            Assert.True(wrong.Visible);
            var empty = Login("", "");
            Assert.Equal("请输入用户名", env.Messages.Last());
            Assert.True(empty.Visible);
            Login("nobody", "");
            Assert.Equal("用户不存在", env.Messages.Last());

            // admin with an empty password is the accepted pair. Success sets DialogResult to OK,
            // sets the current user, and records admin as CustomConfig.LastUser.
            var ok = Login("admin", "");
            Assert.Equal(DialogResult.OK, ok.DialogResult);
            Assert.Equal("admin", ClientContent.CurrentUser.UserId);
            Assert.Equal("admin", CustomConfig.LastUser);
        }

        [Fact]
        public void SecondStartShowsMessageAndEnds()
        {
            // The mutex is taken under the product id before Main runs, so Main finds the name
            // already owned. Main is then expected to show a message box and return without
            // leaving frmStartup or frmLogin open.
            using (new Mutex(true, ProductConfigInitor.PRODUCT_ID))
            {
                // Client.Program.Main is found by name with non-public static binding flags and is
                // invoked with an empty argument array.
                var main = typeof(frmMain).Assembly.GetType("Client.Program").GetMethod("Main", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
                bool shown = false;
                // Every 100 ms this WinForms timer looks for an open form whose type name contains
                // MessageBox. When it finds one, it records that the box was shown, stops itself
                // and closes the box so the Main call can go on.
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                    if (box != null) { shown = true; timer.Stop(); box.Close(); }
                };
                timer.Start();
                main.Invoke(null, new object[] { new string[0] });
                Assert.True(shown);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is frmStartup || f is frmLogin);
            }
        }

        private frmMain ShowMain()
        {
            // The current user must be set before frmMain is constructed.
            ClientContent.CurrentUser = env.Store.Get<MyUser>(1);
            var main = new frmMain();
            main.Show();
            return main;
        }

        [Fact]
        public void ScreenButtonsSwapTheScreenAndGoodsListChooses()
        {
            env.Store.Save(new MyGoods { GoodsNo = "G1", GoodsName = "螺丝", Stock = 3 });
            env.Store.Save(new MyGoods { GoodsNo = "G2", GoodsName = "螺母", Stock = 0 });
            var main = ShowMain();
            var panel = Find<Panel>(main, "pnlMain");
            // The test waits until the goods button is enabled, because every button is clicked
            // right after the form is shown.
            WaitFor(() => Find<Button>(main, "btnGoodsManage").Enabled);
            Control previous = null;
            // Each button must leave exactly one control of the listed type in pnlMain and dispose
            // the screen it replaced. previous starts as null, so on the first pass the ?? true
            // skips the disposal check.
            foreach (var pair in new[] { ("btnNewOrder", typeof(frmScanOrder)), ("btnDeviceManage", typeof(frmDeviceManager)),
                ("btnStoreMcanage", typeof(frmStockManager)), ("btnStatisticsData", typeof(frmStatistics)), ("btnSystemSetting", typeof(frmSetting)) })
            {
                Find<Button>(main, pair.Item1).PerformClick();
                Assert.True(previous?.IsDisposed ?? true);
                Assert.IsType(pair.Item2, previous = Assert.Single(panel.Controls.Cast<Control>()));
            }
            Find<Button>(main, "btnDeviceManage").PerformClick();
            Assert.Equal("新建服务单", Find<ucMenuItem>(panel, "ucMenuItem12").Title);

            // rows starts at -1 so that an unset value can't pass as the expected 2. The callback
            // counts the grid rows of the frmGoodsList that the goods button opens, and both G1
            // and G2 are counted.
            int rows = -1;
            OnDialog<frmGoodsList>(f => rows = Find<DataGridView>(f, "dgvGoods").Rows.Count);
            Find<Button>(main, "btnGoodsManage").PerformClick();
            Assert.Equal(2, rows);

            MyGoods chosen = null;
            // With SelectHasInventory set, only G1 (stock 3) is listed and G2 (stock 0) is left
            // out. Pressing Enter in the key handler raises Selected with the current row's goods
            // and hides the list.
            var list = new frmGoodsList { SelectHasInventory = true };
            list.Selected += (g, w, i) => chosen = g;
            list.Show();
            Assert.Equal(1, Find<DataGridView>(list, "dgvGoods").Rows.Count);
            Call(list, "frmGoodsList_KeyDown", list, new KeyEventArgs(Keys.Enter));
            Assert.Equal("G1", chosen.GoodsNo);
            Assert.False(list.Visible);
            main.Dispose();
        }

        [Fact]
        public void StartAndStopTheServiceShowsStatusAndCounts()
        {
            // One Repairs service, one Finished service and one recycle record are stored. After
            // start the service count reads 1/2000, so only one of the two services is counted,
            // and the recycle count reads 1.
            env.Store.Save(new MyService { Status = ServiceBillStatus.Repairs });
            env.Store.Save(new MyService { Status = ServiceBillStatus.Finished });
            env.Store.Save(new MyRecycle());
            var main = ShowMain();
            var status = Find<ValueLabel>(main, "lblServerStatus");
            var start = Find<Button>(main, "btnStart");
            // Before start the status reads 未启动, the button offers to start and settings are
            // enabled. While the service works, the goods button is disabled.
            WaitFor(() => status.Value == "未启动");
            Assert.Equal("启动服务", start.Text);
            Assert.True(Find<Button>(main, "btnSystemSetting").Enabled);

            start.PerformClick();
            WaitFor(() => status.Value == "工作中" && Find<Label>(main, "lbServiceWorkingCount").Text == "1/2000");
            Assert.Equal("停止服务", start.Text);
            Assert.False(Find<Button>(main, "btnGoodsManage").Enabled);
            Assert.Equal("1", Find<Label>(main, "lbRecycleWorkingCount").Text);

            // The queued Cancel answers the stop confirmation, so the service stays in WORK. The
            // next click has no queued answer, and the wait that follows shows the service
            // stopping.
            env.Answers.Enqueue(DialogResult.Cancel);
            start.PerformClick();
            Assert.Equal("确定要退出工作模式?", env.Messages.Last());
            Assert.Equal(ServerStatus.WORK, ServerService.Instance.Status);
            start.PerformClick();
            WaitFor(() => status.Value == "未启动");
            main.Dispose();
        }

        [Fact]
        public void ClosingAsksFirst()
        {
            var main = ShowMain();
            // Cancel refuses the first close after its confirmation message and the form stays
            // visible. The second close has no queued answer and ends with the form hidden or
            // disposed.
            env.Answers.Enqueue(DialogResult.Cancel);
            main.Close();
            Assert.Equal("确定要关闭窗口?", env.Messages.Last());
            Assert.True(main.Visible);
            main.Close();
            Assert.True(main.IsDisposed || !main.Visible);
        }

        [Fact]
        public void MenuTileHighlightsOnHoverAndRaisesItsClick()
        {
            // Hovering sets BackColor to ColorConfig.Primary and leaving restores white. A click
            // routed from the inner lblTitle label still reports the tile itself as the
            // ControlClick sender.
            var tile = new ucMenuItem { Title = "收银" };
            var host = new Form();
            host.Controls.Add(tile);
            host.Show();
            object clicked = null;
            tile.ControlClick += (s, e) => clicked = s;
            Call(tile, "ucMenuItem_MouseEnter", tile, EventArgs.Empty);
            Assert.Equal(ColorConfig.Primary, tile.BackColor);
            Call(tile, "ucMenuItem_MouseLeave", tile, EventArgs.Empty);
            Assert.Equal(System.Drawing.Color.White, tile.BackColor);
            Call(tile, "ucMenuItem_Click", Find<Label>(tile, "lblTitle"), EventArgs.Empty);
            Assert.Same(tile, clicked);
            host.Dispose();
        }
    }
}
