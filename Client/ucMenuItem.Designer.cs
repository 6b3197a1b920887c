namespace Client
{
    partial class ucMenuItem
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
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(8, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.Click += new System.EventHandler(this.ucMenuItem_Click);
            this.pictureBox1.MouseEnter += new System.EventHandler(this.ucMenuItem_MouseEnter);
            this.pictureBox1.EnabledChanged += new System.EventHandler(this.SubContorl_EnabledChanged);
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(62, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(150, 24);
            this.lblTitle.Click += new System.EventHandler(this.ucMenuItem_Click);
            this.lblTitle.MouseEnter += new System.EventHandler(this.ucMenuItem_MouseEnter);
            this.lblTitle.EnabledChanged += new System.EventHandler(this.SubContorl_EnabledChanged);
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(62, 34);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(150, 22);
            this.lblDescription.Click += new System.EventHandler(this.ucMenuItem_Click);
            this.lblDescription.MouseEnter += new System.EventHandler(this.ucMenuItem_MouseEnter);
            this.lblDescription.EnabledChanged += new System.EventHandler(this.SubContorl_EnabledChanged);
            // 
            // ucMenuItem
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblDescription);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "ucMenuItem";
            this.Size = new System.Drawing.Size(220, 64);
            this.Load += new System.EventHandler(this.ucMenuItem_Load);
            this.Click += new System.EventHandler(this.ucMenuItem_Click);
            this.MouseEnter += new System.EventHandler(this.ucMenuItem_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.ucMenuItem_MouseLeave);
            this.EnabledChanged += new System.EventHandler(this.ucMenuItem_EnabledChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblDescription;
    }
}
