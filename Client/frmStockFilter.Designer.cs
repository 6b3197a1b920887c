using System.Drawing;
using System.Windows.Forms;
using Common;
using Entity;

namespace Client
{
    partial class frmStockFilter
    {
        private ucTextboxBrowser txtItems;
        private ucTextboxBrowser txtWarehouses;
        private ucTextboxBrowser txtSupplier;
        private ucTextboxBrowser txtOpUsers;
        private TextBox txtName;
        private TextBox txtNo;
        private TextBox txtCurrency;
        private TextBox txtRemark;
        private TextBox txtPromotionReason;
        private ComboBox cmbPayType;
        private ComboBox cmbServerItem;
        private ComboBox cmbStockReverse;
        private DateTimePicker dtpStartTime;
        private DateTimePicker dtpEndTime;
        private Button btnOK;

        private void Users_ButtonClick(ucTextboxBrowser ctl)
        {
            frmUserList f = new frmUserList();
            f.Selected += (MyUser item) =>
            {
                f.Close();
                UCTB<MyUser[]>.Instance.FromView(ctl, new MyUser[] { item });
            };
            f.ShowDialog();
        }

        private void Warehouse_ButtonClick(ucTextboxBrowser ctl)
        {
            frmWarehouseList f = new frmWarehouseList(false, true, true);
            f.Selected += (MyWarehouse item) =>
            {
                f.Close();
                UCTB<MyWarehouse[]>.Instance.FromView(ctl, new MyWarehouse[] { item });
            };
            f.ShowDialog();
        }

        private void Supplier_ButtonClick(ucTextboxBrowser ctl)
        {
            frmSupplierList f = new frmSupplierList();
            f.Selected += (MySupplier item) =>
            {
                f.Close();
                UCTB<MySupplier[]>.Instance.FromView(ctl, new MySupplier[] { item });
            };
            f.ShowDialog();
        }

        private void InitializeComponent()
        {
            this.BindingContext = new BindingContext();
            this.txtName = new TextBox { Name = "txtName" };
            this.txtNo = new TextBox { Name = "txtNo" };
            this.txtItems = new ucTextboxBrowser { Name = "txtItems" };
            this.txtWarehouses = new ucTextboxBrowser { Name = "txtWarehouses" };
            this.txtSupplier = new ucTextboxBrowser { Name = "txtSupplier" };
            this.txtOpUsers = new ucTextboxBrowser { Name = "txtOpUsers" };
            this.txtCurrency = new TextBox { Name = "txtCurrency" };
            this.cmbPayType = new ComboBox { Name = "cmbPayType", DropDownStyle = ComboBoxStyle.DropDownList };
            this.cmbStockReverse = new ComboBox { Name = "cmbStockReverse", DropDownStyle = ComboBoxStyle.DropDownList };
            this.cmbServerItem = new ComboBox { Name = "cmbServerItem", DropDownStyle = ComboBoxStyle.DropDownList };
            this.txtRemark = new TextBox { Name = "txtRemark" };
            this.txtPromotionReason = new TextBox { Name = "txtPromotionReason" };
            this.dtpStartTime = new DateTimePicker { Name = "dtpStartTime", Value = System.DateTime.Today.AddMonths(-1) };
            this.dtpEndTime = new DateTimePicker { Name = "dtpEndTime", Value = System.DateTime.Today.AddDays(1).AddSeconds(-1) };
            this.btnOK = new Button { Name = "btnOK", Text = "确定", Size = new Size(80, 28) };
            var rows = new object[,] { { "商品名称", txtName }, { "单号", txtNo }, { "商品分类", txtItems }, { "仓库", txtWarehouses }, { "供应商", txtSupplier },
                { "经手人", txtOpUsers }, { "外币金额", txtCurrency }, { "付款方式", cmbPayType }, { "促销进货", cmbStockReverse }, { "服务项目", cmbServerItem },
                { "备注", txtRemark }, { "促销原因", txtPromotionReason }, { "开始时间", dtpStartTime }, { "结束时间", dtpEndTime } };
            for (int i = 0; i < rows.GetLength(0); i++)
            {
                var control = (Control)rows[i, 1];
                control.SetBounds(90, 12 + i * 30, 220, 23);
                this.Controls.Add(new Label { Text = (string)rows[i, 0], Location = new Point(12, 15 + i * 30), AutoSize = true });
                this.Controls.Add(control);
            }
            this.cmbStockReverse.DisplayMember = "Value";
            this.cmbStockReverse.ValueMember = "Key";
            this.cmbStockReverse.DataSource = new[] { new System.Collections.Generic.KeyValuePair<string, string>("True", "是"), new System.Collections.Generic.KeyValuePair<string, string>("False", "否") };
            this.cmbStockReverse.SelectedItem = null;
            this.btnOK.Location = new Point(230, 12 + rows.GetLength(0) * 30);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.Controls.Add(this.btnOK);
            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(330, 60 + rows.GetLength(0) * 30);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmStockFilter";
            this.Text = "进货单筛选";
        }
    }
}
