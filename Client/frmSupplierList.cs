/*
 * Lists suppliers from the server and is the entry point for finding, adding, editing, viewing
 * history of and picking a supplier. RefreshData is the one loader. It takes an explicit filter or
 * falls back to the stored Filter, forces State to Normal, posts it and rebuilds the grid. The
 * filter dialog replaces the stored Filter, while the number and name search buttons use a one-off
 * filter that is not kept. Add and edit dialogs trigger a reload on OK. Choosing a row closes the
 * form and raises Selected with that supplier.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DataAgent;
using Entity;
using Common;

namespace Client
{
    public partial class frmSupplierList : System.Windows.Forms.Form
    {
        /// <summary>
        /// The filter last accepted in the filter dialog. Plain refreshes (toolbar button or F5)
        /// reuse it.
        /// </summary>
        public MySupplierFilter Filter { get; set; }

        /// <summary>
        /// Raised with the chosen supplier when the user picks a row.
        /// </summary>
        public delegate void SelectedHandle(MySupplier item);
        public event SelectedHandle Selected;

        public frmSupplierList()
        {   
            InitializeComponent();
            PublicLib.Instance.PGPrepare(this.GetType(), this);

            // Forces the window handle to be created in the constructor, before the form is first
            // shown.
            this.CreateHandle();
        }

        private void tsb_Filter_Click(object sender, EventArgs e)
        {
            // An existing Filter is handed to the dialog so it opens with the previous conditions.
            // Otherwise it opens with a new filter whose Left is false.
            frmSupplierFilter f = new frmSupplierFilter();
            if (this.Filter != null)
            {
                f.Current = this.Filter;
            }
            else
            {
                f.Current = new MySupplierFilter();
                f.Current.Left = false;
            }
            if (f.ShowDialog() == DialogResult.OK)
            {
                this.Filter = f.Current;
                RefreshData(f.Current);
            }
        }

        private void tsb_Refresh_Click(object sender, EventArgs e)
        {
            this.RefreshData();
        }

        /// <summary>
        /// F5 anywhere on the form reloads with the stored Filter.
        /// </summary>
        private void frmSupplierList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                this.RefreshData();
            }
        }

        private void tsb_NewSupplier_Click(object sender, EventArgs e)
        {
            frmSupplierAdd f = new frmSupplierAdd();
            if (f.ShowDialog() == DialogResult.OK)
            {
                this.RefreshData();
            }
        }

        private void tsb_Close_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void tsb_SearchNo_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtSearch.Text))
            {
                MessageBox.Show("请填写查询条件");
                return;
            }

            // A one-off filter by supplier number. It is not stored in Filter, so a later F5 goes
            // back to the stored conditions.
            var filter = new MySupplierFilter();
            filter.No = this.txtSearch.Text.Trim();
            this.RefreshData(filter,true);
        }

        private void tsb_SearchCate_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtSearch.Text))
            {
                MessageBox.Show("请填写查询条件");
                return;
            }

            // The same as the number search but matches on supplier name.
            var filter = new MySupplierFilter();
            filter.Name = this.txtSearch.Text.Trim();
            this.RefreshData(filter,true);
        }

        /// <summary>
        /// Passing no filter means "use the stored Filter". When that is also null, a null body is
        /// posted.
        /// </summary>
        void RefreshData(MySupplierFilter filter = null, bool left = false)
        {
            if (filter == null)
            {
                filter = this.Filter;
            }
            if (filter != null)
            {
                // The filter's State is always set to Normal before sending. When the stored
                // Filter is used, this changes that stored object too.
                filter.State = EntityState.Normal;
            }
            string res = AgentProvider.Instance.PostJson("SupplierAction","RetrieveCollection",filter != null ? PublicLib.ToJson(filter) : null);
            R<MySupplier[]> r = PublicLib.FromJson<MySupplier[]>(res);
            if (!r.Success)
            {
                MessageBox.Show(r.Error + "\r\n" + r.Description);
                return;
            }
            // The grid is rebuilt only after a successful reply, so a failed request leaves the
            // old rows on screen.
            this.dgvSuppliers.Rows.Clear();
            foreach (var c in r.Value)
            {
                var index = this.dgvSuppliers.Rows.Add();
                var row = this.dgvSuppliers.Rows[index];
                row.Cells[0].Value = c.Id;
                row.Cells[1].Value = c.No;
                row.Cells[2].Value = c.Name;
                row.Cells[3].Value = c.Remark;
                // The layout is column 0 for Id and column 4 for the whole supplier. The history,
                // double-click and choose handlers read those two columns.
                row.Cells[4].Value = c;
            }
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                e.Handled = true;
                this.RefreshData();
            }
        }

        private void txtSearch_Click(object sender, EventArgs e)
        {
            this.txtSearch.SelectAll();
        }

        private void tsb_History_Click(object sender, EventArgs e)
        {
            if (this.dgvSuppliers.CurrentRow != null)
            {
                // Column 0 holds the Id, and the history window is opened with a MySupplier
                // holding only that Id.
                ulong id = (ulong)this.dgvSuppliers.CurrentRow.Cells[0].Value;
                MySupplier filter = new MySupplier();
                filter.Id = id;
                frmRecordList f = new frmRecordList(typeof(MySupplier).Name, filter);
                f.Show();
            }
        }

        private void dgvSuppliers_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index is the header row, which must not open the editor.
            if (e.RowIndex >= 0)
            {
                if (this.dgvSuppliers.CurrentRow != null)
                {
                    MySupplier item = this.dgvSuppliers.CurrentRow.Cells[4].Value as MySupplier;
                    UpdateSupplier(item);
                }
            }
        }

        private void UpdateSupplier(MySupplier item)
        {
            if (item != null)
            {
                frmSupplierAdd f = new frmSupplierAdd();
                f.Original = item;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    this.RefreshData();
                }
            }
        }

        /// <summary>
        /// Sets OK and closes the form first, then raises Selected with the supplier.
        /// </summary>
        private void OnSelect(MySupplier c)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();

            this.Selected?.Invoke(c);
        }

        private void tsb_Choose_Click(object sender, EventArgs e)
        {
            // Reads the supplier object from column 4 of the selected row. A null result means no
            // row is selected.
            var item = this.dgvSuppliers.GetSelectedItem<MySupplier>(4);
            if (item != null)
            {
                OnSelect(item);
            }
            else
            {
                MessageBox.Show("请选择一行再进行操作");
            }
        }
    }
}
