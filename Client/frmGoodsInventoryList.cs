/*
 * Declares a form built for one MyGoods, one MyWarehouse and an inventory amount, hosting an
 * ucGoodsInventoryList control, five labels, a round label and a confirm button, and exposing a
 * Selected event of type SelectedHandle.
 */
using System;
using System.Windows.Forms;
using Entity;

namespace Client
{
    public partial class frmGoodsInventoryList : Form
    {
        #region Declaration

        public event frmGoodsList.SelectedHandle Selected;
        private MyGoods Goods { get; set; }
        private MyWarehouse Warehouse { get; set; }
        private decimal Inventory { get; set; }

        private System.ComponentModel.IContainer components;
        private ucGoodsInventoryList ucGoodsInventoryList1;
        private Panel panel1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Button bSure;
        private Common.RoundLabel roundLabel1;
        #endregion

        /// <summary>
        /// Takes the goods, the warehouse and the inventory amount that match the Goods, Warehouse
        /// and Inventory properties.
        /// </summary>
        public frmGoodsInventoryList(MyGoods goods,MyWarehouse warehouse,decimal inventory)
        {
            InitializeComponent();
            Goods = goods;
            Warehouse = warehouse;
            Inventory = inventory;
        }

        /// <summary>
        /// The flow line chosen in the list.
        /// </summary>
        private MyInventoryFlowItem current;
        

        #region OnLoad

        private void frmGoodsInventoryList_Load(object sender, EventArgs e)
        {
            label2.Text = Goods.GoodsName;
            label4.Text = Warehouse.Name;
            roundLabel1.Text = Inventory.ToString("0.##");
            ucGoodsInventoryList1.Selected += ucGoodsInventoryList1_Selected;
            ucGoodsInventoryList1.ChangeGoods(Goods, Warehouse, false, null);
        }

        private void ucGoodsInventoryList1_Selected(MyGoods goods,MyWarehouse warehouse, MyInventoryFlowItem flowItem)
        {
            current = flowItem;
        }

        private void bSure_Click(object sender, EventArgs e)
        {
            if (current == null)
                return;
            Selected?.Invoke(Goods, Warehouse, current);
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion
    }
}
