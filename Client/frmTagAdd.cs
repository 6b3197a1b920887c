/*
 * Edit form for a MyTag with a remark box, three price inputs labelled as sale warning and
 * prohibition floors, and a grid of MyTagDetail rows. Editing a grid cell marks the selected
 * detail as changed and modified and redraws that row. The add button opens a tag-detail picker
 * and passes each returned detail to AddTagDetail. Clicking the colour label opens a colour dialog
 * and stores the chosen colour in ShowColor and on the label.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using DataAgent;
using Entity;

namespace Client
{
    /// <summary>
    /// Data is read at Load and replaced in btnGet_Click by what Store.Save returns, so after a
    /// save it holds the stored tag rather than the edited object.
    /// </summary>
    public class frmTagAdd : EditForm<MyTag>
    {
        private IContainer components;

        private Label label4;

        private TextBox txtRemark;

        private Panel panel4;

        /// <summary>
        /// Each row's Tag holds its MyTagDetail and is set only in AddTagDetail; btnGet_Click reads
        /// these Tags back to build Details.
        /// </summary>
        private DataGridViewSummary dgvTagDetail;

        private ToolStrip toolStrip2;

        private ToolStripButton tbSelectTagDetail;

        private Label lblUnitId;

        private Label label5;

        private Label lblNewSpecColor;

        /// <summary>
        /// btnGet is the form's only save path and has no DialogResult of its own, so the form
        /// stays open until btnGet_Click closes it.
        /// </summary>
        private Button btnGet;

        private PictureBox picLogo;

        private Label label2;

        private Label label3;

        /// <summary>
        /// Wired to ToolStripButton_Click, the path that adds picked details to the grid.
        /// </summary>
        private ToolStripButton toolStripButton1;

        private ToolStripButton tbDelTagDetail;

        /// <summary>
        /// No DecimalPlaces is set for this box, so it shows whole numbers, while txtPrice2 and
        /// txtPrice3 show two decimals.
        /// </summary>
        private NumericUpDown txtPrice;

        private NumericUpDown txtPrice3;

        private Label label14;

        private Label label17;

        private Label label18;

        private Label label19;

        private NumericUpDown txtPrice2;

        private Label label20;

        private ToolStripDropDownButton tbDownMoney;

        private ToolStripMenuItem toolStripMenuItem3;

        private ToolStripMenuItem toolStripMenuItem4;

        private ToolStripMenuItem toolStripMenuItem5;

        /// <summary>
        /// Frozen 30-pixel image column shown first; AddTagDetail passes null as its cell value.
        /// </summary>
        private DataGridViewImageColumn cChanged;

        private DataGridViewTextBoxColumn colBarcode;

        private DataGridViewTextBoxColumn colUnitName;

        private DataGridViewTextBoxColumn colTransform;

        private ImageList imageList1;

        public frmTagAdd()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Shows the tag being edited: its remark, number, price floors and details.
        /// </summary>
        private void frmTagAdd_Load(object sender, EventArgs e)
        {
            // A new tag keeps the designer defaults: an empty remark, the controls' initial
            // numbers and an empty grid.
            if (this.Data == null)
            {
                return;
            }
            this.txtRemark.Text = this.Data.Remark;
            // Setting NumericUpDown.Value outside its Minimum to Maximum range throws
            // ArgumentOutOfRangeException, so a stored price beyond those bounds stops the load
            // here.
            this.txtPrice.Value = this.Data.Price;
            this.txtPrice2.Value = this.Data.Price2;
            this.txtPrice3.Value = this.Data.Price3;
            // A null Details list is read as empty, so no rows are added.
            foreach (MyTagDetail detail in this.Data.Details ?? new List<MyTagDetail>())
            {
                this.AddTagDetail(detail);
            }
        }

        /// <summary>
        /// Saves the tag with its remark, number, price floors and details, and closes with OK.
        /// </summary>
        private void btnGet_Click(object sender, EventArgs e)
        {
            // With no Data the same button creates a new tag; otherwise it overwrites the fields
            // of the loaded one.
            MyTag tag = this.Data ?? new MyTag();
            tag.Remark = this.txtRemark.Text;
            tag.Price = this.txtPrice.Value;
            tag.Price2 = this.txtPrice2.Value;
            tag.Price3 = this.txtPrice3.Value;
            // Details is replaced, not merged, so the grid rows at save time become the tag's
            // whole detail list.
            tag.Details = new List<MyTagDetail>();
            // Rows are walked in grid index order, so the saved detail order matches the grid.
            foreach (DataGridViewRow row in this.dgvTagDetail.Rows)
            {
                tag.Details.Add((MyTagDetail)row.Tag);
            }
            // Data is reassigned first, so OnSaved is passed the tag that Store.Save returned
            // rather than the edited one.
            this.Data = new Store().Save(tag);
            this.OnSaved(this.Data);
            // A ShowDialog caller such as frmTagList.EditTag gets OK from this result.
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        /// <summary>
        /// This relies on full-row selection, so the selected item is the row whose cell just
        /// finished editing.
        /// </summary>
        private void dgvTagDetail_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            MyTagDetail myTagDetail = this.dgvTagDetail.SelectedItem as MyTagDetail;
            // Both Changed and EditState are set, and RefreshSelectedRow then redraws the row so
            // it shows the new state.
            myTagDetail.Changed = true;
            myTagDetail.EditState = EditState.Modified;
            this.dgvTagDetail.RefreshSelectedRow();
        }

        private void tbSelectSpec_Click(object sender, EventArgs e)
        {
        }

        private void ToolStripButton_Click(object sender, EventArgs e)
        {
            using (frmMyTagDetailFilter picker = new frmMyTagDetailFilter())
            {
                // A null list from the picker is ignored; otherwise details are passed on one at a
                // time in the order returned.
                picker.Selected += delegate(List<MyTagDetail> details)
                {
                    if (details != null)
                    {
                        foreach (MyTagDetail detail in details)
                        {
                            this.AddTagDetail(detail);
                        }
                    }
                };
                picker.ShowDialog();
            }
        }

        private void lblNewSpecColor_Click(object sender, EventArgs e)
        {
            // The dialog opens with its default colour, not the current ShowColor.
            ColorDialog colorDialog = new ColorDialog();
            // ShowColor and the label background change only when the dialog returns OK.
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                this.ShowColor = colorDialog.Color;
                // The label's background mirrors ShowColor, so the chosen colour is visible on the
                // form.
                this.lblNewSpecColor.BackColor = colorDialog.Color;
            }
        }

        /// <summary>
        /// When called with null, it creates a detail whose ISpec is the current row count plus
        /// one; with 3 rows, for example, ISpec becomes 4. A detail that is passed in is left
        /// unchanged. The detail becomes a row of the grid.
        /// </summary>
        private void AddTagDetail(MyTagDetail detail = null)
        {
            if (detail == null)
            {
                detail = new MyTagDetail();
                detail.ISpec = this.dgvTagDetail.RowsCount + 1;
            }
            // NewRow returns the new row's index, and the four values are passed in the grid's
            // column order of cChanged, barcode, unit name and transform.
            this.dgvTagDetail.Rows[this.dgvTagDetail.NewRow(null, detail.Barcode, detail.HisUnitName, detail.TransformQuantity)].Tag = detail;
        }

        private ArrayList GetAccessableColors()
        {
            return new ArrayList();
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disposing components also releases imageList1, the only component added to it in
        /// InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The NumericUpDowns and the PictureBox are wrapped in BeginInit/EndInit so their settings
        /// apply together, and the drop-down images are read from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmTagAdd));
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            this.label4 = new Label();
            this.txtRemark = new TextBox();
            this.panel4 = new Panel();
            this.txtPrice2 = new NumericUpDown();
            this.label20 = new Label();
            this.txtPrice3 = new NumericUpDown();
            this.label14 = new Label();
            this.txtPrice = new NumericUpDown();
            this.label2 = new Label();
            this.label3 = new Label();
            this.tbSelectTagDetail = new ToolStripButton();
            this.label17 = new Label();
            this.label18 = new Label();
            this.label19 = new Label();
            this.dgvTagDetail = new DataGridViewSummary();
            this.cChanged = new DataGridViewImageColumn();
            this.colBarcode = new DataGridViewTextBoxColumn();
            this.colUnitName = new DataGridViewTextBoxColumn();
            this.colTransform = new DataGridViewTextBoxColumn();
            this.toolStrip2 = new ToolStrip();
            this.toolStripButton1 = new ToolStripButton();
            this.tbDelTagDetail = new ToolStripButton();
            this.tbDownMoney = new ToolStripDropDownButton();
            this.toolStripMenuItem3 = new ToolStripMenuItem();
            this.toolStripMenuItem4 = new ToolStripMenuItem();
            this.toolStripMenuItem5 = new ToolStripMenuItem();
            this.lblUnitId = new Label();
            this.label5 = new Label();
            this.btnGet = new Button();
            this.picLogo = new PictureBox();
            this.imageList1 = new ImageList(this.components);
            this.panel4.SuspendLayout();
            ((ISupportInitialize)this.txtPrice2).BeginInit();
            ((ISupportInitialize)this.txtPrice3).BeginInit();
            ((ISupportInitialize)this.txtPrice).BeginInit();
            this.toolStrip2.SuspendLayout();
            ((ISupportInitialize)this.picLogo).BeginInit();
            base.SuspendLayout();
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(39, 247);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(28, 14);
            this.label4.TabIndex = 29;
            this.label4.Text = "备注";
            this.txtRemark.BorderStyle = BorderStyle.FixedSingle;
            this.txtRemark.Font = new System.Drawing.Font("微软雅黑", 9f);
            this.txtRemark.Location = new System.Drawing.Point(72, 244);
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(640, 180);
            this.txtRemark.TabIndex = 30;
            this.txtRemark.Tag = "备注";
            this.panel4.Controls.Add(this.txtPrice2);
            this.panel4.Controls.Add(this.label20);
            this.panel4.Controls.Add(this.txtPrice3);
            this.panel4.Controls.Add(this.label14);
            this.panel4.Controls.Add(this.txtPrice);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Location = new System.Drawing.Point(184, 120);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(312, 100);
            this.panel4.TabIndex = 25;
            this.txtPrice2.DecimalPlaces = 2;
            this.txtPrice2.Location = new System.Drawing.Point(160, 36);
            this.txtPrice2.Maximum = new decimal(new int[]
            {
                999999999,
                0,
                0,
                0
            });
            this.txtPrice2.Minimum = new decimal(new int[]
            {
                -1593835521,
                466537709,
                54210108,
                -2147483648
            });
            this.txtPrice2.Name = "txtPrice2";
            this.txtPrice2.Size = new System.Drawing.Size(128, 23);
            this.txtPrice2.TabIndex = 31;
            // Left: Mono draws a right-aligned NumericUpDown blank once its value changes.
            this.txtPrice2.TextAlign = HorizontalAlignment.Left;
            this.label20.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label20.Location = new System.Drawing.Point(0, 32);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(160, 32);
            this.label20.TabIndex = 30;
            this.label20.Text = "*5折以下销售警示底线:";
            this.label20.TextAlign = ContentAlignment.MiddleRight;
            this.txtPrice3.DecimalPlaces = 2;
            this.txtPrice3.Location = new System.Drawing.Point(160, 68);
            this.txtPrice3.Maximum = new decimal(new int[]
            {
                999999999,
                0,
                0,
                0
            });
            this.txtPrice3.Minimum = new decimal(new int[]
            {
                -1593835521,
                466537709,
                54210108,
                -2147483648
            });
            this.txtPrice3.Name = "txtPrice3";
            this.txtPrice3.Size = new System.Drawing.Size(128, 23);
            this.txtPrice3.TabIndex = 32;
            this.txtPrice3.TextAlign = HorizontalAlignment.Left;
            this.label14.Font = new System.Drawing.Font("黑体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label14.Location = new System.Drawing.Point(0, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(160, 32);
            this.label14.TabIndex = 7;
            this.label14.Text = "16码或20码不含校验码条码：";
            this.label14.TextAlign = ContentAlignment.MiddleRight;
            this.txtPrice.Location = new System.Drawing.Point(160, 8);
            this.txtPrice.Maximum = new decimal(new int[]
            {
                -1593835521,
                466537709,
                54210108,
                0
            });
            this.txtPrice.Minimum = new decimal(new int[]
            {
                -1593835521,
                466537709,
                54210108,
                -2147483648
            });
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(128, 23);
            this.txtPrice.TabIndex = 0;
            this.txtPrice.TextAlign = HorizontalAlignment.Left;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label2.Location = new System.Drawing.Point(8, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(148, 14);
            this.label2.TabIndex = 4;
            this.label2.Text = "*2折以下销售警示底线:";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(312, 72);
            this.label3.TabIndex = 0;
            this.tbSelectTagDetail.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tbSelectTagDetail.Image = Res.Search;
            this.tbSelectTagDetail.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbSelectTagDetail.Name = "tbSelectTagDetail";
            this.tbSelectTagDetail.Size = new System.Drawing.Size(23, 22);
            this.tbSelectTagDetail.Text = "查找";
            this.tbSelectTagDetail.ToolTipText = "查找标签";
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(8, 80);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(132, 14);
            this.label17.TabIndex = 1;
            this.label17.Text = "标签上建议出售单价：";
            this.label17.TextAlign = ContentAlignment.MiddleRight;
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(32, 20);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(157, 14);
            this.label18.TabIndex = 2;
            this.label18.Text = "* 不设定请设置为\\\"0\\\"";
            this.label18.TextAlign = ContentAlignment.MiddleRight;
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(255, 122);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(166, 14);
            this.label19.TabIndex = 3;
            this.label19.Text = "*1折以下销售绝对禁止底线";
            this.label19.TextAlign = ContentAlignment.MiddleRight;
            this.dgvTagDetail.AllowUserToAddRows = false;
            this.dgvTagDetail.AllowUserToDeleteRows = false;
            this.dgvTagDetail.AllowUserToResizeColumns = false;
            this.dgvTagDetail.AllowUserToResizeRows = false;
            this.dgvTagDetail.BackColor = Color.White;
            this.dgvTagDetail.BackgroundColor = Color.White;
            this.dgvTagDetail.BorderStyle = BorderStyle.None;
            this.dgvTagDetail.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            this.dgvTagDetail.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvTagDetail.Columns.AddRange(new DataGridViewColumn[] { this.cChanged, this.colBarcode, this.colUnitName, this.colTransform });
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle.BackColor = SystemColors.Window;
            dataGridViewCellStyle.Font = new System.Drawing.Font("微软雅黑", 9f);
            dataGridViewCellStyle.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle.Padding = new Padding(3);
            dataGridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle.SelectionForeColor = Color.White;
            dataGridViewCellStyle.WrapMode = DataGridViewTriState.False;
            this.dgvTagDetail.DefaultCellStyle = dataGridViewCellStyle;
            this.dgvTagDetail.Dock = DockStyle.Bottom;
            this.dgvTagDetail.EnableHeadersVisualStyles = false;
            this.dgvTagDetail.Location = new System.Drawing.Point(0, 185);
            this.dgvTagDetail.MinimumSize = new System.Drawing.Size(400, 0);
            this.dgvTagDetail.Name = "dgvTagDetail";
            this.dgvTagDetail.RowHeadersVisible = false;
            this.dgvTagDetail.RowTemplate.Height = 28;
            this.dgvTagDetail.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvTagDetail.ShowEditingIcon = false;
            this.dgvTagDetail.Size = new System.Drawing.Size(724, 120);
            this.dgvTagDetail.SortCustom = null;
            this.dgvTagDetail.SortCustomColumnHeader = null;
            this.dgvTagDetail.SortCustomOrder = ListSortDirection.Ascending;
            this.dgvTagDetail.TabIndex = 31;
            this.dgvTagDetail.TotalFormatString = null;
            this.dgvTagDetail.TotalFormatStyle = DataGridViewContentAlignment.NotSet;
            this.dgvTagDetail.CellEndEdit += new DataGridViewCellEventHandler(this.dgvTagDetail_CellEndEdit);
            this.cChanged.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.cChanged.FillWeight = 80f;
            this.cChanged.Frozen = true;
            this.cChanged.HeaderText = "";
            this.cChanged.Name = "cChanged";
            this.cChanged.ReadOnly = true;
            this.cChanged.Resizable = DataGridViewTriState.False;
            this.cChanged.Width = 30;
            this.colBarcode.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colBarcode.HeaderText = "条码";
            this.colBarcode.Name = "colBarcode";
            this.colBarcode.ReadOnly = true;
            this.colUnitName.DataPropertyName = "HisUnitName";
            this.colUnitName.HeaderText = "类型";
            this.colUnitName.Name = "colUnitName";
            this.colUnitName.ReadOnly = true;
            this.colUnitName.Visible = false;
            this.colTransform.DataPropertyName = "TransformQuantity";
            this.colTransform.HeaderText = "换算";
            this.colTransform.Name = "colTransform";
            this.colTransform.ReadOnly = true;
            this.colTransform.Visible = false;
            this.toolStrip2.Dock = DockStyle.None;
            this.toolStrip2.GripMargin = new Padding(0);
            this.toolStrip2.Items.AddRange(new ToolStripItem[]
            {
                this.toolStripButton1,
                this.tbSelectTagDetail,
                this.tbDelTagDetail,
                this.tbDownMoney
            });
            this.toolStrip2.Location = new System.Drawing.Point(0, 430);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(128, 25);
            this.toolStrip2.TabIndex = 35;
            this.toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Image = Res.添加;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "新增";
            this.toolStripButton1.ToolTipText = "新增标签";
            this.toolStripButton1.Click += new EventHandler(this.ToolStripButton_Click);
            this.tbDelTagDetail.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tbDelTagDetail.Image = Res.Delete;
            this.tbDelTagDetail.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbDelTagDetail.Name = "tbDelTagDetail";
            this.tbDelTagDetail.Size = new System.Drawing.Size(23, 22);
            this.tbDelTagDetail.Text = "删除";
            this.tbDelTagDetail.ToolTipText = "删除标签";
            this.tbDownMoney.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tbDownMoney.DropDownItems.AddRange(new ToolStripItem[]
            {
                this.toolStripMenuItem3,
                this.toolStripMenuItem4,
                this.toolStripMenuItem5
            });
            this.tbDownMoney.Image = new Bitmap(16, 16);
            this.tbDownMoney.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbDownMoney.Name = "tbDownMoney";
            this.tbDownMoney.Size = new System.Drawing.Size(41, 22);
            this.tbDownMoney.Text = "计算";
            this.toolStripMenuItem3.Image = new Bitmap(16, 16);
            this.toolStripMenuItem3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(124, 26);
            this.toolStripMenuItem3.Text = "销售价";
            this.toolStripMenuItem3.ToolTipText = "自动计算";
            this.toolStripMenuItem3.Click += new EventHandler(this.toolStripMenuItem3_Click);
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(123, 26);
            this.toolStripMenuItem5.Image = new Bitmap(16, 16);
            this.toolStripMenuItem5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(124, 26);
            this.lblUnitId.BackColor = Color.WhiteSmoke;
            this.lblUnitId.BorderStyle = BorderStyle.FixedSingle;
            this.lblUnitId.Font = new System.Drawing.Font("微软雅黑", 9f);
            this.lblUnitId.Location = new System.Drawing.Point(120, 160);
            this.lblUnitId.Name = "lblUnitId";
            this.lblUnitId.Size = new System.Drawing.Size(48, 23);
            this.lblUnitId.TabIndex = 153;
            this.lblUnitId.Tag = "货品单位";
            this.lblUnitId.Text = "套";
            this.lblUnitId.TextAlign = ContentAlignment.MiddleCenter;
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9f);
            this.label5.Location = new System.Drawing.Point(64, 168);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 14);
            this.label5.TabIndex = 151;
            this.label5.Text = "货品单位";
            this.label5.TextAlign = ContentAlignment.MiddleRight;
            this.btnGet.BackColor = Color.WhiteSmoke;
            this.btnGet.FlatStyle = FlatStyle.Flat;
            this.btnGet.Location = new System.Drawing.Point(637, 212);
            this.btnGet.Name = "btnGet";
            this.btnGet.Size = new System.Drawing.Size(75, 26);
            this.btnGet.Text = "保存";
            this.btnGet.Click += new EventHandler(this.btnGet_Click);
            this.picLogo.Image = Res.Barcode;
            this.picLogo.Location = new System.Drawing.Point(512, 8);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(198, 196);
            this.picLogo.SizeMode = PictureBoxSizeMode.Zoom;
            this.picLogo.TabIndex = 155;
            this.picLogo.TabStop = false;
            this.imageList1.ColorDepth = ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new System.Drawing.Size(724, 580);
            base.Controls.Add(this.picLogo);
            base.Controls.Add(this.btnGet);
            base.Controls.Add(this.toolStrip2);
            base.Controls.Add(this.dgvTagDetail);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.panel4);
            base.Controls.Add(this.lblUnitId);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.label17);
            base.Controls.Add(this.label18);
            base.Controls.Add(this.label19);
            base.Controls.Add(this.txtRemark);
            base.Controls.Add(this.label4);
            this.Font = new System.Drawing.Font("微软雅黑", 9f);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "frmTagAdd";
            this.Text = "标签";
            base.Load += new EventHandler(this.frmTagAdd_Load);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((ISupportInitialize)this.txtPrice2).EndInit();
            ((ISupportInitialize)this.txtPrice3).EndInit();
            ((ISupportInitialize)this.txtPrice).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            ((ISupportInitialize)this.picLogo).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
