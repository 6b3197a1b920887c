namespace Client
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.Button NewMenuButton(string name, string text, int top)
        {
            var button = new System.Windows.Forms.Button();
            button.Name = name;
            button.Text = text;
            button.Location = new System.Drawing.Point(10, top);
            button.Size = new System.Drawing.Size(140, 48);
            button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            button.BackColor = System.Drawing.Color.White;
            return button;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlMenu = new System.Windows.Forms.Panel();
            this.btnNewOrder = NewMenuButton("btnNewOrder", "销售", 10);
            this.btnDeviceManage = NewMenuButton("btnDeviceManage", "服务", 64);
            this.btnStoreMcanage = NewMenuButton("btnStoreMcanage", "库存", 118);
            this.btnGoodsManage = NewMenuButton("btnGoodsManage", "商品", 172);
            this.btnStatisticsData = NewMenuButton("btnStatisticsData", "统计", 226);
            this.btnSystemSetting = NewMenuButton("btnSystemSetting", "设置", 280);
            this.pnlStatus = new System.Windows.Forms.Panel();
            this.lblServerStatus = new Client.ValueLabel();
            this.btnStart = new System.Windows.Forms.Button();
            this.lbServiceWorkingCount = new System.Windows.Forms.Label();
            this.lbRecycleWorkingCount = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.tmrFullscreen = new System.Windows.Forms.Timer(this.components);
            this.pnlMenu.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMenu
            // 
            this.pnlMenu.Controls.Add(this.btnNewOrder);
            this.pnlMenu.Controls.Add(this.btnDeviceManage);
            this.pnlMenu.Controls.Add(this.btnStoreMcanage);
            this.pnlMenu.Controls.Add(this.btnGoodsManage);
            this.pnlMenu.Controls.Add(this.btnStatisticsData);
            this.pnlMenu.Controls.Add(this.btnSystemSetting);
            this.pnlMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMenu.Name = "pnlMenu";
            this.pnlMenu.Width = 160;
            this.btnNewOrder.Click += new System.EventHandler(this.btnNewOrder_Click);
            this.btnDeviceManage.Click += new System.EventHandler(this.btnDeviceManage_Click);
            this.btnStoreMcanage.Click += new System.EventHandler(this.btnStoreMcanage_Click);
            this.btnGoodsManage.Click += new System.EventHandler(this.btnGoodsManage_Click);
            this.btnStatisticsData.Click += new System.EventHandler(this.btnStatisticsData_Click);
            this.btnSystemSetting.Click += new System.EventHandler(this.btnSystemSetting_Click);
            // 
            // pnlStatus
            // 
            this.pnlStatus.Controls.Add(this.lblServerStatus);
            this.pnlStatus.Controls.Add(this.btnStart);
            this.pnlStatus.Controls.Add(this.lbServiceWorkingCount);
            this.pnlStatus.Controls.Add(this.lbRecycleWorkingCount);
            this.pnlStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlStatus.Height = 44;
            this.pnlStatus.Name = "pnlStatus";
            // 
            // lblServerStatus
            // 
            this.lblServerStatus.Caption = "服务状态：";
            this.lblServerStatus.Location = new System.Drawing.Point(10, 13);
            this.lblServerStatus.Name = "lblServerStatus";
            this.lblServerStatus.Size = new System.Drawing.Size(150, 20);
            // 
            // btnStart
            // 
            this.btnStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStart.Location = new System.Drawing.Point(170, 6);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(150, 32);
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // lbServiceWorkingCount
            // 
            this.lbServiceWorkingCount.Location = new System.Drawing.Point(340, 13);
            this.lbServiceWorkingCount.Name = "lbServiceWorkingCount";
            this.lbServiceWorkingCount.Size = new System.Drawing.Size(120, 20);
            // 
            // lbRecycleWorkingCount
            // 
            this.lbRecycleWorkingCount.Location = new System.Drawing.Point(470, 13);
            this.lbRecycleWorkingCount.Name = "lbRecycleWorkingCount";
            this.lbRecycleWorkingCount.Size = new System.Drawing.Size(120, 20);
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Name = "pnlMain";
            // 
            // tmrFullscreen
            // 
            this.tmrFullscreen.Interval = 1000;
            this.tmrFullscreen.Tick += new System.EventHandler(this.tmrFullscreen_Tick);
            // 
            // frmMain
            // 
            this.ClientSize = new System.Drawing.Size(1120, 700);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlMenu);
            this.Controls.Add(this.pnlStatus);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "门店管理";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.pnlMenu.ResumeLayout(false);
            this.pnlStatus.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlMenu;
        private System.Windows.Forms.Button btnNewOrder;
        private System.Windows.Forms.Button btnDeviceManage;
        private System.Windows.Forms.Button btnStoreMcanage;
        private System.Windows.Forms.Button btnGoodsManage;
        private System.Windows.Forms.Button btnStatisticsData;
        private System.Windows.Forms.Button btnSystemSetting;
        private System.Windows.Forms.Panel pnlStatus;
        private Client.ValueLabel lblServerStatus;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Label lbServiceWorkingCount;
        private System.Windows.Forms.Label lbRecycleWorkingCount;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Timer tmrFullscreen;
    }
}
