namespace Client
{
    partial class ucGoodsOrderItem
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.roundLabel1 = new Common.RoundLabel();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.labelValue1 = new System.Windows.Forms.Label();
            this.labelValue2 = new System.Windows.Forms.Label();
            this.panelEdit = new System.Windows.Forms.Panel();
            this.labelEdit1 = new System.Windows.Forms.Label();
            this.editIcon = new System.Windows.Forms.PictureBox();
            this.labelEdit2 = new System.Windows.Forms.Label();
            this.labelEdit3 = new System.Windows.Forms.Label();
            this.labelEdit4 = new System.Windows.Forms.Label();
            this.ImportIcon = new System.Windows.Forms.PictureBox();
            this.SelectBKImage = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1, roundLabel1: the line's mark
            // 
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(4, 36);
            this.panel1.BackColor = System.Drawing.Color.SteelBlue;
            this.roundLabel1.Location = new System.Drawing.Point(6, 8);
            this.roundLabel1.Name = "roundLabel1";
            this.roundLabel1.Size = new System.Drawing.Size(10, 20);
            // 
            // label5: goods number, label1: name
            // 
            this.label5.Location = new System.Drawing.Point(18, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 20);
            this.label1.Location = new System.Drawing.Point(110, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 20);
            // 
            // value view: label9 price, label4, comboBox1 unit, labelValue1 count, labelValue2 amount
            // 
            this.label9.Location = new System.Drawing.Point(262, 8);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(70, 20);
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label4.Location = new System.Drawing.Point(334, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(16, 20);
            this.label4.Text = "×";
            this.comboBox1.Location = new System.Drawing.Point(352, 6);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(60, 22);
            this.labelValue1.Location = new System.Drawing.Point(414, 8);
            this.labelValue1.Name = "labelValue1";
            this.labelValue1.Size = new System.Drawing.Size(60, 20);
            this.labelValue1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelValue2.Location = new System.Drawing.Point(476, 8);
            this.labelValue2.Name = "labelValue2";
            this.labelValue2.Size = new System.Drawing.Size(80, 20);
            this.labelValue2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edit view: panelEdit with its labels; labelEdit4 deletes the line
            // 
            this.panelEdit.Controls.Add(this.labelEdit1);
            this.panelEdit.Controls.Add(this.editIcon);
            this.panelEdit.Controls.Add(this.labelEdit2);
            this.panelEdit.Controls.Add(this.labelEdit3);
            this.panelEdit.Location = new System.Drawing.Point(262, 4);
            this.panelEdit.Name = "panelEdit";
            this.panelEdit.Size = new System.Drawing.Size(220, 28);
            this.panelEdit.Visible = false;
            this.labelEdit1.Location = new System.Drawing.Point(0, 4);
            this.labelEdit1.Name = "labelEdit1";
            this.labelEdit1.Size = new System.Drawing.Size(70, 20);
            this.labelEdit1.Text = "单价";
            this.editIcon.Location = new System.Drawing.Point(70, 4);
            this.editIcon.Name = "editIcon";
            this.editIcon.Size = new System.Drawing.Size(4, 20);
            this.labelEdit2.Location = new System.Drawing.Point(76, 4);
            this.labelEdit2.Name = "labelEdit2";
            this.labelEdit2.Size = new System.Drawing.Size(70, 20);
            this.labelEdit2.Text = "数量";
            this.labelEdit3.Location = new System.Drawing.Point(148, 4);
            this.labelEdit3.Name = "labelEdit3";
            this.labelEdit3.Size = new System.Drawing.Size(70, 20);
            this.labelEdit3.Text = "金额";
            this.labelEdit4.ForeColor = System.Drawing.Color.Red;
            this.labelEdit4.Location = new System.Drawing.Point(490, 8);
            this.labelEdit4.Name = "labelEdit4";
            this.labelEdit4.Size = new System.Drawing.Size(60, 20);
            this.labelEdit4.Text = "删除";
            this.labelEdit4.Visible = false;
            this.labelEdit4.Click += new System.EventHandler(this.Delete);
            this.ImportIcon.Location = new System.Drawing.Point(560, 12);
            this.ImportIcon.Name = "ImportIcon";
            this.ImportIcon.Size = new System.Drawing.Size(12, 12);
            // 
            // SelectBKImage: the highlight of the selected line, pictureBox1: the goods picture
            // 
            this.SelectBKImage.BackColor = System.Drawing.Color.LightSteelBlue;
            this.SelectBKImage.Location = new System.Drawing.Point(0, 0);
            this.SelectBKImage.Name = "SelectBKImage";
            this.SelectBKImage.Size = new System.Drawing.Size(0, 0);
            this.SelectBKImage.Visible = false;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(0, 0);
            // 
            // ucGoodsOrderItem
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.roundLabel1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.labelValue1);
            this.Controls.Add(this.labelValue2);
            this.Controls.Add(this.panelEdit);
            this.Controls.Add(this.labelEdit4);
            this.Controls.Add(this.ImportIcon);
            this.Controls.Add(this.SelectBKImage);
            this.Controls.Add(this.pictureBox1);
            this.Dock = System.Windows.Forms.DockStyle.Top;
            this.Name = "ucGoodsOrderItem";
            this.Size = new System.Drawing.Size(580, 36);
            base.Click += new System.EventHandler(this.Mouse_Click);
            base.MouseEnter += new System.EventHandler(this.MouseEnter);
            base.MouseLeave += new System.EventHandler(this.Row_MouseLeave);
            this.label1.Click += new System.EventHandler(this.Mouse_Click);
            this.label5.Click += new System.EventHandler(this.Mouse_Click);
            this.panelEdit.MouseEnter += new System.EventHandler(this.MouseEnter);
            this.panelEdit.MouseLeave += new System.EventHandler(this.Row_MouseLeave);
            this.panelEdit.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        // Moving onto a part of the row is no leaving of it.
        private void Row_MouseLeave(object sender, System.EventArgs e)
        {
            if (!this.MouseIsOver())
                this.MouseLeave(sender, e);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.PictureBox SelectBKImage;
        private System.Windows.Forms.PictureBox editIcon;
        private System.Windows.Forms.Label labelEdit4;
        private System.Windows.Forms.PictureBox ImportIcon;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
