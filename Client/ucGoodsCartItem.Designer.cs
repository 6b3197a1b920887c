namespace Client
{
    partial class ucGoodsCartItem
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.SelectBKImage = new System.Windows.Forms.PictureBox();
            this.ProductImage = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // labName
            // 
            this.labName.Location = new System.Drawing.Point(4, 8);
            this.labName.Name = "labName";
            this.labName.Size = new System.Drawing.Size(150, 24);
            this.labName.Click += new System.EventHandler(this.Part_Click);
            // 
            // label1: price, label3: count, label4: unit, label2: amount
            // 
            this.label1.Location = new System.Drawing.Point(156, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 24);
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label1.Click += new System.EventHandler(this.Part_Click);
            this.label3.Location = new System.Drawing.Point(222, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 24);
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label3.Click += new System.EventHandler(this.Part_Click);
            this.label4.Location = new System.Drawing.Point(262, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(36, 24);
            this.label4.Click += new System.EventHandler(this.Part_Click);
            this.label2.Location = new System.Drawing.Point(300, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 24);
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label2.Click += new System.EventHandler(this.Part_Click);
            // 
            // label6: change the count, label5: change the price, label7: delete
            // 
            this.label6.ForeColor = System.Drawing.Color.Blue;
            this.label6.Location = new System.Drawing.Point(160, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 24);
            this.label6.Text = "改数量";
            this.label6.Visible = false;
            this.label6.Click += new System.EventHandler(this.Action_Click);
            this.label5.ForeColor = System.Drawing.Color.Blue;
            this.label5.Location = new System.Drawing.Point(232, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 24);
            this.label5.Text = "改价格";
            this.label5.Visible = false;
            this.label5.Click += new System.EventHandler(this.Action_Click);
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(304, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 24);
            this.label7.Text = "删除";
            this.label7.Visible = false;
            this.label7.Click += new System.EventHandler(this.Action_Click);
            // 
            // SelectBKImage: the highlight of the selected line
            // 
            this.SelectBKImage.BackColor = System.Drawing.Color.LightSteelBlue;
            this.SelectBKImage.Location = new System.Drawing.Point(0, 0);
            this.SelectBKImage.Name = "SelectBKImage";
            this.SelectBKImage.Size = new System.Drawing.Size(380, 39);
            this.SelectBKImage.Visible = false;
            this.SelectBKImage.Click += new System.EventHandler(this.Part_Click);
            // 
            // ProductImage
            // 
            this.ProductImage.Location = new System.Drawing.Point(0, 0);
            this.ProductImage.Name = "ProductImage";
            this.ProductImage.Size = new System.Drawing.Size(0, 0);
            // 
            // ucGoodsCartItem
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.labName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.SelectBKImage);
            this.Controls.Add(this.ProductImage);
            this.Dock = System.Windows.Forms.DockStyle.Top;
            this.Name = "ucGoodsCartItem";
            this.Size = new System.Drawing.Size(380, 40);
            // Moving onto a part of the line is no leaving of it.
            base.MouseEnter += new System.EventHandler(this.MouseOver);
            base.MouseLeave += new System.EventHandler(this.Line_MouseLeave);
            foreach (System.Windows.Forms.Control control in this.Controls)
            {
                control.MouseEnter += new System.EventHandler(this.MouseOver);
                control.MouseLeave += new System.EventHandler(this.Line_MouseLeave);
            }
            this.ResumeLayout(false);
        }

        private void Line_MouseLeave(object sender, System.EventArgs e)
        {
            if (!this.MouseIsOver())
                this.MouseLeave(sender, e);
        }

        private void Part_Click(object sender, System.EventArgs e)
        {
            this.OnClick(e);
        }

        private System.Windows.Forms.Label labName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.PictureBox SelectBKImage;
        private System.Windows.Forms.PictureBox ProductImage;
    }
}
