namespace Client
{
    partial class uc8MenuHelp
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

        private void InitializeComponent()
        {
            this.flpActions = new System.Windows.Forms.FlowLayoutPanel();
            this.flpActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpActions
            // 
            this.flpActions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpActions.Name = "flpActions";
            // 
            // uc8MenuHelp
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.flpActions);
            this.Name = "uc8MenuHelp";
            this.Size = new System.Drawing.Size(960, 600);
            this.Load += new System.EventHandler(this.ucMenuHelp_Load);
            this.flpActions.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel flpActions;
    }
}
