namespace Client
{
    partial class frmGoodsListDisabled
    {
        private void InitializeComponent()
        {
            this.pnlTop = new System.Windows.Forms.Panel();
            this.ucTextboxBrowser1 = new Common.ucTextboxBrowser();
            this.label1 = new System.Windows.Forms.Label();
            this.FormReload = new System.Windows.Forms.Button();
            this.ToolbarHome = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.Panel();
            this.dataGridView1 = new Common.DataGridViewSummary();
            this.code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pinyin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.spec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.saleNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.img = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.modtime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.richTextBoxEx4 = new System.Windows.Forms.RichTextBox();
            this.pnlTop.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.ucTextboxBrowser1);
            this.pnlTop.Controls.Add(this.label1);
            this.pnlTop.Controls.Add(this.FormReload);
            this.pnlTop.Controls.Add(this.ToolbarHome);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(800, 40);
            // 
            // ucTextboxBrowser1
            // 
            this.ucTextboxBrowser1.Location = new System.Drawing.Point(8, 9);
            this.ucTextboxBrowser1.Name = "ucTextboxBrowser1";
            this.ucTextboxBrowser1.Size = new System.Drawing.Size(240, 22);
            this.ucTextboxBrowser1.TabIndex = 0;
            this.ucTextboxBrowser1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReloadGoodsGrid);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(256, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(300, 20);
            // 
            // FormReload
            // 
            this.FormReload.Location = new System.Drawing.Point(632, 8);
            this.FormReload.Name = "FormReload";
            this.FormReload.Size = new System.Drawing.Size(75, 25);
            this.FormReload.TabIndex = 1;
            this.FormReload.Text = "刷新";
            this.FormReload.Click += new System.EventHandler(this.ControlClickHandler);
            // 
            // ToolbarHome
            // 
            this.ToolbarHome.Location = new System.Drawing.Point(713, 8);
            this.ToolbarHome.Name = "ToolbarHome";
            this.ToolbarHome.Size = new System.Drawing.Size(75, 25);
            this.ToolbarHome.TabIndex = 2;
            this.ToolbarHome.Text = "首页";
            this.ToolbarHome.Click += new System.EventHandler(this.ControlClickHandler);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dataGridView1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Name = "groupBox1";
            // 
            // dataGridView1
            // 
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.code,
            this.name,
            this.pinyin,
            this.spec,
            this.unit,
            this.price,
            this.cost,
            this.title,
            this.saleNum,
            this.img,
            this.modtime});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.TabIndex = 3;
            this.code.HeaderText = "编号";
            this.code.Name = "code";
            this.name.HeaderText = "名称";
            this.name.Name = "name";
            this.pinyin.HeaderText = "拼音";
            this.pinyin.Name = "pinyin";
            this.spec.HeaderText = "规格";
            this.spec.Name = "spec";
            this.unit.HeaderText = "单位";
            this.unit.Name = "unit";
            this.price.HeaderText = "售价";
            this.price.Name = "price";
            this.cost.HeaderText = "成本";
            this.cost.Name = "cost";
            this.title.HeaderText = "进价";
            this.title.Name = "title";
            this.saleNum.HeaderText = "库存";
            this.saleNum.Name = "saleNum";
            this.img.HeaderText = "销量";
            this.img.Name = "img";
            this.modtime.HeaderText = "图片";
            this.modtime.Name = "modtime";
            // 
            // richTextBoxEx4
            // 
            this.richTextBoxEx4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.richTextBoxEx4.Name = "richTextBoxEx4";
            this.richTextBoxEx4.ReadOnly = true;
            this.richTextBoxEx4.Size = new System.Drawing.Size(800, 40);
            this.richTextBoxEx4.TabIndex = 4;
            // 
            // frmGoodsListDisabled
            // 
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.richTextBoxEx4);
            this.Controls.Add(this.pnlTop);
            this.Name = "frmGoodsListDisabled";
            this.Text = "货品列表";
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.pnlTop.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlTop;
        private Common.ucTextboxBrowser ucTextboxBrowser1;
        private System.Windows.Forms.Button ToolbarHome;
    }
}
