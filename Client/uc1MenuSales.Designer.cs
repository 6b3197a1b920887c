namespace Client
{
    partial class uc1MenuSales
    {
        public uc1MenuSales()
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
            this.flpActions = new System.Windows.Forms.FlowLayoutPanel();
            this.ucMenuItem10 = new Client.ucMenuItem();
            this.btInventoryManager = new Client.ucMenuItem();
            this.flpActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpActions
            // 
            this.flpActions.Controls.Add(this.ucMenuItem10);
            this.flpActions.Controls.Add(this.btInventoryManager);
            this.flpActions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpActions.Name = "flpActions";
            // 
            // ucMenuItem10
            // 
            this.ucMenuItem10.Name = "ucMenuItem10";
            this.ucMenuItem10.Title = "收银";
            this.ucMenuItem10.Description = "扫码销售、收款";
            // 
            // btInventoryManager
            // 
            this.btInventoryManager.Name = "btInventoryManager";
            this.btInventoryManager.Title = "库存查询";
            this.btInventoryManager.Description = "查看商品库存";
            // 
            // uc1MenuSales
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.flpActions);
            this.Name = "uc1MenuSales";
            this.Size = new System.Drawing.Size(960, 600);
            this.flpActions.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
