/*
 * Lists the warehouses cached in MyDataManager.Instance.Warehouse in a read-only grid, and each
 * row's Tag holds its MyWarehouse so the toolbar handlers can read the selected entity back.
 * Choosing a row raises Selected for the caller and closes the form. Editing opens frmWarehouseAdd
 * and, when it saves, patches or appends the matching row. Deleting asks for confirmation, calls
 * the warehouse data agent on a background thread and posts the outcome back to the UI thread
 * before the row is removed. Rows are matched by Id for both update and delete.
 */
using System.Windows.Forms;
using Common;
using Entity;
using System.Threading;
using System;
using System.Collections.Generic;

namespace Client
{
    public class frmWarehouseList : Form
    {
        /// <summary>
        /// Signature of Selected; the handler receives the MyWarehouse taken from the chosen row's
        /// Tag.
        /// </summary>
        public delegate void SelectedHandle(Entity.MyWarehouse item);
        public event SelectedHandle Selected;

        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private DataGridView dgvMain;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colIsEmptyPallet;
        private DataGridViewTextBoxColumn colIsEnabled;

        /// <summary>
        /// Opened to manage the warehouses rather than to pick one.
        /// </summary>
        public bool IsManager { get; set; }

        /// <summary>
        /// Conditions of the caller. A warehouse here carries no owner, so every warehouse meets
        /// the Owners condition and the list shows them all.
        /// </summary>
        public MyWarehouseFilter Filter { get; set; }

        /// <summary>
        /// Read-only: only choosing is offered, editing and deleting are hidden.
        /// </summary>
        public bool ReadOnly
        {
            get { return !toolStripButton2.Available; }
            set { toolStripButton2.Available = toolStripButton3.Available = !value; }
        }

        /// <summary>
        /// isManager and readOnly set IsManager and ReadOnly; canSelect shows the choose button.
        /// </summary>
        public frmWarehouseList(bool isManager, bool canSelect, bool readOnly) : this()
        {
            IsManager = isManager;
            toolStripButton1.Available = canSelect;
            ReadOnly = readOnly;
        }

        public frmWarehouseList()
        {
            InitializeComponent();

            // Fills the grid once, when the form first appears.
            this.Shown += delegate
            {
                Search();
            };
        }

        private void Search()
        {
            // Clearing first lets Search rebuild the grid from scratch; a null or empty cache
            // leaves the grid empty.
            dgvMain.Rows.Clear();
            var items = MyDataManager.Instance.Warehouse;
            if (items != null && items.Count > 0)
            {
                items.ForEach(data =>
                {
                    // Column order is name, empty-pallet flag, status; a flag value of 1 shows 是
                    // or 启用, and any other value, e.g. 0 or 2, shows 否 or 未启用.
                    dgvMain.Rows.Add(
                        data.Name,
                        data.IsEmptyPallet == 1 ? "是" : "否",
                        data.IsEnabled == 1 ? "启用" : "未启用"
                    );
                    // The new row is always the last one, so its Tag is set through Count - 1; the
                    // select, edit and delete handlers read the entity back from this Tag.
                    dgvMain.Rows[dgvMain.Rows.Count - 1].Tag = data;
                });
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (dgvMain.SelectedRows.Count <= 0) return;
            var _data = dgvMain.SelectedRows[0].Tag as Entity.MyWarehouse;
            if (_data == null) return;
            // Without a subscriber nothing happens and the form stays open; with one, the handler
            // runs before Close.
            if (Selected != null)
            {
                Selected(_data);
                this.Close();
            }
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            if (dgvMain.SelectedRows.Count <= 0) return;
            var _data = dgvMain.SelectedRows[0].Tag as Entity.MyWarehouse;
            if (_data == null) return;
            frmWarehouseAdd _frm = new frmWarehouseAdd(_data);
            // Saved hands back the edited warehouse, which overwrites the row with the same
            // Id or is appended if none matches.
            _frm.Saved += v =>
            {
                AddOrUpdateWarehouse(v);
            };
            _frm.Show();
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            if (dgvMain.SelectedRows.Count <= 0) return;
            var _data = dgvMain.SelectedRows[0].Tag as Entity.MyWarehouse;
            if (_data == null) return;
            if (MessageUtil.ShowYesNoAndTips("您确认要删除 [" + _data.Name + "] 吗?") == System.Windows.Forms.DialogResult.No) return;
            // Captured on the UI thread so the worker can post grid and message-box work back to
            // it, since controls must not be touched from the worker.
            var _ui = System.Threading.SynchronizationContext.Current;
            // The delete call runs off the UI thread; IsBackground lets the process exit without
            // waiting for it.
            Thread _thread = new Thread(x =>
            {
                var _result = new DataUtil.ReturnDataSourceList<MyWarehouse>();
                try
                {
                    _result = DataUtil.getDataOK(new DataAgent.Warehouse().DeleteData(new List<MyWarehouse>() { _data }));
                    _ui.Post(_state => { this.DbChange(); }, null);
                }
                catch (Exception _ex)
                {
                    // On failure the error is shown, and the return skips the success step below.
                    _ui.Post(_state => MessageUtil.ShowError(_ex.Message), null);
                    return;
                }
                // Posted only when no exception occurred: shows the success tip and removes the
                // row by Id.
                _ui.Post(_state =>
                {
                    MessageUtil.ShowTips("成功");
                    DeleteData(_data);
                }, null);
            });
            _thread.IsBackground = true;
            _thread.Start();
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
            this.label1 = new Label();
            this.toolStrip1 = new ToolStrip();
            this.toolStripButton1 = new ToolStripButton();
            this.toolStripButton2 = new ToolStripButton();
            this.toolStripButton3 = new ToolStripButton();
            this.dgvMain = new DataGridView();
            this.colName = new DataGridViewTextBoxColumn();
            this.colIsEmptyPallet = new DataGridViewTextBoxColumn();
            this.colIsEnabled = new DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();

            this.label1.Dock = DockStyle.Bottom;
            this.label1.Height = 20;
            this.label1.Name = "label1";

            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.toolStripButton1,
                this.toolStripButton2,
                this.toolStripButton3});
            this.toolStrip1.Name = "toolStrip1";

            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Text = "选择";
            this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click);

            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Text = "编辑";
            this.toolStripButton2.Click += new EventHandler(this.toolStripButton2_Click);

            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Text = "删除";
            this.toolStripButton3.Click += new EventHandler(this.toolStripButton3_Click);

