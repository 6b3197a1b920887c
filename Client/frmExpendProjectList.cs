/*
 * Manages expense categories: a tree on the left groups the cached
 * MyDataManager.Instance.ExpendProjectList under five fixed category roots, and a grid on the
 * right lists the cached entries, with each row's Tag holding its MyExpendProject. Toolbar buttons
 * are wired in the constructor by their caption text. Refresh and delete call the project data
 * agent on background threads and rebuild the shared cache there, then post tree and grid updates
 * back through the captured UI SynchronizationContext. Editing works from the tree selection,
 * while choosing and deleting work from the grid selection.
 */
using System.Windows.Forms;
using Common;
using Entity;
using System.Threading;
using System;
using System.Linq;

namespace Client
{
    public class frmExpendProjectList : Form
    {
        /// <summary>
        /// Signature of Selected, which is raised with the grid row's MyExpendProject when the
        /// choose button is clicked.
        /// </summary>
        public delegate void SelectedHandle(Entity.MyExpendProject item);
        public event SelectedHandle Selected;

        private System.ComponentModel.IContainer components = null;
        private ImageList imageList1;
        private ToolStrip toolStrip1;
        private ToolStripButton btnRefresh;
        private ToolStripButton btnSelect;
        private ToolStripButton btnEdit;
        private ToolStripButton btnDelete;
        private SplitContainer splitContainer1;
        private TreeView treeView1;
        private DataGridView dgvMain;
        private Label label1;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colCode;

