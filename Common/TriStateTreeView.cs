using System.Linq;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// A tree with check boxes: checking a node checks or clears its children, and a parent is
    /// checked when all its children are.
    /// </summary>
    public class TriStateTreeView : TreeView
    {
        private bool updating;

        public TriStateTreeView()
        {
            this.CheckBoxes = true;
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            if (updating)
                return;
            updating = true;
            try
            {
                SetChildren(e.Node.Nodes, e.Node.Checked);
                for (var parent = e.Node.Parent; parent != null; parent = parent.Parent)
                    parent.Checked = parent.Nodes.Cast<TreeNode>().All(n => n.Checked);
            }
            finally
            {
                updating = false;
            }
        }

        private static void SetChildren(TreeNodeCollection nodes, bool check)
        {
            foreach (TreeNode node in nodes)
            {
                node.Checked = check;
                SetChildren(node.Nodes, check);
            }
        }
    }
}
