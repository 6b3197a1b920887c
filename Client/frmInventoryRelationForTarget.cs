/*
 * A borderless form that compares an expected count, passed in, against the stock recorded for one
 * target. When loaded, it fetches MyGoodsInventory rows with
 * InventoryAgent.GetInventoryTargetRelation using TargetType and TargetId. It sums their
 * RecycleCount and shows the signed difference from the expected count as coloured text. It then
 * lists every row in the grid. Because the form has no border style, Paint draws a thin frame
 * around the client area.
 */
using Common;
using DataAgent;
using Entity;
using log4net;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// Its data appears only after Load has run, so building the form fetches nothing.
    /// StartPosition centres it on its parent.
    /// </summary>
    public class frmInventoryRelationForTarget : Form
    {
        private string _goodsName;
        /// <summary>
        /// TargetType and TargetId are read by LoadData when the form loads. The constructor sets
        /// them, and changing them after Load does not reload the data.
        /// </summary>
        public InventoryTargetType TargetType;
        public ulong TargetId;
        private string _targetNo;
        /// <summary>
        /// The expected count; LoadData subtracts it from the summed RecycleCount.
        /// </summary>
        private decimal _count;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imgGrid;
        private System.Windows.Forms.Label Label18;
        /// <summary>
        /// LoadData's value array relies on the column order set by AddRange in
        /// InitializeComponent.
        /// </summary>
        private Common.DataGridViewSummary grdMain;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label mtIdNo;
        private System.Windows.Forms.Label Label3;
        private System.Windows.Forms.Label Label4;
        private System.Windows.Forms.Label Label5;
        /// <summary>
        /// Starts with the designer text 0. LoadData overwrites it with a signed two-decimal value
        /// and sets a matching colour.
        /// </summary>
        private Common.RoundLabel lblResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgiFullName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgiSimpleName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgiConnectName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgiPhone;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgiAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgiBankAccount;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgiRank;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgiBelonger;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgiMemo;

        /// <summary>
        /// Only stores the arguments and hooks the events. The inventory query runs later, when
        /// Load fires, using the TargetType and TargetId set here.
        /// </summary>
        public frmInventoryRelationForTarget(string goodsName, InventoryTargetType targetType, ulong targetId, string targetNo, decimal count)
        {
            this.InitializeComponent();

            this._goodsName = goodsName;
            this.TargetType = targetType;
            this.TargetId = targetId;
            this._targetNo = targetNo;  
            this._count = count;
            // Load runs once before the form is first shown. Paint runs on every repaint.
            this.Load += new EventHandler(this.frmInventoryRelationForTarget_Load);
            this.Paint += new PaintEventHandler(this.frmInventoryRelationForTarget_Paint);
        }

        private void frmInventoryRelationForTarget_Load(object a, EventArgs b)
        {
            this.LoadData();
        }

        /// <summary>
        /// Makes one call to InventoryAgent, then updates lblResult and grdMain from the same list,
        /// so the label and the grid describe the same fetch.
        /// </summary>
        private void LoadData()
        {
            // The query uses only the target type and id. The goods name and target number given
            // to the constructor are not passed to this call.
            List<MyGoodsInventory> list = DataAgent.InventoryAgent.GetInventoryTargetRelation(this.TargetType, this.TargetId);
            // Null means the fetch failed: a message is shown and the label and grid keep their
            // current contents. An empty list is not null and gives a sum of 0.
            if (list == null)
            {
                MessageBoxEx.Show("获取库存数据失败!");
            }
            else
            {
                // The comparison uses RecycleCount, while the grid's quantity column shows Count.
                decimal sum = list.Sum(l => l.RecycleCount);
                // Worked example: with sum 12 and count 10, del is 2, so the label shows +2.00 in
                // green. With sum 8 and count 10 it shows -2.00 in red. Equal values show 0.00 in
                // green.
                decimal del = Math.Abs(sum - this._count);
                string txtText = "";
                Color fcolor = Color.Blue;
                // del comes from Math.Abs, so it is never negative and the sign shown comes from
                // comparing sum with _count. The zero case is tested first, so an exact match
                // prints 0.00 with no sign.
                if (del == 0) { txtText = "0.00"; fcolor = Color.Green; }
                else if (del > 0 && sum > this._count) { txtText = "+" + del.ToString("0.00"); fcolor = Color.Green; }
                else if (del > 0 && sum < this._count) { txtText = "-" + del.ToString("0.00"); fcolor = Color.Red; }
                // Text and colour are set together, so after each load the label reflects a single
                // comparison.
                this.lblResult.Text = txtText;
                this.lblResult.ForeColor = fcolor;

                // Cleared first so that loading again does not append duplicate rows.
                this.grdMain.ClearData();
                // Rows are added in the order the list returns them. An empty list leaves the grid
                // empty after ClearData.
                foreach (MyGoodsInventory myGoodsInventory in list)
                {
                    // AddRow returns the new row's index, and UpdateRow then fills that row.
                    int i = this.grdMain.AddRow();
                    // Values go by position into the nine columns in designer order. For example,
                    // GoodsName goes to dgiFullName, BarCode to dgiPhone, Count to dgiAddress and
                    // RecordNo to dgiMemo, so reordering either side moves data under the wrong
                    // header.
                    this.grdMain.UpdateRow(i, new object[]
                    {
                        myGoodsInventory.GoodsName,
                        myGoodsInventory.Model,
                        myGoodsInventory.Color,
                        myGoodsInventory.BarCode,
                        myGoodsInventory.Count,
                        myGoodsInventory.Price,
                        myGoodsInventory.AveragePrice,
                        myGoodsInventory.DefectiveCount,
                        myGoodsInventory.RecordNo
                    });
                }
            }
        }

        /// <summary>
        /// The rectangle is shifted in by half the pen width and shrunk by the full width so that
        /// the 1-pixel line falls inside the client area. For a width of 620, X becomes 0.5 and the
        /// width 619, so the stroke covers 0 to 620.
        /// </summary>
        private void frmInventoryRelationForTarget_Paint(object a, EventArgs b)
        {
            // Draws on a Graphics created for the form, not the one in the paint args. The handler
            // disposes it, together with the pen, at the end.
            Graphics graphics = this.CreateGraphics();
            Pen pen = new Pen(Color.LightSkyBlue, 1f);
            // ClientRectangle starts at 0,0, so Right and Bottom equal the client width and
            // height. At the designer size these are 620 by 604.
            RectangleF rectangle = new RectangleF(0, 0, base.ClientRectangle.Right, base.ClientRectangle.Bottom);
            rectangle.X += pen.Width / 2f;
            rectangle.Y += pen.Width / 2f;
            rectangle.Width -= pen.Width;
            rectangle.Height -= pen.Width;
            graphics.DrawRectangle(pen, rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
            pen.Dispose();
            graphics.Dispose();
        }

        /// <summary>
        /// Disposes the component container, which owns imgGrid, before the base form disposes its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds seven controls and nine read-only, non-sortable grid columns. The form has no
        /// border, which is why Paint draws its own frame.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(frmInventoryRelationForTarget));
            this.Label18 = new Label();
            this.mtIdNo = new Label();
            this.Label3 = new Label();
            this.Label4 = new Label();
            this.Label5 = new Label();
            this.lblResult = new Common.RoundLabel();
            this.grdMain = new Common.DataGridViewSummary();
            this.dgiFullName = new DataGridViewTextBoxColumn();
            this.dgiSimpleName = new DataGridViewTextBoxColumn();
            this.dgiConnectName = new DataGridViewTextBoxColumn();
            this.dgiPhone = new DataGridViewTextBoxColumn();
            this.dgiAddress = new DataGridViewTextBoxColumn();
            this.dgiBankAccount = new DataGridViewTextBoxColumn();
            this.dgiRank = new DataGridViewTextBoxColumn();
            this.dgiBelonger = new DataGridViewTextBoxColumn();
            this.dgiMemo = new DataGridViewTextBoxColumn();
            this.imgGrid = new ImageList(this.components);
            this.SuspendLayout();
            // 比对信息
            // 
            this.Label18.AutoEllipsis = true;
            this.Label18.Font = new System.Drawing.Font("微软雅黑", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)));
            this.Label18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(136)))), ((int)(((byte)(251)))));
            this.Label18.Location = new System.Drawing.Point(14, 106);
            this.Label18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label18.Name = "Label18";
            this.Label18.Size = new System.Drawing.Size(100, 20);
            this.Label18.TabIndex = 0;
            this.Label18.Text = "比 对 信 息";
            this.mtIdNo.AutoEllipsis = true;
            this.mtIdNo.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.mtIdNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.mtIdNo.Location = new System.Drawing.Point(10, 42);
            this.mtIdNo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mtIdNo.Name = "mtIdNo";
            this.mtIdNo.Size = new System.Drawing.Size(318, 23);
            this.mtIdNo.TabIndex = 1;
            this.mtIdNo.Text = "样机编号/串号";
            // 比对结果
            // 
            this.Label3.AutoEllipsis = true;
            this.Label3.Location = new System.Drawing.Point(156, 173);
            this.Label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(72, 25);
            this.Label3.TabIndex = 8;
            this.Label3.Text = "比对结果：";
            this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.Label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            // 本次结果
            // 
            this.Label4.AutoEllipsis = true;
            this.Label4.Font = new System.Drawing.Font("微软雅黑", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Label4.Location = new System.Drawing.Point(0, 175);
            this.Label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(72, 27);
            this.Label4.TabIndex = 8;
            this.Label4.Text = "本次结果：";
            this.Label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 本次库存记录
            // 
            this.Label5.AutoEllipsis = true;
            this.Label5.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.Label5.Location = new System.Drawing.Point(0, 219);
            this.Label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(620, 30);
            this.Label5.TabIndex = 9;
            this.Label5.Text = "本次库存记录";
            this.Label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 比对差值
            // 
            this.lblResult.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblResult.Location = new System.Drawing.Point(230, 174);
            this.lblResult.Margin = new System.Windows.Forms.Padding(4);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(180, 20);
            this.lblResult.TabIndex = 10;
            this.lblResult.Text = "0";
            this.lblResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblResult.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // grdMain
            // 
            this.grdMain.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdMain.ColumnHeadersHeight = 28;
            this.grdMain.Columns.AddRange(new DataGridViewColumn[] {
            this.dgiFullName,
            this.dgiSimpleName,
            this.dgiConnectName,
            this.dgiPhone,
            this.dgiAddress,
            this.dgiBankAccount,
            this.dgiRank,
            this.dgiBelonger,
            this.dgiMemo});
            this.grdMain.Location = new System.Drawing.Point(10, 250);
            this.grdMain.Margin = new System.Windows.Forms.Padding(4);
            this.grdMain.Name = "grdMain";
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new System.Drawing.Size(600, 344);
            this.grdMain.TabIndex = 11;
            // 
            // dgiFullName
            // 
            this.dgiFullName.HeaderText = "品名";
            this.dgiFullName.Name = "dgiFullName";
            this.dgiFullName.ReadOnly = true;
            this.dgiFullName.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // dgiSimpleName
            // 
            this.dgiSimpleName.HeaderText = "型号";
            this.dgiSimpleName.Name = "dgiSimpleName";
            this.dgiSimpleName.ReadOnly = true;
            this.dgiSimpleName.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // dgiConnectName
            this.dgiConnectName.HeaderText = "颜色";
            this.dgiConnectName.Name = "dgiConnectName";
            this.dgiConnectName.ReadOnly = true;
            this.dgiConnectName.SortMode = DataGridViewColumnSortMode.NotSortable;
            // dgiPhone
            // 
            this.dgiPhone.HeaderText = "串号";
            this.dgiPhone.Name = "dgiPhone";
            this.dgiPhone.ReadOnly = true;
            this.dgiPhone.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgiPhone.Width = 200;
            // dgiAddress
            // 
            this.dgiAddress.HeaderText = "数量";
            this.dgiAddress.Name = "dgiAddress";
            this.dgiAddress.ReadOnly = true;
            this.dgiAddress.SortMode = DataGridViewColumnSortMode.NotSortable;
            // dgiBankAccount
            // 
            this.dgiBankAccount.HeaderText = "零售价";
            this.dgiBankAccount.Name = "dgiBankAccount";
            this.dgiBankAccount.ReadOnly = true;
            this.dgiBankAccount.SortMode = DataGridViewColumnSortMode.NotSortable;
            // dgiRank
            // 
            this.dgiRank.HeaderText = "平均成本";
            this.dgiRank.Name = "dgiRank";
            this.dgiRank.ReadOnly = true;
            this.dgiRank.SortMode = DataGridViewColumnSortMode.NotSortable;
            // dgiBelonger
            // 
            this.dgiBelonger.HeaderText = "瑕疵数";
            this.dgiBelonger.Name = "dgiBelonger";
            this.dgiBelonger.ReadOnly = true;
            this.dgiBelonger.SortMode = DataGridViewColumnSortMode.NotSortable;
            // dgiMemo
            // 
            this.dgiMemo.HeaderText = "类型";
            this.dgiMemo.Name = "dgiMemo";
            this.dgiMemo.ReadOnly = true;
            this.dgiMemo.SortMode = DataGridViewColumnSortMode.NotSortable;

            // 
            // imgGrid
            // 
            this.imgGrid.Images.AddRange(new Image[] { new Bitmap(16, 16), new Bitmap(16, 16) });
            this.imgGrid.TransparentColor = System.Drawing.Color.Transparent;
            this.imgGrid.Images.SetKeyName(0, "up.png");
            this.imgGrid.Images.SetKeyName(1, "down.png");
            // 
            // frmCancelInOutRelation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 604);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.Label5);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.mtIdNo);
            this.Controls.Add(this.Label18);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmCancelInOutRelation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "帐扫比对";
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