        public frmExpendProjectList()
        {
            InitializeComponent();
            this.Load += delegate { this.BindData(Filter(), true); this.InitProjectTree(); };

            // Handlers are attached by matching each ToolStripButton's Text against fixed
            // captions, so changing a caption in InitializeComponent leaves that button with no
            // handler.
            foreach (ToolStripItem _item in this.toolStrip1.Items)
            {
                if (_item is ToolStripButton)
                {
                    ToolStripButton btn = _item as ToolStripButton;
                    switch (btn.Text)
                    {
                        case "刷新":
                            {
                                btn.Click += delegate
                                {
                                    // Captured while still on the UI thread; the worker posts
                                    // every control update through it.
                                    var _ui = System.Threading.SynchronizationContext.Current;
                                    Thread _thread = new Thread(x =>
                                    {
                                        try
                                        {
                                            // Reloads the tree list and replaces the shared
                                            // cache's contents in place on the UI thread, which
                                            // reads it, keeping the same list instance.
                                            var _list = DataUtil.getDataOK(new DataAgent.ExpendProject().GetTreeDataList());
                                            _ui.Send(_state =>
                                            {
                                                MyDataManager.Instance.ExpendProjectList.Clear();
                                                _list.DataSource.ForEach(data =>
                                                {
                                                    MyDataManager.Instance.ExpendProjectList.Add(data);
                                                });
                                            }, null);
                                        }
                                        catch (Exception _ex)
                                        {
                                            // On failure only the error is shown; the return skips
                                            // the rebuild below.
                                            _ui.Post(_state => MessageUtil.ShowError(_ex.Message), null);
                                            return;
                                        }
                                        // Runs on the UI thread: rebuilds the tree, then re-runs
                                        // Search with the first grid row's category if the grid
                                        // has any rows.
                                        _ui.Post(_state =>
                                        {
                                            InitProjectTree();
                                            if (dgvMain.Rows.Count > 0)
                                            {
                                                var _data = dgvMain.Rows[0].Tag as MyExpendProject;
                                                this.Search(_data == null ? null : _data.Cate);
                                            }
                                        }, null);
                                    });
                                    _thread.IsBackground = true;
                                    _thread.Start();
                                };
                                break;
                            }
                        case "选择":
                            {
                                btn.Click += delegate
                                {
                                    if (dgvMain.SelectedRows.Count <= 0) return;
                                    var _data = dgvMain.SelectedRows[0].Tag as MyExpendProject;
                                    if (_data == null) return;
                                    // The form closes whether or not Selected has a subscriber.
                                    if (Selected != null) Selected(_data);
                                    this.Close();
                                };
                                break;
                            }
                        case "编辑":
                            {
                                btn.Click += delegate
                                {
                                    // Category root nodes carry no Tag, so only a child node opens
                                    // the editor.
                                    if (treeView1.SelectedNode == null || treeView1.SelectedNode.Tag == null) return;
                                    var _data = treeView1.SelectedNode.Tag as MyExpendProject;
                                    if (_data == null) return;
                                    frmExpendProjectAdd _frm = new frmExpendProjectAdd { Data = _data };
                                    // The saved item is merged into the shared cache, then the
                                    // tree is rebuilt so its node shows the new name.
                                    _frm.Saved += v =>
                                    {
                                        MyDataManager.Instance.AddOrUpdateList<MyExpendProject>(MyDataManager.Instance.ExpendProjectList, v);
                                        this.InitProjectTree();
                                    };
                                    _frm.Show();
                                };
                                break;
                            }
                        case "删除":
                            {
                                btn.Click += delegate
                                {
                                    if (dgvMain.SelectedRows.Count <= 0) return;
                                    var _data = dgvMain.SelectedRows[0].Tag as MyExpendProject;
                                    if (_data == null) return;
                                    // The confirmation warns that expense records under the item
                                    // are deleted along with it; No cancels.
                                    if (MessageUtil.ShowYesNoAndTips("如项目中存在费用流水，将一同被删除，您确定删除吗?") == DialogResult.No) return;
                                    var _ui = System.Threading.SynchronizationContext.Current;
                                    Thread _thread = new Thread(x =>
                                    {
                                        var _result = new DataUtil.ReturnDataSourceList<MyExpendProject>();
                                        try
                                        {
                                            _result = DataUtil.getDataOK(new DataAgent.ExpendProject().DeleteData(new System.Collections.Generic.List<MyExpendProject>() { _data }));
                                            // For items under 其它, 客户损失 or 品质事故 whose ItemGroup is
                                            // 无, child records are also removed by the item's Name
                                            // after the main delete.
                                            if ((_data.Cate.Equals("其它") == true ||
                                                _data.Cate.Equals("客户损失") == true ||
                                                _data.Cate.Equals("品质事故") == true) &&
                                                _data.ItemGroup.Equals("无") == true
                                                )
                                            {
                                                new DataAgent.ExpendProject().DeleteChildData(_data.Name);
                                            }
                                            // After the deletion the whole cache is reloaded from
                                            // the service instead of dropping one entry, so it
                                            // also reflects any children removed above; the UI
                                            // thread, which reads the cache, refills it.
                                            var _list = DataUtil.getDataOK(new DataAgent.ExpendProject().GetTreeDataList());
                                            _ui.Send(_state =>
                                            {
                                                MyDataManager.Instance.ExpendProjectList.Clear();
                                                _list.DataSource.ForEach(data =>
                                                {
                                                    MyDataManager.Instance.ExpendProjectList.Add(data);
                                                });
                                            }, null);
                                            _ui.Post(_state => { this.DbChange(); }, null);
                                        }
                                        catch (Exception _ex)
                                        {
                                            _ui.Post(_state => MessageUtil.ShowError(_ex.Message), null);
                                            return;
                                        }
                                        // Posted only when the delete and reload succeeded.
                                        _ui.Post(_state =>
                                        {
                                            MessageUtil.ShowTips("成功");
                                            InitProjectTree();
                                            // For the three special categories, the grid is
                                            // searched again from its first row and that row's
                                            // item is selected in the tree. Otherwise the deleted
                                            // item's node is selected and its grid row is removed
                                            // by Name.
                                            if (_data.Cate.Equals("其它") == true ||
                                                _data.Cate.Equals("客户损失") == true ||
                                                _data.Cate.Equals("品质事故") == true)
                                            {
                                                if (dgvMain.Rows.Count > 0)
                                                {
                                                    var item = dgvMain.Rows[0].Tag as MyExpendProject;
                                                    this.Search(item == null ? null : item.Cate);
                                                    this.SetNodeSelected(item);
                                                }
                                            }
                                            else
                                            {
                                                this.SetNodeSelected(_data);
                                                DeleteData(_data);
                                            }
                                        }, null);
                                    });
                                    _thread.IsBackground = true;
                                    _thread.Start();
                                };
                                break;
                            }
                        default:
                            break;
                    }
                }
            }
        }

        private MyExpendProjectFilter Filter()
        {
            return null;
        }

        /// <summary>
        /// Builds five fixed roots in display order and hangs under each one the cached items whose
        /// trimmed Category equals the root's text exactly, so items with any other category do not
        /// appear. Child nodes keep their MyExpendProject in Tag.
        /// </summary>
        private void InitProjectTree()
        {
            treeView1.Nodes.Clear();
            var project = ChartLists.ExpendRoots;
            Array.ForEach(project, x =>
            {
                var _node = new TreeNode(x);
                treeView1.Nodes.Add(_node);
                MyDataManager.Instance.ExpendProjectList
                    .Where(ExpendProject => ExpendProject.Cate.Trim() == x)
                    .ToList()
                    .ForEach(data =>
                    {
                        var _nd = new TreeNode(data.Name);
                        _nd.Tag = data;
                        _node.Nodes.Add(_nd);
                    });
            });
            treeView1.ExpandAll();
        }

        /// <summary>
        /// Lists the projects of the given category (all for null), with refresh set to true, so
        /// each search reloads the cache before listing it.
        /// </summary>
        private void Search(String cate)
        {
            BindData(cate == null ? Filter() : new MyExpendProjectFilter { Cate = cate }, true);
        }

