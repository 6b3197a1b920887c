namespace Client
{
    partial class frmGoodsList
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
            this.ucGoodsList1 = new Client.ucGoodsList();
            this.SuspendLayout();
            // 
            // ucGoodsList1
            // 
            this.ucGoodsList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucGoodsList1.Name = "ucGoodsList1";
            // 
            // frmGoodsList
            // 
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.ucGoodsList1);
            this.KeyPreview = true;
            this.Name = "frmGoodsList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "物资选择";
            this.Load += new System.EventHandler(this.frmGoodsList_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmGoodsList_KeyDown);
            this.ResumeLayout(false);
        }

        private Client.ucGoodsList ucGoodsList1;
    }
}
