/*
 * A tile for one cart line that keeps the goods it was built for and holds its price, amount and
 * quantity only as label text, parsing them back when read. While the pointer is over the tile,
 * the four value labels give way to three action labels. A click on one of those raises
 * ControlClick with a command string. MouseIn and MouseOut are public, so the owner can show or
 * hide a highlight background sized to the tile.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Entity;

namespace Client
{
    public partial class ucGoodsCartItem : UserControl
    {
        /// <summary>
        /// Receives "GNum", "PNum" or "Delete" from Action_Click; while unassigned, clicks raise
        /// nothing.
        /// </summary>
        public ControlClickHandler ControlClick;

        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;

        public MyGoods Goods
        {
            private set;
            get;
        }

        /// <summary>
        /// The goods name goes to its own label; label1 and label2 start empty, so Price and Amount
        /// parse to 0 until the Price setter runs; label3 starts empty, so Count reads 0.
        /// </summary>
        public ucGoodsCartItem(MyGoods goods)
        {
            InitializeComponent();

            Goods = goods;

            labName.Text = goods.GoodsName;
            label2.Text = string.Empty;
            label3.Text = string.Empty;
            label4.Text = goods.GoodsUnit + "¯";
        }

        public ucGoodsCartItem()
        {
            InitializeComponent();
        }

        public Boolean IsSelected
        {
            private set;
            get;
        }

        /// <summary>
        /// Parsed from label3 as a decimal and then truncated, so "2.7" reads as 2 and unparsable
        /// text reads as 0.
        /// </summary>
        public Int32 Count
        {
            get
            {
                Decimal count = 0;
                Decimal.TryParse(this.label3.Text, out count);

                return (Int32)count;
            }
            set
            {
                this.label3.Text = value.ToString();
                this.label2.Text = string.Format("{0:F2}", this.Price * value);
            }
        }

        /// <summary>
        /// The setter writes the price with two decimals to label1 and the amount, Price times
        /// Count, to label2: 3.5 with a count of 2 shows "3.50" and "7.00".
        /// </summary>
        public Decimal Price
        {
            get
            {
                Decimal price = 0;
                Decimal.TryParse(this.label1.Text, out price);

                return price;
            }
            set
            {
                this.label1.Text = string.Format("{0:F2}", value);
                this.label2.Text = string.Format("{0:F2}", value * this.Count);
            }
        }

        public Decimal Amount
        {
            get
            {
                Decimal amount = 0;
                Decimal.TryParse(this.label2.Text, out amount);

                return amount;
            }
        }

        /// <summary>
        /// Maps the clicked action label to its command; clicks from any other sender raise
        /// nothing.
        /// </summary>
        private void Action_Click(object sender, EventArgs e)
        {
            if (ControlClick != null)
            {
                if (sender == this.label6)
                    ControlClick("GNum");
                else if (sender == this.label5)
                    ControlClick("PNum");
                else if (sender == this.label7)
                    ControlClick("Delete");
            }
        }

        #region Mouse Hover
        private void MouseOver(object sender, EventArgs e)
        {
            this.label1.Visible = false;
            this.label2.Visible = false;
            this.label3.Visible = false;
            this.label4.Visible = false;
            this.label5.Visible = true;
            this.label6.Visible = true;
            this.label7.Visible = true;
        }

        private void MouseLeave(object sender, EventArgs e)
        {
            this.label1.Visible = true;
            this.label2.Visible = true;
            this.label3.Visible = true;
            this.label4.Visible = true;
            this.label5.Visible = false;
            this.label6.Visible = false;
            this.label7.Visible = false;
        }

        /// <summary>
        /// Moves the highlight to the tile's own Top, keeps its current Left and makes it one pixel
        /// shorter than the tile before showing it.
        /// </summary>
        public void MouseIn()
        {
            this.SelectBKImage.Location = new System.Drawing.Point(this.SelectBKImage.Left, this.Top);
            this.SelectBKImage.Size = new System.Drawing.Size(this.Width, this.Height - 1);
            this.SelectBKImage.BringToFront();

            this.SelectBKImage.Visible = true;
        }

        /// <summary>
        /// A selected tile keeps its highlight; otherwise the highlight is hidden.
        /// </summary>
        public void MouseOut()
        {
            if (!this.IsSelected)
                this.SelectBKImage.Visible = false;
        }
        #endregion

        /// <summary>
        /// Hands the product image back to the shared ImageCache before the base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Client.ImageCache.Instance.Del(this.ProductImage.Image);

            base.Dispose(disposing);
        }
    }
}
