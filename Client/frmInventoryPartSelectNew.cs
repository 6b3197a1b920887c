using System.Windows.Forms;
using Common;
using Entity;

namespace Client
{
    /// <summary>
    /// Asks the count and unit price of a part to add to a parts grid; the answers are kept in
    /// NewGoodsSaleCount and NewGoodsUnitPrice (0 when cancelled).
    /// </summary>
    public class frmInventoryPartSelectNew : Form
    {
        public static decimal NewGoodsSaleCount;
        public static decimal NewGoodsUnitPrice;

        public readonly NumericUpDown nudCount = new NumericUpDown { Name = "nudCount", Top = 10, Left = 10, Value = 1, Maximum = 100000 };
        public readonly NumericUpDown nudPrice = new NumericUpDown { Name = "nudPrice", Top = 40, Left = 10, Maximum = 10000000, DecimalPlaces = 2 };
        public readonly Button btnOK = new Button { Name = "btnOK", Text = "确定", Top = 70, Left = 10, DialogResult = DialogResult.OK };

        public frmInventoryPartSelectNew()
        {
            Text = "配件数量和单价";
            StartPosition = FormStartPosition.CenterParent;
            Controls.AddRange(new Control[] { nudCount, nudPrice, btnOK });
            AcceptButton = btnOK;
        }

        public static void OpenFrmChoose(DataGridViewSummary grid)
        {
            NewGoodsSaleCount = 0;
            NewGoodsUnitPrice = 0;
            using (var f = new frmInventoryPartSelectNew())
                if (f.ShowDialog(grid.FindForm()) == DialogResult.OK)
                {
                    NewGoodsSaleCount = f.nudCount.Value;
                    NewGoodsUnitPrice = f.nudPrice.Value;
                }
        }

        /// <summary>
        /// Adds the part as a row of the grid (its Tag a MyServiceDetailParts); a zero count adds none.
        /// </summary>
        public static void CallBackAfterOpenFrmInventoryFlowItemList(MyGoods goods, decimal count, decimal price, DataGridViewSummary grid)
        {
            if (goods == null || count <= 0)
                return;
            var part = new MyServiceDetailParts { Goods = goods, Unit = goods.GoodsUnit, Count = count, UnitCount = count, Amount = count * price };
            int i = grid.Rows.Add(goods.GoodsName, goods.GoodsUnit, count, price, part.Amount);
            grid.Rows[i].Tag = part;
        }
    }
}
