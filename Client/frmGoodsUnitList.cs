/*
 * Shows the units of measure for one goods item. The constructor takes the goods id, and the Load
 * handler fetches that item's units through Common.CommonHelper.GetUnitsByGoodsId. BindUnits then
 * turns the units into a DataTable for the grid. OK closes the window only when some grid cell is
 * selected, handing the selected row's unit to OnSelected, while Cancel always closes it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Client
{
    public partial class frmGoodsUnitList : Form
    {
        public SelectedHandler OnSelected;
        /// <summary>
        /// This stays zero until the constructor stores the caller's id, and the Load handler
        /// passes it to the unit lookup.
        /// </summary>
        private ulong goodsId = 0uL;
        private IContainer components = null;
        private Common.DataGridViewSummary dgvUnits;
        private DataGridViewTextBoxColumn colUnit;
        private DataGridViewTextBoxColumn colGross;
        private DataGridViewTextBoxColumn colRate;
        private Button btnOk;
        private Button btnCancel;

        public frmGoodsUnitList(ulong goodsId)
        {
            this.goodsId = goodsId;
            this.InitializeComponent();
        }

        private void frmGoodsUnitList_Load(object sender, EventArgs e)
        {
            // The grid is detached from any earlier table before the fresh list is bound.
            // BindUnits leaves it detached when the list is null or empty.
            this.dgvUnits.DataSource = null;
            this.BindUnits(Common.CommonHelper.GetUnitsByGoodsId(this.goodsId));
        }

        /// <summary>
        /// Rebuilds the grid from the list. Each unit becomes one row with Id, UnitId, Unit (taken
        /// from Unit1), Gross and Rate, and the first row is then selected. A null or empty list
        /// clears the grid instead. Because the method is public, it can be called again to rebind
        /// after the form is shown.
        /// </summary>
        public void BindUnits(System.Collections.Generic.List<Entity.MyGoodsUnit> list)
        {
            if (list == null || list.Count == 0)
            {
                this.dgvUnits.DataSource = null;
                return;
            }
            DataTable dataTable = new DataTable();
            dataTable.TableName = "myprice";
            dataTable.Columns.Add("Id", typeof(ulong));
            dataTable.Columns.Add("UnitId", typeof(ulong));
            dataTable.Columns.Add("Unit", typeof(string));
            dataTable.Columns.Add("Gross", typeof(decimal));
            dataTable.Columns.Add("Rate", typeof(decimal));
            foreach (Entity.MyGoodsUnit current in list)
            {
                DataRow dataRow = dataTable.NewRow();
                dataRow["Id"] = current.Id;
                dataRow["UnitId"] = current.UnitId;
                dataRow["Unit"] = current.Unit1;
                dataRow["Gross"] = current.Gross;
                dataRow["Rate"] = current.Rate;
                dataTable.Rows.Add(dataRow);
            }
            this.dgvUnits.DataSource = dataTable;
            if (this.dgvUnits.Rows.Count > 0)
            {
                this.dgvUnits.Rows[0].Selected = true;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            DataGridViewSelectedCellCollection selectedCells = this.dgvUnits.SelectedCells;
            // With nothing selected, the click is ignored and the window stays open.
            if (selectedCells == null || selectedCells.Count == 0)
            {
                return;
            }
            if (this.OnSelected != null)
            {
                DataRow row = ((DataRowView)this.dgvUnits.Rows[selectedCells[0].RowIndex].DataBoundItem).Row;
                this.OnSelected(new Entity.MyGoodsUnit { Id = (ulong)row["Id"], GoodsId = this.goodsId, UnitId = (ulong)row["UnitId"], Unit1 = (string)row["Unit"], Gross = (decimal)row["Gross"], Rate = (decimal)row["Rate"] });
            }
            base.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose call, not on the
            // finalizer path.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dgvUnits = new Common.DataGridViewSummary();
            this.colUnit = new DataGridViewTextBoxColumn();
            this.colGross = new DataGridViewTextBoxColumn();
            this.colRate = new DataGridViewTextBoxColumn();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            ((ISupportInitialize)this.dgvUnits).BeginInit();
            this.SuspendLayout();
            this.dgvUnits.AllowUserToAddRows = false;
            this.dgvUnits.AllowUserToDeleteRows = false;
            this.dgvUnits.AutoGenerateColumns = false;
            this.dgvUnits.Columns.AddRange(new DataGridViewColumn[] { this.colUnit, this.colGross, this.colRate });
            this.dgvUnits.Location = new System.Drawing.Point(8, 8);
            this.dgvUnits.MultiSelect = false;
            this.dgvUnits.Name = "dgvUnits";
            this.dgvUnits.ReadOnly = true;
            this.dgvUnits.RowHeadersVisible = false;
            this.dgvUnits.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvUnits.Size = new System.Drawing.Size(368, 200);
            this.dgvUnits.TabIndex = 0;
            this.dgvUnits.DoubleClick += new EventHandler(this.dgvUnits_DoubleClick);
            this.colUnit.DataPropertyName = "Unit";
            this.colUnit.HeaderText = "单位";
            this.colUnit.Name = "colUnit";
            this.colGross.DataPropertyName = "Gross";
            this.colGross.HeaderText = "毛重";
            this.colGross.Name = "colGross";
            this.colRate.DataPropertyName = "Rate";
            this.colRate.HeaderText = "换算率";
            this.colRate.Name = "colRate";
            this.btnOk.Location = new System.Drawing.Point(220, 216);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Location = new System.Drawing.Point(301, 216);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.ClientSize = new System.Drawing.Size(384, 250);
            this.Controls.Add(this.dgvUnits);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGoodsUnitList";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "货品单位";
            this.Load += new EventHandler(this.frmGoodsUnitList_Load);
            ((ISupportInitialize)this.dgvUnits).EndInit();
            this.ResumeLayout(false);
        }

        private void dgvUnits_DoubleClick(object sender, EventArgs e)
        {
        }
    }
}
