namespace Client
{
    partial class ucGoodsCashierItem
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label10 = new Common.RoundLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.GoodsImage = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // label1: name
            // 
            this.label1.Location = new System.Drawing.Point(4, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(152, 26);
            this.label1.Text = "商品名称";
            this.label1.TextChanged += new System.EventHandler(this.Label1_TextChanged);
            this.label1.MouseLeave += new System.EventHandler(this.MouseLeave_Label1);
            // 
            // label4: price
            // 
            this.label4.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(4, 32);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(152, 22);
            this.label4.Text = "0.00";
            // 
            // label16, label7: unit
            // 
            this.label16.Location = new System.Drawing.Point(4, 60);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(40, 20);
            this.label16.Text = "单位:";
            this.label7.Location = new System.Drawing.Point(44, 60);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(36, 20);
            // 
            // label22, label8: stock
            // 
            this.label22.Location = new System.Drawing.Point(80, 60);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(40, 20);
            this.label22.Text = "库存:";
            this.label8.Location = new System.Drawing.Point(120, 60);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(36, 20);
            // 
            // label10, pictureBox1, pictureBox2: discount markers
            // 
            this.label10.BackColor = System.Drawing.Color.Red;
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Location = new System.Drawing.Point(132, 32);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(24, 22);
            this.label10.Text = "折";
            this.label10.Visible = false;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(4, 4);
            this.pictureBox1.BackColor = System.Drawing.Color.Red;
            this.pictureBox1.Visible = false;
            this.pictureBox2.Location = new System.Drawing.Point(156, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(4, 4);
            this.pictureBox2.BackColor = System.Drawing.Color.Red;
            this.pictureBox2.Visible = false;
            // 
            // GoodsImage
            // 
            this.GoodsImage.Location = new System.Drawing.Point(4, 4);
            this.GoodsImage.Name = "GoodsImage";
            this.GoodsImage.Size = new System.Drawing.Size(76, 52);
            this.GoodsImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.GoodsImage.BackColor = System.Drawing.Color.Transparent;
            // 
            // ucGoodsCashierItem
            // 
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.GoodsImage);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ucGoodsCashierItem";
            this.Size = new System.Drawing.Size(160, 84);
            // The tile and every part of it take the mouse the same way.
            base.MouseEnter += new System.EventHandler(this.MouseEnter);
            base.MouseLeave += new System.EventHandler(this.MouseLeave);
            base.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MouseDown);
            base.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MouseUp);
            base.Click += new System.EventHandler(this.SelectThis);
            foreach (System.Windows.Forms.Control control in this.Controls)
            {
                control.MouseEnter += new System.EventHandler(this.MouseOver);
                if (control != this.label1)
                    control.MouseLeave += new System.EventHandler(this.MouseLeave);
                control.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MouseDown);
                control.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MouseUp);
                control.Click += new System.EventHandler(this.SelectThis);
            }
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
    }
}
