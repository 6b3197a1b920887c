/*
 * Holds a list of goods IDs passed in by the caller and shows a sale-price box and a remark box
 * for them. The caller gets a Cancel result from the cancel button. The sale-price browse handler
 * opens a number picker seeded with recent sale prices and writes the chosen price back into the
 * browser control.
 */
using Common;
using DataAgent;
using Entity;
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Client
{
    public class frmGoodsBatchEdit : Form
    {
        private static ILog Logger = LogManager.GetLogger(typeof(frmGoodsBatchEdit));

        private IContainer components;

        private Button btnCancel;

        private Button btnSave;

        private TextBox txtSalePrice;

        private Label label8;

        private ImageList imageList1;

        private Label label3;

        private Label label2;

        private TextBoxEx txtRemark;

        /// <summary>
        /// The caller's ID list, kept as the same reference that was passed to the constructor.
        /// </summary>
        private List<ulong> goodsIds;

        public frmGoodsBatchEdit(List<ulong> goodsIds)
        {
            this.InitializeComponent();
            this.goodsIds = goodsIds;
        }

        private void frmGoodsBatchEdit_Load(object sender, EventArgs e)
        {
            // The window is shown and activated explicitly only when IsSourceWindow("Client")
            // returns true.
            if (Client.Instance.IsSourceWindow("Client"))
            {
                base.Show();
                base.Activate();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult before Close makes a ShowDialog caller receive Cancel.
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        /// <summary>
        /// Writes the sale price and the remark to every goods item of the list. A blank price
        /// keeps each item's own price and a blank remark its own remark; a remark of spaces
        /// clears it.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            decimal price = 0;
            string text = this.txtSalePrice.Text.Trim();
            if (text.Length > 0 && !decimal.TryParse(text, out price))
            {
                MessageBoxEx.Show("销售单价不正确");
                return;
            }
            Store store = new Store();
            foreach (ulong id in this.goodsIds)
            {
                MyGoods goods = store.Get<MyGoods>(id);
                if (goods == null)
                {
                    continue;
                }
                if (text.Length > 0)
                {
                    goods.SalePrice1 = price;
                }
                if (this.txtRemark.Text.Length > 0)
                {
                    goods.Remark = this.txtRemark.Text.Trim();
                }
                store.Save(goods);
            }
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        private void txtSalePrice_Browse(ucTextboxBrowser item)
        {
            // Each returned price is wrapped in a MyGoods with SalePrice1 set and AmountRule "G",
            // so the picker can list plain numbers as goods rows.
            using (frmMyGoodsNumberFilter picker = new frmMyGoodsNumberFilter(Client.Instance.localDataAgent.读取商品多个最近价格(null, "销货单价", new List<ulong>(), 20).ConvertAll((decimal m) => new MyGoods
            {
                SalePrice1 = m,
                AmountRule = "G"
            })))
            {
                // Only a selection changes item.Value; closing the picker without choosing leaves
                // the old value in place.
                picker.Selected += delegate(MyGoods a)
                {
                    item.Value = a.SalePrice1;
                };
                picker.ShowDialog();
            }
        }

        /// <summary>
        /// The ImageList is created inside components, so disposing components also frees it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.btnCancel = new Button();
            this.btnSave = new Button();
            this.txtSalePrice = new TextBox();
            this.label8 = new Label();
            this.imageList1 = new ImageList(this.components);
            this.label3 = new Label();
            this.label2 = new Label();
            this.txtRemark = new TextBoxEx();
            this.SuspendLayout();
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(512, 136);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 26);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            this.btnCancel.TextAlign = ContentAlignment.MiddleLeft;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.Location = new System.Drawing.Point(422, 136);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(84, 26);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.txtSalePrice.BackColor = System.Drawing.Color.White;
            this.txtSalePrice.BorderStyle = BorderStyle.None;
            this.txtSalePrice.Location = new System.Drawing.Point(96, 20);
            this.txtSalePrice.Name = "txtSalePrice";
            this.txtSalePrice.Size = new System.Drawing.Size(112, 14);
            this.txtSalePrice.TabIndex = 2;
            this.txtSalePrice.Tag = "销述1";
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(40, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(60, 14);
            this.label8.TabIndex = 1;
            this.label8.Text = "销售单价";
            this.imageList1.ColorDepth = ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(72, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(28, 14);
            this.label3.TabIndex = 3;
            this.label3.Text = "备注";
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5f);
            this.label2.Location = new System.Drawing.Point(104, 136);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(310, 37);
            this.label2.TabIndex = 10;
            this.label2.Text = "如果要清除备注，请先输入空格";
            this.txtRemark.BorderStyle = BorderStyle.None;
            this.txtRemark.Font = new System.Drawing.Font("微软雅黑", 9f);
            this.txtRemark.Location = new System.Drawing.Point(104, 48);
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(492, 80);
            this.txtRemark.TabIndex = 4;
            this.txtRemark.Tag = "备注";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(640, 270);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.txtRemark);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.txtSalePrice);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnSave);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "frmGoodsBatchEdit";
            this.Text = "批量属性维护";
            base.Load += new EventHandler(this.frmGoodsBatchEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
