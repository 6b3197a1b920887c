/*
 * Lists sales for a date range and the payment type chosen in cbPayType. Loading sets the range
 * from the first of the current month to today at 23:59:59, selects the first payment type and
 * reports at once. The query button reruns the report after a start-before-end check. CreateGraph
 * passes the range, the selected pay type's Id and the summary grid to FrmChartPayTypeBP.ucChartPayTypeBP,
 * which fills the grid.
 */
using Common;
using DataAgent;
using Entity;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Client
{
	public partial class frmChartPayType : Form
	{
		/// <summary>
		/// Owns imageList1, which is created with this container, so disposing the form also
		/// disposes the image list.
		/// </summary>
		private IContainer components;

		private DateTimePicker dpStartTime;

		private DateTimePicker dpEndTime;

		private Panel panel1;

		private Label label1;

		private ImageList imageList1;

		private Button btnQuery;

		/// <summary>
		/// Has thirteen columns: the pay type name, then a count and an amount for each of six
		/// kinds of receipt. FrmChartPayTypeBP.ucChartPayTypeBP fills it; this form never reads it
		/// back.
		/// </summary>
		private DataGridViewSummary dataGridView1;

		/// <summary>
		/// Is filled from ChartLists.PayTypes() and shows each item's Name. DropDownList style lets
		/// the user only pick an existing item, never type one.
		/// </summary>
		private ComboBox cbPayType;

		private Label label2;

		private DataGridViewTextBoxColumn Column1;

		private DataGridViewTextBoxColumn Column2;

		private DataGridViewTextBoxColumn Column3;

		private DataGridViewTextBoxColumn Column4;

		private DataGridViewTextBoxColumn Column5;

		private DataGridViewTextBoxColumn Column6;

		private DataGridViewTextBoxColumn Column7;

		private DataGridViewTextBoxColumn Column8;

		private DataGridViewTextBoxColumn Column9;

		private DataGridViewTextBoxColumn Column10;

		private DataGridViewTextBoxColumn Column11;

		private DataGridViewTextBoxColumn Column12;

		private DataGridViewTextBoxColumn Column13;

		public frmChartPayType()
		{
			this.InitializeComponent();
		}

		private void frmChartPayType_Load(object sender, EventArgs e)
		{
			// The start is midnight on the 1st of the current month. On the 1st itself, the range
			// runs from 00:00:00 to 23:59:59 of that one day.
			this.dpStartTime.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
			// Ends at the last second of today. On the 15th, for example, the range runs from the
			// 1st at 00:00:00 to the 15th at 23:59:59.
			this.dpEndTime.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
			// Index 0 is selected before the first report so that CreateGraph has an item to cast;
			// an empty list makes this line throw ArgumentOutOfRangeException.
			this.cbPayType.SelectedIndex = 0;
			this.CreateGraph(this.dpStartTime.Value, this.dpEndTime.Value);
		}

		/// <summary>
		/// Is wired to CellDoubleClick but does nothing, so double-clicking a row has no effect.
		/// </summary>
		private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
		}

		private void CreateGraph(DateTime start, DateTime end)
		{
			// Every item in cbPayType must be a MyPayType, or the direct cast throws
			// InvalidCastException.
			long payId = (long)((MyPayType)this.cbPayType.SelectedItem).Id;
			// The grid is handed over so the call can fill it directly; this form gets no result
			// back.
			FrmChartPayTypeBP.ucChartPayTypeBP(start, end, payId, this.dataGridView1);
		}

		private void btnQuery_Click(object sender, EventArgs e)
		{
			// The check is strict, so a start equal to the end is rejected along with a start that
			// is later than the end.
			if (this.dpStartTime.Value < this.dpEndTime.Value)
			{
				this.CreateGraph(this.dpStartTime.Value, this.dpEndTime.Value);
				return;
			}
			MessageBoxEx.Show("开始时间不能在结束时间之后！");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The grid is added before the panel. With the panel docked to the top and the grid set to
		/// fill, this order keeps the grid below the panel rather than under it.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.panel1 = new Panel();
			this.label1 = new Label();
			this.dpStartTime = new DateTimePicker();
			this.dpEndTime = new DateTimePicker();
			this.label2 = new Label();
			this.cbPayType = new ComboBox();
			this.btnQuery = new Button();
			this.imageList1 = new ImageList(this.components);
			this.dataGridView1 = new DataGridViewSummary();
			this.Column1 = new DataGridViewTextBoxColumn();
			this.Column2 = new DataGridViewTextBoxColumn();
			this.Column3 = new DataGridViewTextBoxColumn();
			this.Column4 = new DataGridViewTextBoxColumn();
			this.Column5 = new DataGridViewTextBoxColumn();
			this.Column6 = new DataGridViewTextBoxColumn();
			this.Column7 = new DataGridViewTextBoxColumn();
			this.Column8 = new DataGridViewTextBoxColumn();
			this.Column9 = new DataGridViewTextBoxColumn();
			this.Column10 = new DataGridViewTextBoxColumn();
			this.Column11 = new DataGridViewTextBoxColumn();
			this.Column12 = new DataGridViewTextBoxColumn();
			this.Column13 = new DataGridViewTextBoxColumn();
			this.panel1.SuspendLayout();
			((ISupportInitialize)this.dataGridView1).BeginInit();
			this.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 12);
			this.label1.Name = "label1";
			this.label1.Text = "时间:";
			this.dpStartTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
			this.dpStartTime.Format = DateTimePickerFormat.Custom;
			this.dpStartTime.Location = new System.Drawing.Point(50, 8);
			this.dpStartTime.Name = "dpStartTime";
			this.dpStartTime.Size = new System.Drawing.Size(160, 21);
			this.dpStartTime.ValueChanged += new EventHandler(this.dpStartTime_ValueChanged);
			this.dpEndTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
			this.dpEndTime.Format = DateTimePickerFormat.Custom;
			this.dpEndTime.Location = new System.Drawing.Point(220, 8);
			this.dpEndTime.Name = "dpEndTime";
			this.dpEndTime.Size = new System.Drawing.Size(160, 21);
			this.dpEndTime.ValueChanged += new EventHandler(this.dpEndTime_ValueChanged);
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(392, 12);
			this.label2.Name = "label2";
			this.label2.Text = "支付方式:";
			this.cbPayType.DisplayMember = "Name";
			this.cbPayType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbPayType.Items.AddRange(ChartLists.PayTypes());
			this.cbPayType.Location = new System.Drawing.Point(460, 8);
			this.cbPayType.Name = "cbPayType";
			this.cbPayType.Size = new System.Drawing.Size(140, 20);
			this.btnQuery.Location = new System.Drawing.Point(612, 6);
			this.btnQuery.Name = "btnQuery";
			this.btnQuery.Size = new System.Drawing.Size(75, 25);
			this.btnQuery.Text = "查询";
			this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
			this.imageList1.ColorDepth = ColorDepth.Depth32Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.dpStartTime);
			this.panel1.Controls.Add(this.dpEndTime);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.cbPayType);
			this.panel1.Controls.Add(this.btnQuery);
			this.panel1.Dock = DockStyle.Top;
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(800, 38);
			this.Column1.HeaderText = "支付方式";
			this.Column1.Name = "Column1";
			this.Column2.HeaderText = "进货单数";
			this.Column2.Name = "Column2";
			this.Column3.HeaderText = "进货金额";
			this.Column3.Name = "Column3";
			this.Column4.HeaderText = "进货退货单数";
			this.Column4.Name = "Column4";
			this.Column5.HeaderText = "进货退货金额";
			this.Column5.Name = "Column5";
			this.Column6.HeaderText = "回收单数";
			this.Column6.Name = "Column6";
			this.Column7.HeaderText = "回收金额";
			this.Column7.Name = "Column7";
			this.Column8.HeaderText = "销售单数";
			this.Column8.Name = "Column8";
			this.Column9.HeaderText = "销售金额";
			this.Column9.Name = "Column9";
			this.Column10.HeaderText = "销售退货单数";
			this.Column10.Name = "Column10";
			this.Column11.HeaderText = "销售退货金额";
			this.Column11.Name = "Column11";
			this.Column12.HeaderText = "服务单数";
			this.Column12.Name = "Column12";
			this.Column13.HeaderText = "服务金额";
			this.Column13.Name = "Column13";
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.Column1, this.Column2, this.Column3, this.Column4, this.Column5, this.Column6, this.Column7, this.Column8, this.Column9, this.Column10, this.Column11, this.Column12, this.Column13 });
			this.dataGridView1.Dock = DockStyle.Fill;
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.ReadOnly = true;
			this.dataGridView1.RowHeadersVisible = false;
			this.dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
			this.ClientSize = new System.Drawing.Size(800, 450);
			this.Controls.Add(this.dataGridView1);
			this.Controls.Add(this.panel1);
			this.Name = "frmChartPayType";
			this.Text = "支付方式统计";
			this.Load += new EventHandler(this.frmChartPayType_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((ISupportInitialize)this.dataGridView1).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// This and the end-time handler are wired to ValueChanged but empty. Changing a date does
		/// not rerun the report; only the query button does.
		/// </summary>
		private void dpStartTime_ValueChanged(object sender, EventArgs e)
		{
		}

		private void dpEndTime_ValueChanged(object sender, EventArgs e)
		{
		}
	}
}
