/*
 * A row for one sales detail line that shows its goods number and name and switches between two
 * views. The value view holds label9, label4, comboBox1 and the two value labels. The edit view
 * holds panelEdit, the edit labels and editIcon. Hovering an unselected row shows the edit view
 * and leaving restores the values. A click draws the highlight, forces the value view and raises
 * "Select". MouseIn and MouseOut let the owning list drive the same switch.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Entity;

namespace Client
{
    public partial class ucGoodsOrderItem : UserControl
    {
        /// <summary>
        /// Receives "Select" from Mouse_Click and "Delete" from Delete.
        /// </summary>
        public ControlClickHandler ControlClick;
        public EventHandler Changed;

        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private Common.RoundLabel roundLabel1;
        private Panel panelEdit;
        private ComboBox comboBox1;
        private Label labelValue1;
        private Label labelValue2;
        private Label labelEdit1;
        private Label labelEdit2;
        private Label labelEdit3;

        public MySalesDetail OrderDetail
        {
            private set;
            get;
        }

        /// <summary>
        /// RefreshControl runs after OrderDetail is assigned and the goods number and name are
        /// written.
        /// </summary>
        public ucGoodsOrderItem(MySalesDetail detail)
        {
            InitializeComponent();

            OrderDetail = detail;

            label5.Text = detail.Goods.GoodsNo;
            label1.Text = detail.Goods.GoodsName;

            RefreshControl();
        }

        public ucGoodsOrderItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the line's price, unit, count and amount.
        /// </summary>
        public void RefreshControl()
        {
            label9.Text = OrderDetail.Price.ToString("F" + MyUtils.PointForPrice);
            comboBox1.Text = OrderDetail.Unit;
            labelValue1.Text = OrderDetail.Count.ToString("0.##");
            labelValue2.Text = OrderDetail.Amount.ToString("F2");
        }

        public Boolean IsSelected
        {
            private set;
            get;
        }

        #region Mouse Hover
        /// <summary>
        /// Sizes the highlight to the row at the row's Top, one pixel short of its height. It then
        /// hides every edit element so the values show, and raises "Select" only after the layout
        /// has changed.
        /// </summary>
        private void Mouse_Click(object sender, EventArgs e)
        {
            this.SelectBKImage.Location = new System.Drawing.Point(this.SelectBKImage.Left, this.Top);
            this.SelectBKImage.Size = new System.Drawing.Size(this.Width, this.Height - 1);
            this.SelectBKImage.BringToFront();

            this.SelectBKImage.Visible = true;

            this.panelEdit.Visible = false;
            this.labelEdit1.Visible = false;
            this.editIcon.Visible = false;
            this.labelEdit2.Visible = false;
            this.labelEdit3.Visible = false;
            this.labelEdit4.Visible = false;
            this.ImportIcon.Visible = true;

            this.label9.Visible = true;
            this.label4.Visible = true;
            this.comboBox1.Visible = true;
            this.labelValue1.Visible = true;
            this.labelValue2.Visible = true;

            if (this.ControlClick != null)
                this.ControlClick("Select");
        }

        /// <summary>
        /// Shows the edit view and hides the value view without touching the highlight.
        /// </summary>
        public void MouseIn()
        {
            this.label9.Visible = false;
            this.label4.Visible = false;
            this.comboBox1.Visible = false;
            this.labelValue1.Visible = false;
            this.labelValue2.Visible = false;

            this.panelEdit.Visible = true;
            this.labelEdit1.Visible = true;
            this.editIcon.Visible = true;
            this.labelEdit2.Visible = true;
            this.labelEdit3.Visible = true;
            this.labelEdit4.Visible = true;
            this.ImportIcon.Visible = false;
        }

        /// <summary>
        /// For an unselected row, hides the highlight and brings the value view back.
        /// </summary>
        public void MouseOut()
        {
            if (!this.IsSelected)
            {
                this.SelectBKImage.Visible = false;
                this.MouseLeave(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Has no effect on a selected row. When the pointer enters panelEdit itself, the value
        /// controls are left as they are and only the edit elements are shown.
        /// </summary>
        private void MouseEnter(object sender, EventArgs e)
        {
            if(!this.IsSelected)
            {
                if(sender != this.panelEdit)
                {
                    this.label9.Visible = false;
                    this.label4.Visible = false;
                    this.comboBox1.Visible = false;
                    this.labelValue1.Visible = false;
                    this.labelValue2.Visible = false;
                }

                this.panelEdit.Visible = true;
                this.labelEdit1.Visible = true;
                this.editIcon.Visible = true;
                this.labelEdit2.Visible = true;
                this.labelEdit3.Visible = true;
                this.labelEdit4.Visible = true;
                this.ImportIcon.Visible = false;
            }
        }

        /// <summary>
        /// Mirror of MouseEnter: leaving panelEdit hides only the edit elements, and leaving any
        /// other control also brings the values back.
        /// </summary>
        private void MouseLeave(object sender, EventArgs e)
        {
            if(!this.IsSelected)
            {
                if (sender != this.panelEdit)
                {
                    this.label9.Visible = true;
                    this.label4.Visible = true;
                    this.comboBox1.Visible = true;
                    this.labelValue1.Visible = true;
                    this.labelValue2.Visible = true;
                }

                this.panelEdit.Visible = false;
                this.labelEdit1.Visible = false;
                this.editIcon.Visible = false;
                this.labelEdit2.Visible = false;
                this.labelEdit3.Visible = false;
                this.labelEdit4.Visible = false;
                this.ImportIcon.Visible = true;
            }
        }
        #endregion

        /// <summary>
        /// Hands pictureBox1's image back to the shared ImageCache before the base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Client.ImageCache.Instance.Del(this.pictureBox1.Image);

            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Mouse Hover
        /// <summary>
        /// Raises "Delete" through ControlClick when one is assigned.
        /// </summary>
        private void Delete(object sender, EventArgs e)
        {
            if (ControlClick != null)
                ControlClick("Delete");
        }
        #endregion
    }
}
