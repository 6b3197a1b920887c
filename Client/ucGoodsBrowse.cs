/*
 * The goods tree of the sales chart: a root "-所有商品-" holding every goods item of the database.
 * The selected node gives the goods filter: all goods at the root (SelectIndex 1), one goods item
 * at a goods node (SelectIndex 12, its id and name in SelectedFilterLists).
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DataAgent;
using Entity;

namespace Client
{
    public class ucGoodsBrowse : UserControl
    {
        public TreeView treeView1;

        public event EventHandler<TreeViewEventArgs> SelectNodeChanged;

        public ucGoodsBrowse()
        {
            this.treeView1 = new TreeView { Name = "treeView1", Dock = DockStyle.Fill, HideSelection = false };
            this.treeView1.AfterSelect += (s, e) =>
            {
                if (this.SelectNodeChanged != null)
                    this.SelectNodeChanged(this, e);
            };
            this.Controls.Add(this.treeView1);
            var root = new TreeNode("-所有商品-");
            foreach (var goods in new Store().List<MyGoods>())
                root.Nodes.Add(new TreeNode(goods.GoodsName) { Tag = goods });
            this.treeView1.Nodes.Add(root);
            root.Expand();
        }

        private MyGoods SelectedGoods
        {
            get { return this.treeView1.SelectedNode == null ? null : this.treeView1.SelectedNode.Tag as MyGoods; }
        }

        /// <summary>
        /// 12 when a goods item is selected, 1 for all goods.
        /// </summary>
        public int SelectIndex
        {
            get { return this.SelectedGoods == null ? 1 : 12; }
        }

        public IDandName[] SelectedFilterLists
        {
            get
            {
                var goods = this.SelectedGoods;
                return goods == null ? new IDandName[0] : new[] { new IDandName { Id = goods.Id, Name = goods.GoodsName } };
            }
        }

        public MyGoodsFilter SelectedFilter
        {
            get
            {
                var goods = this.SelectedGoods;
                return goods == null ? new MyGoodsFilter() : new MyGoodsFilter { ID = goods.Id, Code = goods.GoodsNo };
            }
        }

        /// <summary>
        /// Selects the top-level node of that number, counted from 1.
        /// </summary>
        public void SelectNodeByIndex(int index)
        {
            if (index >= 1 && index <= this.treeView1.Nodes.Count)
                this.treeView1.SelectedNode = this.treeView1.Nodes[index - 1];
        }

        /// <summary>
        /// Selects the goods item whose number is the filter's Code.
        /// </summary>
        public MyGoodsFilter DefaultSelected
        {
            set
            {
                var node = this.treeView1.Nodes[0].Nodes.Cast<TreeNode>().FirstOrDefault(n => value != null && ((MyGoods)n.Tag).GoodsNo == value.Code);
                if (node != null)
                    this.treeView1.SelectedNode = node;
            }
        }
    }
}
