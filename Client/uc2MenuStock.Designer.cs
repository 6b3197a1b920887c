namespace Client
{
    partial class uc2MenuStock
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel flpActions;
        private ucMenuItem ucMItem2;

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
            this.ucMItem2 = new Client.ucMenuItem();
            this.flpActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpActions
            // 
            this.flpActions.Controls.Add(this.ucMItem2);
            this.flpActions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpActions.Name = "flpActions";
            // 
            // ucMItem2
            // 
            this.ucMItem2.Name = "ucMItem2";
            this.ucMItem2.Title = "试剂注册";
            this.ucMItem2.Description = "查看库存单据记录";
            this.ucMItem2.ControlClick = new System.EventHandler(this.ucMItem2_ControlClick);
            // 
            // uc2MenuStock
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.flpActions);
            this.Name = "uc2MenuStock";
            this.Size = new System.Drawing.Size(960, 600);
            this.flpActions.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
