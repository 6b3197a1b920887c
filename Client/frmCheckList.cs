/*
 * Lists stocktake records (MyCheck) in a grid with a pager at 100 rows per page. BindData is the
 * single refresh path. The new, filter, view, edit, void, refresh and pager actions all end by
 * calling it with a filter, an ID to reselect and a page index. It shows a loading control,
 * queries in the background through AsyncOp, then on the UI thread fills the grid, restores the
 * horizontal scroll column, reselects the requested row and rebinds the pager. Every later action
 * reuses the Filter property, so each rebind keeps the last filter used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using DataAgent;
using Entity;
using log4net;

namespace Client
{
    public class frmCheckList : Form
    {
        private static ILog Logger = LogManager.GetLogger(typeof(frmCheckList));

        /// <summary>
        /// Signature for the Selected event, which carries a record ID.
        /// </summary>
        public delegate void SelectedHandle(ulong id);

        private IContainer components;

        private ToolStrip toolStrip1;

        private ToolStripButton tbNew;

        private ToolStripButton tbFilter;

        private ToolStripButton tbPrintForm;

        private WinFormPager winFormPager;

        private DataGridViewSummary dgvList;

        private ImageList imageList1;

        private DataGridViewTextBoxColumn colAmount;

        private DataGridViewTextBoxColumn colId;

        private DataGridViewTextBoxColumn colOrderNo;

        private DataGridViewTextBoxColumn colAudited;

        private DataGridViewTextBoxColumn colCancelled;

        private DataGridViewTextBoxColumn colRefNo;

        private DataGridViewTextBoxColumn colWarehouse;

        private DataGridViewTextBoxColumn colModifier;

        private DataGridViewTextBoxColumn colRemark;

        private ToolStripButton tbRefresh;

        private ToolStripButton tbSelect;

        private ToolStripButton tbUpdate;

        private ToolStripButton tbDelete;

        private ToolStripButton tbPlanSelect;

        public event SelectedHandle Selected;

        /// <summary>
        /// The last filter passed to BindData. It is null until BindData runs or a caller sets it,
        /// and later actions rebind with it.
        /// </summary>
        public MyCheckFilter Filter
        {
            get;
            set;
        }

        public frmCheckList()
        {
            this.InitializeComponent();
        }

        private void tbCheckNew_Click(object sender, EventArgs e)
        {
            using (frmCheckAdd dialog = new frmCheckAdd())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // After adding a record, the list keeps the previously selected row (ID 0 when
                    // none), rather than selecting the new record.
                    MyCheck selected = this.dgvList.SelectedItem as MyCheck;
                    ulong selectId = (selected == null) ? 0uL : selected.Id;
                    this.BindData(this.Filter, selectId, 1);
                }
            }
        }

        private void tbFilter_Click(object sender, EventArgs e)
        {
            using (frmMyCheckFilter dialog = new frmMyCheckFilter())
            {
                // The filter dialog starts from the current filter; on OK the list rebinds from
                // page 1 with nothing reselected.
                dialog.Filter = this.Filter;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    this.BindData(dialog.Filter, 0uL, 1);
                }
            }
        }

        public void BindData(MyCheckFilter filter, ulong selectId = 0uL, int pageIndex = 1)
        {
            // The loading control is added through Invoke and removed in AsyncOp's completion
            // callback, so it disappears whether or not the query returns rows.
            ucLoading loading = new ucLoading("正在加载数据...", false);
            this.ClearShow();
            this.Invoke(delegate
            {
                this.Controls.Add(loading);
            });
            this.Filter = filter;
            try
            {
                AsyncOp.Execute(delegate
                {
                    int count = 0;
                    // count is filled by reference with the total; the page pageIndex of 100 rows is
                    // returned, 100 matching the page size given to the pager below.
                    List<MyCheck> list = Client.Instance.localDataAgent.检索盘点列表(filter, ref count, pageIndex, 100);
                    int currentIdx = -1;
                    // The search for selectId runs only when records exist. FindIndex returns -1
                    // when no row has that ID, which is always the case for selectId 0 unless a
                    // record's ID is 0.
                    if (count > 0)
                    {
                        currentIdx = list.FindIndex((MyCheck m) => m.Id == selectId);
                    }
                    this.Invoke(delegate
                    {
                        // The scrolling column is read before AddRange and put back if reloading
                        // moved it further right. For example, if it was 3 before and 5 after, it
                        // returns to 3, so the user keeps the horizontal position.
                        int columnIndex = this.dgvList.ScrollingColumn?.Index ?? -1;
                        this.dgvList.AddRange(list);
                        if (columnIndex != -1)
                        {
                            if (columnIndex < (this.dgvList.ScrollingColumn?.Index ?? -1))
                            {
                                this.dgvList.ScrollingColumn = this.dgvList.Columns[columnIndex];
                            }
                        }
                        if (currentIdx != -1)
                        {
                            // This selects the grid row at the same index the record had in the
                            // returned list.
                            this.dgvList.Rows[currentIdx].Selected = true;
                        }
                        this.dgvList.Count = count;
                        // The pager callback rebinds the page chosen (a), reselecting selectId when
                        // it is positive and otherwise the row selected at that moment.
                        this.winFormPager.Bind(pageIndex, count, 100, delegate(int a, int b)
                        {
                            MyCheck selected = this.dgvList.SelectedItem as MyCheck;
                            this.BindData(filter, (selectId > 0) ? selectId : ((selected == null) ? 0uL : selected.Id), a);
                        });
                        this.dgvList.Focus();
                    });
                }, delegate
                {
                    this.Invoke(delegate
                    {
                        this.Controls.Remove(loading);
                    });
                });
            }
            catch (Exception ex)
            {
                this.Invoke(delegate
                {
                    frmCheckList.Logger.Info("提交数据失败", ex);
                    Msg.ShowInformation("数据加载失败，\r\n 失败原因：" + ex.Message);
                });
            }
        }

        /// <summary>
        /// Empties the list before it is loaded again.
        /// </summary>
        private void ClearShow()
        {
            this.dgvList.ClearData();
        }

        private void tbPlanSelect_Click(object sender, EventArgs e)
        {
            using (frmMyCheckSelect dialog = new frmMyCheckSelect())
            {
                dialog.ShowDialog();
            }
        }

        private void tbSelect_Click(object sender, EventArgs e)
        {
            MyCheck selectedItem = this.dgvList.SelectedItem as MyCheck;
            if (selectedItem == null)
            {
                return;
            }
            // The view dialog is opened by order number, and on OK the list rebinds with the same
            // record reselected.
            using (frmCheckShow dialog = new frmCheckShow(selectedItem.OrderNo))
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    this.BindData(this.Filter, selectedItem.Id, 1);
                }
            }
        }

        private void tbUpdate_Click(object sender, EventArgs e)
        {
            MyCheck selectedItem = this.dgvList.SelectedItem as MyCheck;
            if (selectedItem == null)
            {
                return;
            }
            // The edit dialog is opened by order number and, like the view path, reselects the
            // edited record after OK.
            using (frmMyCheckEdit dialog = new frmMyCheckEdit(selectedItem.OrderNo))
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    this.BindData(this.Filter, selectedItem.Id, 1);
                }
            }
        }

        private void tbDelete_Click(object sender, EventArgs e)
        {
            MyCheck selectedItem = this.dgvList.SelectedItem as MyCheck;
            if (selectedItem == null)
            {
                return;
            }
            // The record is voided only if the user confirms; the prompt shows the order number.
            if (Msg.AskQuestion(string.Format("确实要删除引用单位为【{0}】的单据吗？", selectedItem.OrderNo)))
            {
                TaskLoading.Handle("正在作废单据...", delegate
                {
                    AsyncOp.Execute(delegate
                    {
                        Client.Instance.localDataAgent.作废指定盘点单据(selectedItem.Id, true);
                    }, delegate
                    {
                        // After a successful void the list rebinds from page 1 with no selection.
                        Msg.ShowInformation("单据作废成功！");
                        this.BindData(this.Filter, 0uL, 1);
                    });
                });
            }
        }

        private void tbRefresh_Click(object sender, EventArgs e)
        {
            // Refresh keeps the pager's current index instead of going back to page 1.
            this.BindData(this.Filter, 0uL, this.winFormPager.Index);
        }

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
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            this.toolStrip1 = new ToolStrip();
            this.tbNew = new ToolStripButton();
            this.tbFilter = new ToolStripButton();
            this.tbPrintForm = new ToolStripButton();
            this.tbRefresh = new ToolStripButton();
            this.tbSelect = new ToolStripButton();
            this.tbUpdate = new ToolStripButton();
            this.tbDelete = new ToolStripButton();
            this.tbPlanSelect = new ToolStripButton();
            this.imageList1 = new ImageList(this.components);
            this.dgvList = new DataGridViewSummary();
            this.colAmount = new DataGridViewTextBoxColumn();
            this.colId = new DataGridViewTextBoxColumn();
            this.colOrderNo = new DataGridViewTextBoxColumn();
            this.colAudited = new DataGridViewTextBoxColumn();
            this.colCancelled = new DataGridViewTextBoxColumn();
            this.colRefNo = new DataGridViewTextBoxColumn();
            this.colWarehouse = new DataGridViewTextBoxColumn();
            this.colModifier = new DataGridViewTextBoxColumn();
            this.winFormPager = new WinFormPager();
            this.colRemark = new DataGridViewTextBoxColumn();
            base.SuspendLayout();
            this.toolStrip1.Dock = DockStyle.None;
            this.toolStrip1.GripMargin = new Padding(0);
            this.toolStrip1.Items.AddRange(new ToolStripItem[]
            {
                this.tbNew,
                this.tbFilter,
                this.tbPrintForm,
                this.tbRefresh,
                this.tbSelect,
                this.tbUpdate,
                this.tbDelete,
                this.tbPlanSelect
            });
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(520, 25);
            this.toolStrip1.TabIndex = 0;
            this.tbNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tbNew.Image = Res.添加;
            this.tbNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbNew.Name = "tbNew";
            this.tbNew.Size = new System.Drawing.Size(28, 22);
            this.tbNew.Text = "新增";
            this.tbNew.ToolTipText = "户开新增盘点单据";
            this.tbNew.Click += new EventHandler(this.tbCheckNew_Click);
            this.tbFilter.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tbFilter.Image = Res.Filter;
            this.tbFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbFilter.Name = "tbFilter";
            this.tbFilter.Size = new System.Drawing.Size(28, 22);
            this.tbFilter.Text = "帅选";
            this.tbFilter.Click += new EventHandler(this.tbFilter_Click);
            this.tbPrintForm.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tbPrintForm.Image = Res.Table;
            this.tbPrintForm.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbPrintForm.Name = "tbPrintForm";
            this.tbPrintForm.Size = new System.Drawing.Size(28, 22);
            this.tbPrintForm.Text = "报表";
            this.tbRefresh.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tbRefresh.Image = Res.Refresh;
            this.tbRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbRefresh.Name = "tbRefresh";
            this.tbRefresh.Size = new System.Drawing.Size(23, 22);
            this.tbRefresh.Text = "刷新";
            this.tbRefresh.ToolTipText = "刷新";
            this.tbRefresh.Click += new EventHandler(this.tbRefresh_Click);
            this.tbSelect.Name = "tbSelect";
            this.tbSelect.Text = "查看";
            this.tbSelect.Click += new EventHandler(this.tbSelect_Click);
            this.tbUpdate.Name = "tbUpdate";
            this.tbUpdate.Text = "修改";
            this.tbUpdate.Click += new EventHandler(this.tbUpdate_Click);
            this.tbDelete.Name = "tbDelete";
            this.tbDelete.Text = "作废";
            this.tbDelete.Click += new EventHandler(this.tbDelete_Click);
            this.tbPlanSelect.Name = "tbPlanSelect";
            this.tbPlanSelect.Text = "盘点计划";
            this.tbPlanSelect.Click += new EventHandler(this.tbPlanSelect_Click);
            this.imageList1.ColorDepth = ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.AllowUserToResizeRows = false;
            this.dgvList.BackColor = Color.White;
            this.dgvList.BackgroundColor = Color.White;
            this.dgvList.BorderStyle = BorderStyle.None;
            this.dgvList.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.dgvList.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            this.dgvList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvList.Font = new System.Drawing.Font("微软雅黑", 9f);
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle.BackColor = SystemColors.Window;
            dataGridViewCellStyle.Font = new System.Drawing.Font("微软雅黑", 9f);
            dataGridViewCellStyle.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle.Padding = new Padding(5);
            dataGridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle.SelectionForeColor = Color.White;
            dataGridViewCellStyle.WrapMode = DataGridViewTriState.False;
            this.dgvList.DefaultCellStyle = dataGridViewCellStyle;
            this.dgvList.Dock = DockStyle.Fill;
            this.dgvList.EnableHeadersVisualStyles = false;
            this.dgvList.Location = new System.Drawing.Point(0, 0);
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            this.dgvList.RowHeadersVisible = false;
            this.dgvList.RowTemplate.Height = 23;
            this.dgvList.RowTemplate.Resizable = DataGridViewTriState.False;
            this.dgvList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.ShowEditingIcon = false;
            this.dgvList.Size = new System.Drawing.Size(859, 414);
            this.dgvList.SortCustom = null;
            this.dgvList.SortCustomColumnHeader = null;
            this.dgvList.SortCustomOrder = ListSortDirection.Ascending;
            this.dgvList.TabIndex = 1;
            this.dgvList.TotalFormatString = null;
            this.dgvList.TotalFormatStyle = DataGridViewContentAlignment.NotSet;
            this.colAmount.HeaderText = "整单金额";
            this.colAmount.Name = "colAmount";
            this.colAmount.ReadOnly = true;
            this.colId.HeaderText = "编号";
            this.colId.Name = "colId";
            this.colId.ReadOnly = true;
            this.colOrderNo.HeaderText = "单据编号";
            this.colOrderNo.Name = "colOrderNo";
            this.colOrderNo.ReadOnly = true;
            this.colAudited.HeaderText = "审核";
            this.colAudited.Name = "colAudited";
            this.colAudited.ReadOnly = true;
            this.colCancelled.HeaderText = "作废";
            this.colCancelled.Name = "colCancelled";
            this.colCancelled.ReadOnly = true;
            this.colRefNo.HeaderText = "引用单号";
            this.colRefNo.Name = "colRefNo";
            this.colRefNo.ReadOnly = true;
            this.colWarehouse.HeaderText = "盘点仓库";
            this.colWarehouse.Name = "colWarehouse";
            this.colWarehouse.ReadOnly = true;
            this.colModifier.HeaderText = "最后修改人";
            this.colModifier.Name = "colModifier";
            this.colModifier.ReadOnly = true;
            this.winFormPager.BackColor = SystemColors.Window;
            this.winFormPager.Dock = DockStyle.Bottom;
            this.winFormPager.Location = new System.Drawing.Point(0, 414);
            this.winFormPager.Name = "winFormPager";
            this.winFormPager.Size = new System.Drawing.Size(859, 27);
            this.winFormPager.TabIndex = 2;
            this.colRemark.HeaderText = "备注";
            this.colRemark.Name = "colRemark";
            this.colRemark.ReadOnly = true;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new System.Drawing.Size(859, 441);
            base.Controls.Add(this.dgvList);
            base.Controls.Add(this.winFormPager);
            base.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("微软雅黑", 9f);
            base.Name = "frmCheckList";
            this.Text = "盘点单";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
