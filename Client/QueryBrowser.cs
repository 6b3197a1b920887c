/*
 * A generic lookup dialog. When the form loads, the grid is filled from the default store with
 * only the records QuerySet matches. Choosing a row hands its record to SelectCallBack and closes
 * the dialog with OK. The subclasses fix the record type.
 */
using System;
using System.Windows.Forms;
using DataAgent;
using Entity;

namespace Client
{
    /// <summary>
    /// A lookup list of the records of one kind that match QuerySet; the one chosen (double click
    /// or OK) is handed to SelectCallBack.
    /// </summary>
    public class QueryBrowser<T> : Form where T : class
    {
        public readonly DataGridView dgvList = new DataGridView
        {
            Dock = DockStyle.Fill, Name = "dgvList", ReadOnly = true, AllowUserToAddRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false
        };
        public readonly Button btnOK = new Button { Dock = DockStyle.Bottom, Name = "btnOK", Text = "确定" };

        /// <summary>
        /// new hides Form.ParentForm. This property only stores whatever the caller sets.
        /// </summary>
        public new Form ParentForm { get; set; }

        public QuerySet QuerySet { get; set; } = new QuerySet();

        public event Action<T> SelectCallBack;

        public QueryBrowser()
        {
            Text = "查找";
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(dgvList);
            Controls.Add(btnOK);
            // Reading the records at Load rather than in the constructor lets the caller set
            // QuerySet after creating the dialog.
            Load += (s, e) => dgvList.DataSource = new Store().List<T>(item => QuerySet.Match(item));
            dgvList.CellDoubleClick += (s, e) => Choose();
            btnOK.Click += (s, e) => Choose();
        }

        private void Choose()
        {
            // Nothing happens when no row is current or its bound item is not a T.
            var item = dgvList.CurrentRow?.DataBoundItem as T;
            if (item == null)
                return;
            SelectCallBack?.Invoke(item);
            DialogResult = DialogResult.OK;
        }
    }

    public class QueryUserBrowser : QueryBrowser<MyUser> { }

    public class QueryCustomerBrowser : QueryBrowser<MyCustomer> { }

    public class QueryPayTypeBrowser : QueryBrowser<MyPayType> { }

    public class QueryProcessBrowser : QueryBrowser<MyProcess> { }
}
