/*
 * A clickable tile for the cashier's goods picker that shows the name, price, unit and stock of
 * one MyGoods, with an optional image. When the goods has a valid discount, extra markers appear
 * and the name is painted white on red. Mouse events drive the background through three states:
 * white at rest, dark gray on hover and after release, and steel blue while pressed. The text
 * colours change to match. A click raises ControlClick with the tile itself as sender, so the
 * handler can read Goods or GoodsName from it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Entity;
using DataAgent;

namespace Client
{
    public partial class ucGoodsCashierItem : UserControl
    {
        /// <summary>
        /// SelectThis raises this with the tile as sender; while unassigned, clicks raise nothing.
        /// </summary>
        public EventHandler ControlClick;

        private System.ComponentModel.IContainer components;
        private Label label1;
        private Common.RoundLabel label10;
        private Label label4;
        private PictureBox GoodsImage;

        /// <summary>
        /// The image and label shift are applied once in the constructor, so assigning this later
        /// does not change the layout.
        /// </summary>
        public Boolean ShowGoodsImage
        {
            set;
            get;
        }
        public MyGoods Goods
        {
            private set;
            get;
        }

        public ucGoodsCashierItem(MyGoods goods, Boolean showGoodsImage)
        {
            InitializeComponent();

            Goods = goods;
            ShowGoodsImage = showGoodsImage;

            // Makes room for the image by moving the name and price labels 80 pixels right and
            // narrowing them by 80, so their right edges stay where they were.
            if (showGoodsImage)
            {
                GoodsImage.Image = ImageCache.Instance.Get(goods.Image);

                this.label1.Left += 80;
                this.label1.Width -= 80;

                this.label4.Left += 80;
                this.label4.Width -= 80;
            }

            label1.Text = goods.GoodsName;
            // Uses MyUtils.PointForPrice decimals; with a value of 2, a price of 12.5 becomes
            // "12.50".
            label4.Text = goods.FullPrice().ToString("F" + MyUtils.PointForPrice);
            label7.Text = goods.GoodsUnit;
            label8.Text = goods.Stock.ToString();

            // A valid discount refreshes the name and price labels, shows both picture boxes and
            // the round label, and turns the name white on red.
            if (goods.IsGoodsDiscountValid())
            {
                this.label1.Refresh();
                this.label4.Refresh();

                this.pictureBox1.Visible = true;
                this.pictureBox2.Visible = true;

                this.label10.Visible = true;

                this.label1.BackColor = System.Drawing.Color.Red;
                this.label1.ForeColor = System.Drawing.Color.White;
            }
        }

        /// <summary>
        /// Builds a tile with no goods; Goods stays null and the labels keep their designer text.
        /// </summary>
        public ucGoodsCashierItem(Boolean showGoodsImage)
        {
            InitializeComponent();

            ShowGoodsImage = showGoodsImage;
        }

        public String GoodsName
        {
            get
            {
                return this.label1.Text;
            }
        }

        /// <summary>
        /// Forwards the click with this tile as sender, whichever child control received it.
        /// </summary>
        private void SelectThis(object sender, EventArgs e)
        {
            if (ControlClick != null)
                ControlClick(this, e);
        }

        #region Mouse Hover
        /// <summary>
        /// Any colour other than dark gray, including the pressed steel blue, is switched to dark
        /// gray.
        /// </summary>
        private void MouseOver(object sender, EventArgs e)
        {
            if (this.BackColor != System.Drawing.Color.DarkGray)
                this.BackColor = System.Drawing.Color.DarkGray;
        }

        /// <summary>
        /// Only a dark gray background returns to white; a steel blue tile stays as it is.
        /// </summary>
        private void MouseLeave(object sender, EventArgs e)
        {
            if (this.BackColor == System.Drawing.Color.DarkGray)
                this.BackColor = System.Drawing.Color.White;
        }
        #endregion

        /// <summary>
        /// Hands the goods image back to the shared ImageCache before the base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Client.ImageCache.Instance.Del(this.GoodsImage.Image);

            base.Dispose(disposing);
        }

        #region Mouse Event
        /// <summary>
        /// Pressed state: steel blue background with white text on the name, price and the other
        /// labels.
        /// </summary>
        private void MouseDown(object sender, EventArgs e)
        {
            if (this.BackColor != System.Drawing.Color.SteelBlue)
                this.BackColor = System.Drawing.Color.SteelBlue;

            this.label1.ForeColor = System.Drawing.Color.White;
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label16.ForeColor = System.Drawing.Color.White;
            this.label22.ForeColor = System.Drawing.Color.White;
            this.label10.ForeColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// Names of five or more characters switch to an 18-pixel bold font; shorter text leaves
        /// the current font, so the switch is never undone.
        /// </summary>
        private void Label1_TextChanged(object sender, EventArgs e)
        {
            if (this.label1.Text.Length >= 5)
                this.label1.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((Byte)(134)));
        }

        /// <summary>
        /// Restores the hover look: dark gray background with black text, while label10 stays white
        /// in every state.
        /// </summary>
        private void MouseEnter(object sender, EventArgs e)
        {
            if (this.BackColor != System.Drawing.Color.DarkGray)
                this.BackColor = System.Drawing.Color.DarkGray;

            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label10.ForeColor = System.Drawing.Color.White;
        }

        private void MouseLeave_Label1(object sender, EventArgs e)
        {
            if (this.BackColor == System.Drawing.Color.DarkGray)
                this.BackColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// On release the pointer is still over the tile, so the hover look returns instead of
        /// white.
        /// </summary>
        private void MouseUp(object sender, EventArgs e)
        {
            if (this.BackColor != System.Drawing.Color.DarkGray)
                this.BackColor = System.Drawing.Color.DarkGray;

            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label10.ForeColor = System.Drawing.Color.White;
        }
        #endregion
    }
}
