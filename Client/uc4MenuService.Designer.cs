namespace Client
{
    partial class uc4MenuService
    {
        public uc4MenuService()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.ucMenuItem12 = new Client.ucMenuItem();
            this.ucMenuItem16 = new Client.ucMenuItem();
            this.ucMenuItem8 = new Client.ucMenuItem();
            this.ucMenuItem22 = new Client.ucMenuItem();
            this.btUpMy = new Client.ucMenuItem();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.ucMenuItem12);
            this.flowLayoutPanel1.Controls.Add(this.ucMenuItem16);
            this.flowLayoutPanel1.Controls.Add(this.ucMenuItem8);
            this.flowLayoutPanel1.Controls.Add(this.ucMenuItem22);
            this.flowLayoutPanel1.Controls.Add(this.btUpMy);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // ucMenuItem12
            // 
            this.ucMenuItem12.Name = "ucMenuItem12";
            this.ucMenuItem12.Title = "新建服务单";
            this.ucMenuItem12.Description = "登记维修服务";
            // 
            // ucMenuItem16
            // 
            this.ucMenuItem16.Name = "ucMenuItem16";
            this.ucMenuItem16.Title = "服务单";
            this.ucMenuItem16.Description = "查看服务单";
            // 
            // ucMenuItem8
            // 
            this.ucMenuItem8.Name = "ucMenuItem8";
            this.ucMenuItem8.Title = "故障问题";
            this.ucMenuItem8.Description = "维护故障问题";
            // 
            // ucMenuItem22
            // 
            this.ucMenuItem22.Name = "ucMenuItem22";
            this.ucMenuItem22.Title = "回收";
            this.ucMenuItem22.Description = "登记回收";
            // 
            // btUpMy
            // 
            this.btUpMy.Name = "btUpMy";
            this.btUpMy.Title = "我的服务";
            this.btUpMy.Description = "我经手的服务单";
            // 
            // uc4MenuService
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "uc4MenuService";
            this.Size = new System.Drawing.Size(960, 600);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
