namespace Client
{
    partial class frmGoodsInventoryList
    {
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.roundLabel1 = new Common.RoundLabel();
            this.bSure = new System.Windows.Forms.Button();
            this.ucGoodsInventoryList1 = new Client.ucGoodsInventoryList();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.roundLabel1);
            this.panel1.Controls.Add(this.bSure);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(760, 40);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 20);
            this.label1.Text = "货品：";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(52, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(200, 20);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(260, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 20);
            this.label3.Text = "仓库：";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(304, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 20);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(460, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 20);
            this.label5.Text = "库存：";
            // 
            // roundLabel1
            // 
            this.roundLabel1.Location = new System.Drawing.Point(504, 10);
            this.roundLabel1.Name = "roundLabel1";
            this.roundLabel1.Size = new System.Drawing.Size(80, 22);
            this.roundLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bSure
            // 
            this.bSure.Location = new System.Drawing.Point(677, 8);
            this.bSure.Name = "bSure";
            this.bSure.Size = new System.Drawing.Size(75, 25);
            this.bSure.TabIndex = 1;
            this.bSure.Text = "确定";
            this.bSure.Click += new System.EventHandler(this.bSure_Click);
            // 
            // ucGoodsInventoryList1
            // 
            this.ucGoodsInventoryList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucGoodsInventoryList1.Name = "ucGoodsInventoryList1";
            this.ucGoodsInventoryList1.TabIndex = 0;
            // 
            // frmGoodsInventoryList
            // 
            this.ClientSize = new System.Drawing.Size(760, 460);
            this.Controls.Add(this.ucGoodsInventoryList1);
            this.Controls.Add(this.panel1);
            this.Name = "frmGoodsInventoryList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "货品库存变化";
            this.Load += new System.EventHandler(this.frmGoodsInventoryList_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
