/*
 * Browses customers in a paged grid and edits the shared MyDataManager.Instance.CustomerList.
 * Search builds a filter, stores it on the manager and loads page 1. New and edit open
 * frmCustomerAdd and merge the saved customer into the cache. Delete asks for confirmation, calls
 * the customer data agent on a background thread, removes the item from the cache there and posts
 * the row removal back to the UI thread. Ctrl+C copies the selected cells.
 */
using System.Windows.Forms;
using Entity;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Common;
using System;

namespace Client
{
    public partial class frmCustomerList : Form
    { 
        /// <summary>
        /// 过滤
        /// </summary>
        public MyCustomerFilter Filter { get; set; }

        /// <summary>
        /// Signature of Selected, which carries a MyCustomer.
        /// </summary>
        public delegate void SelectedHandle(Entity.MyCustomer item);
        public event SelectedHandle Selected;

        public string Keyword { get; set; }

        private System.ComponentModel.IContainer components = null;
        private ImageList imageList1;
        private ToolStrip toolStrip1;
        private ToolStripButton btnSearch;
        private ToolStripButton btnNew;
        private ToolStripButton btnEdit;
        private ToolStripButton btnDel;
        private SplitContainer splitContainer1;
        private TreeView treeView1;
        private global::Common.WinFormPager winFormPager1;
        private global::Common.DataGridViewSummary dataGridView1;
        private DataGridViewTextBoxColumn colCode;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colShortName;
        private DataGridViewTextBoxColumn colContact;
        private DataGridViewTextBoxColumn colPhone;
        private DataGridViewTextBoxColumn colMobile;
        private DataGridViewTextBoxColumn colAddress;
        private DataGridViewTextBoxColumn colArea;
        private DataGridViewTextBoxColumn colNote;

        public frmCustomerList(string keyword = null)
        {
            InitializeComponent();
            this.Keyword = keyword;

            this.btnSearch.Click += (a, b) =>
            {
                // A null filter ends the search; otherwise the filter is kept on the manager and
                // the first page is loaded.
                var _filter = GetFilter();
                if (_filter == null) return;
                MyDataManager.Instance.searchCustomerFilter = _filter;
                Search(_filter, false, 1);
            };

            this.btnNew.Click += delegate
            {
                var _frm = new Client.frmCustomerAdd();
                // On save the customer is merged into the shared cache, DisposeSuccess runs, and
                // the add form is disposed.
                _frm.Saved += data =>
                {
                    MyDataManager.Instance.AddOrUpdateList<MyCustomer>(MyDataManager.Instance.CustomerList, data);
                    DisposeSuccess();
                    _frm.Dispose();
                };
                _frm.Show();
            };

            this.btnEdit.Click += delegate
            {
                var rows = dataGridView1.SelectedRows;
                if (rows.Count <= 0)
                {
                    return;
                }
                var row = rows[0];
                var data = row.Tag as MyCustomer;
                if (data == null) return;
                // Opens the editor on the object held in the selected row's Tag.
                var _frm = new Client.frmCustomerAdd { Data = data };
                _frm.Saved += _data =>
                {
                    MyDataManager.Instance.AddOrUpdateList<MyCustomer>(MyDataManager.Instance.CustomerList, _data);
                    DisposeSuccess();
                    _frm.Dispose();
                };
                _frm.Show();
            };

            this.btnDel.Click += delegate
            {
                var rows = dataGridView1.SelectedRows;
                if (rows.Count <= 0)
                {
                    return;
                }
                var row = rows[0];
                var data = row.Tag as Entity.MyCustomer;
                if (data == null) return;
                var result = MessageUtil.ShowYesNoAndTips(String.Format("您确定要删除该客户信息吗?"));
                // Anything other than Yes, including closing the dialog, cancels the delete.
                if (result != System.Windows.Forms.DialogResult.Yes) return;
                var _ui = System.Threading.SynchronizationContext.Current;
                var _thread = new Thread(x =>
                {
                    try
                    {
                        // The service delete and the cache removal both run on the worker; only
                        // the grid change, DbChange and the message box are posted to the UI thread.
                        DataUtil.getDataOK(new DataAgent.Customer().DeleteData(new List<MyCustomer>() { data }));
                        MyDataManager.Instance.CustomerList.Remove(data);
                        _ui.Post(_state =>
                        {
                            this.DeleteCustomer(data);
                            this.DbChange();
                            MessageUtil.ShowTips("已删除");
                        }, null);
                    }
                    catch (Exception ex)
                    {
                        // Failures from the delete or the cache removal are shown as an error, and
                        // the row stays.
                        _ui.Post(_state =>
                        {
                            MessageUtil.ShowError(ex.Message);
                        }, null);
                    }
                });
                _thread.IsBackground = true;
                _thread.Start();
            };

            btnSearch.Select();

            // Ctrl+C puts the selected cells on the clipboard; GetClipboardContent returns null
            // when nothing is selected, and that case is skipped.
            dataGridView1.KeyDown += delegate (Object sender, KeyEventArgs e)
            {
                if (e.Control && e.KeyCode == Keys.C)
                {
                    var _content = dataGridView1.GetClipboardContent();
                    if (_content != null) Clipboard.SetDataObject(_content);
                }
            };
        }

