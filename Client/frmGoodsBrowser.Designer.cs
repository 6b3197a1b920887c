namespace Client
{
    partial class frmGoodsBrowser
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
            this.btnCloseGoodBrowser = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnCloseGoodBrowser
            // 
            this.btnCloseGoodBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCloseGoodBrowser.Location = new System.Drawing.Point(497, 327);
            this.btnCloseGoodBrowser.Name = "btnCloseGoodBrowser";
            this.btnCloseGoodBrowser.Size = new System.Drawing.Size(75, 25);
            this.btnCloseGoodBrowser.TabIndex = 0;
            this.btnCloseGoodBrowser.Text = "关闭";
            this.btnCloseGoodBrowser.Click += new System.EventHandler(this.btnCloseGoodBrowser_Click);
            // 
            // frmGoodsBrowser
            // 
            this.ClientSize = new System.Drawing.Size(584, 362);
            this.Controls.Add(this.btnCloseGoodBrowser);
            this.Name = "frmGoodsBrowser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "物资参考";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnCloseGoodBrowser;
    }
}
