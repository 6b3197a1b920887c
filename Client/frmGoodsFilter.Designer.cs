namespace Client
{
    partial class frmGoodsFilter
    {
        private void InitializeComponent()
        {
            this.label4 = new System.Windows.Forms.Label();
            this.rdStateAll = new System.Windows.Forms.RadioButton();
            this.rdCountExist = new System.Windows.Forms.RadioButton();
            this.rdCountZero = new System.Windows.Forms.RadioButton();
            this.rdStateDisable = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPriceLeft = new System.Windows.Forms.TextBox();
            this.txtPriceRight = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPurchasePriceLeft = new System.Windows.Forms.TextBox();
            this.txtPurchasePriceRight = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCostPriceLeft = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cbSuppliers = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbCategory = new System.Windows.Forms.ComboBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 20);
            this.label4.Text = "库存状态";
            // 
            // rdStateAll
            // 
            this.rdStateAll.Checked = true;
            this.rdStateAll.Location = new System.Drawing.Point(88, 12);
            this.rdStateAll.Name = "rdStateAll";
            this.rdStateAll.Size = new System.Drawing.Size(60, 20);
            this.rdStateAll.TabIndex = 0;
            this.rdStateAll.TabStop = true;
            this.rdStateAll.Text = "全部";
            // 
            // rdCountExist
            // 
            this.rdCountExist.Location = new System.Drawing.Point(152, 12);
            this.rdCountExist.Name = "rdCountExist";
            this.rdCountExist.Size = new System.Drawing.Size(70, 20);
            this.rdCountExist.TabIndex = 1;
            this.rdCountExist.Text = "有库存";
            // 
            // rdCountZero
            // 
            this.rdCountZero.Location = new System.Drawing.Point(226, 12);
            this.rdCountZero.Name = "rdCountZero";
            this.rdCountZero.Size = new System.Drawing.Size(70, 20);
            this.rdCountZero.TabIndex = 2;
            this.rdCountZero.Text = "零库存";
            // 
            // rdStateDisable
            // 
            this.rdStateDisable.Location = new System.Drawing.Point(300, 12);
            this.rdStateDisable.Name = "rdStateDisable";
            this.rdStateDisable.Size = new System.Drawing.Size(70, 20);
            this.rdStateDisable.TabIndex = 3;
            this.rdStateDisable.Text = "已停用";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 45);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 20);
            this.label5.Text = "售价";
            // 
            // txtPriceLeft
            // 
            this.txtPriceLeft.Location = new System.Drawing.Point(88, 42);
            this.txtPriceLeft.Name = "txtPriceLeft";
            this.txtPriceLeft.Size = new System.Drawing.Size(120, 21);
            this.txtPriceLeft.TabIndex = 4;
            // 
            // txtPriceRight
            // 
            this.txtPriceRight.Location = new System.Drawing.Point(226, 42);
            this.txtPriceRight.Name = "txtPriceRight";
            this.txtPriceRight.Size = new System.Drawing.Size(120, 21);
            this.txtPriceRight.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 20);
            this.label3.Text = "进价";
            // 
            // txtPurchasePriceLeft
            // 
            this.txtPurchasePriceLeft.Location = new System.Drawing.Point(88, 72);
            this.txtPurchasePriceLeft.Name = "txtPurchasePriceLeft";
            this.txtPurchasePriceLeft.Size = new System.Drawing.Size(120, 21);
            this.txtPurchasePriceLeft.TabIndex = 6;
            // 
            // txtPurchasePriceRight
            // 
            this.txtPurchasePriceRight.Location = new System.Drawing.Point(226, 72);
            this.txtPurchasePriceRight.Name = "txtPurchasePriceRight";
            this.txtPurchasePriceRight.Size = new System.Drawing.Size(120, 21);
            this.txtPurchasePriceRight.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 105);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 20);
            this.label2.Text = "成本不低于";
            // 
            // txtCostPriceLeft
            // 
            this.txtCostPriceLeft.Location = new System.Drawing.Point(88, 102);
            this.txtCostPriceLeft.Name = "txtCostPriceLeft";
            this.txtCostPriceLeft.Size = new System.Drawing.Size(120, 21);
            this.txtCostPriceLeft.TabIndex = 8;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(210, 45);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(14, 20);
            this.label6.Text = "-";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(12, 135);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(70, 20);
            this.label9.Text = "供应商";
            // 
            // cbSuppliers
            // 
            this.cbSuppliers.DisplayMember = "Name";
            this.cbSuppliers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSuppliers.Location = new System.Drawing.Point(88, 132);
            this.cbSuppliers.Name = "cbSuppliers";
            this.cbSuppliers.Size = new System.Drawing.Size(258, 20);
            this.cbSuppliers.TabIndex = 9;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(12, 165);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 20);
            this.label8.Text = "分类";
            // 
            // cbCategory
            // 
            this.cbCategory.DisplayMember = "CateName";
            this.cbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCategory.Location = new System.Drawing.Point(88, 162);
            this.cbCategory.Name = "cbCategory";
            this.cbCategory.Size = new System.Drawing.Size(258, 20);
            this.cbCategory.TabIndex = 10;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(271, 196);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.TabIndex = 11;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // frmGoodsFilter
            // 
            this.AcceptButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(364, 232);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label4, this.rdStateAll, this.rdCountExist, this.rdCountZero, this.rdStateDisable,
            this.label5, this.txtPriceLeft, this.label6, this.txtPriceRight,
            this.label3, this.txtPurchasePriceLeft, this.txtPurchasePriceRight,
            this.label2, this.txtCostPriceLeft, this.label9, this.cbSuppliers,
            this.label8, this.cbCategory, this.btnOk});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGoodsFilter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "货品筛选";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