        /// <summary>
        /// The conditions of a search: the given Filter, or the Keyword.
        /// </summary>
        private MyCustomerFilter GetFilter()
        {
            return this.Filter ?? new MyCustomerFilter { Keyword = this.Keyword };
        }

        /// <summary>
        /// Shows one page of the customers matching the filter; refresh reads them again from the
        /// database first.
        /// </summary>
        private void Search(MyCustomerFilter filter, bool refresh, int pageIndex)
        {
            if (refresh) MyDataManager.Instance.Clear();
            var key = filter.Keyword ?? "";
            var list = MyDataManager.Instance.CustomerList.Where(c => key.Length == 0 ||
                new[] { c.Number, c.Name, c.Phone, c.Address }.Any(v => v != null && v.Contains(key))).ToList();
            var pageSize = winFormPager1.PageSize;
            dataGridView1.Rows.Clear();
            foreach (var c in list.Skip((pageIndex - 1) * pageSize).Take(pageSize))
            {
                var i = dataGridView1.Rows.Add(c.Number, c.Name, null, null, c.Phone, null, c.Address, null, c.Remark);
                dataGridView1.Rows[i].Tag = c;
            }
            winFormPager1.Bind(pageIndex, list.Count, pageSize, (a, b) => Search(filter, false, a));
        }

        /// <summary>
        /// After a save: the page shown is searched again with the last conditions.
        /// </summary>
        private void DisposeSuccess()
        {
            Search(MyDataManager.Instance.searchCustomerFilter ?? GetFilter(), false, winFormPager1.PageIndex);
        }

        private void DeleteCustomer(MyCustomer data)
        {
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.Tag == data)
                {
                    dataGridView1.Rows.Remove(row);
                    break;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.imageList1 = new ImageList(this.components);
            this.toolStrip1 = new ToolStrip();
            this.btnSearch = new ToolStripButton();
            this.btnNew = new ToolStripButton();
            this.btnEdit = new ToolStripButton();
            this.btnDel = new ToolStripButton();
            this.splitContainer1 = new SplitContainer();
            this.treeView1 = new TreeView();
            this.winFormPager1 = new global::Common.WinFormPager();
            this.dataGridView1 = new global::Common.DataGridViewSummary();
            this.colCode = new DataGridViewTextBoxColumn();
            this.colName = new DataGridViewTextBoxColumn();
            this.colShortName = new DataGridViewTextBoxColumn();
            this.colContact = new DataGridViewTextBoxColumn();
            this.colPhone = new DataGridViewTextBoxColumn();
            this.colMobile = new DataGridViewTextBoxColumn();
            this.colAddress = new DataGridViewTextBoxColumn();
            this.colArea = new DataGridViewTextBoxColumn();
            this.colNote = new DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();

            this.imageList1.ColorDepth = ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);

            this.toolStrip1.ImageList = this.imageList1;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.btnSearch,
                this.btnNew,
                this.btnEdit,
                this.btnDel});
            this.toolStrip1.Name = "toolStrip1";

            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Text = "查询";
            this.btnNew.Name = "btnNew";
            this.btnNew.Text = "新增";
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Text = "编辑";
            this.btnDel.Name = "btnDel";
            this.btnDel.Text = "删除";

            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.treeView1);
            this.splitContainer1.Panel2.Controls.Add(this.dataGridView1);
            this.splitContainer1.Panel2.Controls.Add(this.winFormPager1);
            this.splitContainer1.Size = new System.Drawing.Size(900, 475);
            this.splitContainer1.SplitterDistance = 200;

            this.treeView1.Dock = DockStyle.Fill;
            this.treeView1.HideSelection = false;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Name = "treeView1";

            this.winFormPager1.Dock = DockStyle.Bottom;
            this.winFormPager1.Name = "winFormPager1";

            this.colCode.HeaderText = "编号";
            this.colCode.Name = "colCode";
            this.colName.HeaderText = "名称";
            this.colName.Name = "colName";
            this.colShortName.HeaderText = "简称";
            this.colShortName.Name = "colShortName";
            this.colContact.HeaderText = "联系人";
            this.colContact.Name = "colContact";
            this.colPhone.HeaderText = "电话";
            this.colPhone.Name = "colPhone";
            this.colMobile.HeaderText = "手机";
            this.colMobile.Name = "colMobile";
            this.colAddress.HeaderText = "地址";
            this.colAddress.Name = "colAddress";
            this.colArea.HeaderText = "区域";
            this.colArea.Name = "colArea";
            this.colNote.HeaderText = "备注";
            this.colNote.Name = "colNote";

            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.colCode,
                this.colName,
                this.colShortName,
                this.colContact,
                this.colPhone,
                this.colMobile,
                this.colAddress,
                this.colArea,
                this.colNote});
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmCustomerList";
            this.Text = "客户列表";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