            this.colName.HeaderText = "名称";
            this.colName.Name = "colName";
            this.colIsEmptyPallet.HeaderText = "空托盘";
            this.colIsEmptyPallet.Name = "colIsEmptyPallet";
            this.colIsEnabled.HeaderText = "状态";
            this.colIsEnabled.Name = "colIsEnabled";

            this.dgvMain.AllowUserToAddRows = false;
            this.dgvMain.AllowUserToDeleteRows = false;
            this.dgvMain.Columns.AddRange(new DataGridViewColumn[] {
                this.colName,
                this.colIsEmptyPallet,
                this.colIsEnabled});
            this.dgvMain.Dock = DockStyle.Fill;
            this.dgvMain.MultiSelect = false;
            this.dgvMain.Name = "dgvMain";
            this.dgvMain.ReadOnly = true;
            this.dgvMain.RowHeadersVisible = false;
            this.dgvMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.dgvMain);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.label1);
            this.Name = "frmWarehouseList";
            this.Text = "仓库列表";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void DeleteData(MyWarehouse data)
        {
            // Removes only the first row whose Tag has the same Id, then stops; rows without a
            // MyWarehouse are passed over.
            if (dgvMain.Rows.Count <= 0) return;
            var _index = 0;
            while (_index < dgvMain.Rows.Count)
            {
                var _data = dgvMain.Rows[_index].Tag as MyWarehouse;
                if (_data == null) { _index++; continue; }
                if (_data.Id == data.Id)
                {
                    dgvMain.Rows.RemoveAt(_index);
                    break;
                }
                _index++;
            }
        }

        private void AddOrUpdateWarehouse(MyWarehouse data)
        {
            // Walks the rows looking for one with the same Id; if found, its three cells
            // and Tag are overwritten, otherwise a new row is appended with the same formatting
            // Search uses.
            var _isUpdate = false;
            var _index = 0;
            while (_index < dgvMain.Rows.Count)
            {
                var _data = dgvMain.Rows[_index].Tag as MyWarehouse;
                if (_data == null) { _index++; continue; }
                if (_data.Id == data.Id)
                {
                    _isUpdate = true;
                    dgvMain.Rows[_index].Cells[0].Value = data.Name;
                    dgvMain.Rows[_index].Cells[1].Value = data.IsEmptyPallet == 1 ? "是" : "否";
                    dgvMain.Rows[_index].Cells[2].Value = data.IsEnabled == 1 ? "启用" : "未启用";
                    dgvMain.Rows[_index].Tag = data;
                    break;
                }
                _index++;
            }
            if (!_isUpdate)
            {
                dgvMain.Rows.Add(
                    data.Name,
                    data.IsEmptyPallet == 1 ? "是" : "否",
                    data.IsEnabled == 1 ? "启用" : "未启用"
                );
                dgvMain.Rows[dgvMain.Rows.Count - 1].Tag = data;
            }
        }
    }

}