        /// <summary>
        /// With refresh true the cache is always reloaded; with false it is reloaded only when
        /// empty. Every cached item of the filter's category then becomes a row of name and code,
        /// with Tag set to the item.
        /// </summary>
        private void BindData(MyExpendProjectFilter filter, bool refresh = false)
        {
            dgvMain.Rows.Clear();
            if ((refresh == true) || (refresh == false && MyDataManager.Instance.ExpendProjectList.Count <= 0))
            {
                MyDataManager.Instance.InitExpendProjectList();
            }
            MyDataManager.Instance.ExpendProjectList.Where(data => filter == null || (data.Cate ?? "").Trim() == filter.Cate).ToList().ForEach(data =>
            {
                dgvMain.Rows.Add(
                    data.Name,
                    data.Code
                );
                dgvMain.Rows[dgvMain.Rows.Count - 1].Tag = data;
            });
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
            this.btnRefresh = new ToolStripButton();
            this.btnSelect = new ToolStripButton();
            this.btnEdit = new ToolStripButton();
            this.btnDelete = new ToolStripButton();
            this.splitContainer1 = new SplitContainer();
            this.treeView1 = new TreeView();
            this.dgvMain = new DataGridView();
            this.label1 = new Label();
            this.colName = new DataGridViewTextBoxColumn();
            this.colCode = new DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();

            this.imageList1.ColorDepth = ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);

            this.toolStrip1.ImageList = this.imageList1;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.btnRefresh,
                this.btnSelect,
                this.btnEdit,
                this.btnDelete});
            this.toolStrip1.Name = "toolStrip1";

            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Text = "刷新";
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Text = "选择";
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Text = "编辑";
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "删除";

            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.treeView1);
            this.splitContainer1.Panel2.Controls.Add(this.dgvMain);
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            this.splitContainer1.Size = new System.Drawing.Size(700, 425);
            this.splitContainer1.SplitterDistance = 200;

            this.treeView1.Dock = DockStyle.Fill;
            this.treeView1.HideSelection = false;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Name = "treeView1";
            this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);

            this.colName.HeaderText = "名称";
            this.colName.Name = "colName";
            this.colCode.HeaderText = "编码";
            this.colCode.Name = "colCode";

            this.dgvMain.AllowUserToAddRows = false;
            this.dgvMain.AllowUserToDeleteRows = false;
            this.dgvMain.Columns.AddRange(new DataGridViewColumn[] {
                this.colName,
                this.colCode});
            this.dgvMain.Dock = DockStyle.Fill;
            this.dgvMain.MultiSelect = false;
            this.dgvMain.Name = "dgvMain";
            this.dgvMain.ReadOnly = true;
            this.dgvMain.RowHeadersVisible = false;
            this.dgvMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            this.label1.Dock = DockStyle.Bottom;
            this.label1.Height = 20;
            this.label1.Name = "label1";

            this.ClientSize = new System.Drawing.Size(700, 450);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmExpendProjectList";
            this.Text = "费用项目";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// A root node (null Tag) triggers Search with its own text, a child node with its item's
        /// Category. This also fires when SetNodeSelected sets SelectedNode.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Tag == null) { Search(e.Node.Text); return; }
            Search((e.Node.Tag as MyExpendProject).Cate);
        }

        /// <summary>
        /// Removes the first row whose item has the same Name, then stops; matching is by Name, not
        /// by identity.
        /// </summary>
        private void DeleteData(MyExpendProject data)
        {
            if (dgvMain.Rows.Count <= 0) return;
            var _index = 0;
            while (_index < dgvMain.Rows.Count)
            {
                var _data = dgvMain.Rows[_index].Tag as MyExpendProject;
                if (_data == null) { _index++; continue; }
                if (_data.Name == data.Name)
                {
                    dgvMain.Rows.RemoveAt(_index);
                    break;
                }
                _index++;
            }
        }

        /// <summary>
        /// Looks under the root titled with data's category and compares each child's item to data
        /// by Id, since the cache may have been reloaded into new instances; with no such child
        /// nothing is selected.
        /// </summary>
        private void SetNodeSelected(MyExpendProject data)
        {
            if (treeView1.Nodes.Count <= 0) return;
            var _node = treeView1.Nodes[0];
            while (_node != null && _node.Text != data?.Cate?.Trim()) _node = _node.NextNode;
            if (_node == null) return;
            var _tnd = _node.FirstNode;
            while (_tnd != null)
            {
                if ((_tnd.Tag as MyExpendProject)?.Id == data.Id)
                {
                    _node.TreeView.SelectedNode = _tnd;
                    break;
                }
                _tnd = _tnd.NextNode;
            }
        }
    }

}
