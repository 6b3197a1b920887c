/*
 * A dashboard tile that shows a caption above a large number on a rounded panel. LabName,
 * LabValue, NumColor and BgColor read and write straight through to the child controls, so the
 * tile keeps no copy of its own. Clicks on the tile's surface, and on the number when built as a
 * link, raise ControlClick through Item_Click with the tile as sender.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;

namespace Client
{
    public class ucNumItem : UserControl
    {
        /// <summary>
        /// Public delegate field that a host assigns; Item_Click checks it for null before each
        /// call.
        /// </summary>
        public EventHandler ControlClick;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblCustomerCount;
        private Common.RoundPanel plTemp;
        private Common.RoundLabel lblCustomerName;

        public ucNumItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only the tile's own surface gets Item_Click by default. The panel and labels cover all
        /// but a thin margin, and clicks on child controls do not reach the parent. So isLink true
        /// is what makes the number clickable.
        /// </summary>
        public ucNumItem(string lab, string value, Color bgColor, bool isLink = false)
        {
            InitializeComponent();
            this.LabName = lab;
            this.LabValue = value;
            this.BgColor = bgColor;
            this.Click += new EventHandler(Item_Click);
            if (isLink)
            {
                this.lblCustomerCount.Click += new EventHandler(Item_Click);
                // The new font is built from the label's current font, so the family and size set
                // in InitializeComponent are kept and only underline is added.
                this.lblCustomerCount.Font = new Font(this.lblCustomerCount.Font, FontStyle.Underline);
                this.lblCustomerCount.ForeColor = Color.FromArgb(56, 147, 245);
                this.lblCustomerCount.Cursor = Cursors.Hand;
            }
        }

        /// <summary>
        /// The attribute only tells the designer which value needs no serialising. The number's
        /// starting colour is actually set in InitializeComponent to the same RGB.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(typeof(Color), "1, 136, 251")]
        public Color NumColor
        {
            get
            {
                return this.lblCustomerCount.ForeColor;
            }
            set
            {
                this.lblCustomerCount.ForeColor = value;
            }
        }

        /// <summary>
        /// The tile's visible colour is the panel's BackColor, not the UserControl's. The control
        /// is 117x74 and the panel is 114x72 at (1,1), so the control's own BackColor shows only in
        /// a 1 to 2 pixel frame.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(typeof(Color), "1, 136, 251")]
        public Color BgColor
        {
            get
            {
                return this.plTemp.BackColor;
            }
            set
            {
                this.plTemp.BackColor = value;
            }
        }
        public string LabName
        {
            get
            {
                return this.lblCustomerName.Text;
            }
            set
            {
                this.lblCustomerName.Text = value;
            }
        }

        public string LabValue
        {
            get
            {
                return this.lblCustomerCount.Text;
            }
            set
            {
                this.lblCustomerCount.Text = value;
            }
        }
        /// <summary>
        /// Passes the original click args through unchanged, unlike the print-tag row, which sends
        /// null.
        /// </summary>
        private void Item_Click(object sender, EventArgs e)
        {
            if (ControlClick != null)
                ControlClick(this, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblCustomerCount = new System.Windows.Forms.Label();
            this.plTemp = new Common.RoundPanel();
            this.lblCustomerName = new Common.RoundLabel();
            this.plTemp.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCustomerCount
            // 
            this.lblCustomerCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCustomerCount.AutoEllipsis = true;
            this.lblCustomerCount.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.lblCustomerCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(136)))), ((int)(((byte)(251)))));
            this.lblCustomerCount.Location = new System.Drawing.Point(0, 40);
            this.lblCustomerCount.Margin = new System.Windows.Forms.Padding(0);
            this.lblCustomerCount.Name = "lblCustomerCount";
            this.lblCustomerCount.Size = new System.Drawing.Size(114, 30);
            this.lblCustomerCount.TabIndex = 1;
            this.lblCustomerCount.Text = "4";
            this.lblCustomerCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // plTemp
            // 
            this.plTemp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.plTemp.Controls.Add(this.lblCustomerName);
            this.plTemp.Controls.Add(this.lblCustomerCount);
            this.plTemp.Location = new System.Drawing.Point(1, 1);
            this.plTemp.Name = "plTemp";
            this.plTemp.Size = new System.Drawing.Size(114, 72);
            this.plTemp.TabIndex = 7;
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCustomerName.AutoEllipsis = true;
            this.lblCustomerName.AutoSize = true;
            this.lblCustomerName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblCustomerName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblCustomerName.LineColor = System.Drawing.Color.White;
            this.lblCustomerName.Location = new System.Drawing.Point(27, 12);
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.Size = new System.Drawing.Size(67, 18);
            this.lblCustomerName.TabIndex = 0;
            this.lblCustomerName.Text = "客户总量";
            this.lblCustomerName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblCustomerName.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // ucNumItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.plTemp);
            this.Name = "ucNumItem";
            this.Size = new System.Drawing.Size(117, 74);
            this.plTemp.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void Item_Activate(object sender, EventArgs e)
        {
            if (this.ControlClick != null)
                this.ControlClick(this, e);
            this.BackColor = Color.FromArgb(49, 147, 246);
        }

        private void Item_Deactivate(object sender, EventArgs e)
        {
            this.BackColor = Color.FromArgb(230, 230, 230);
        }
        #endregion
    }
}
