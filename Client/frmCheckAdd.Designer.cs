using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataAgent;
using Entity;

namespace Client
{
    partial class frmCheckAdd
    {
        /// <summary>
        /// The lines typed into grdMain: each change copies the filled rows into _ListDetail.
        /// </summary>
        private void SyncDetails(object sender, EventArgs e)
        {
            _ListDetail.Clear();
            foreach (DataGridViewRow row in grdMain.Rows)
            {
                var goods = row.IsNewRow ? null : row.Cells[0].Value as string;
                if (!string.IsNullOrWhiteSpace(goods))
                    _ListDetail.Add(new MyCheckDetail { GoodsName = goods.Trim(), Count = PublicLib.ToDecimal(Convert.ToString(row.Cells[1].Value)) });
            }
        }

        /// <summary>
        /// 按所选的商品分类生成的商品筛选
        /// </summary>
        private MyGoodsFilter CreateFilter()
        {
            return this.ucGoodsBrowse1.SelectedFilter;
        }

        /// <summary>
        /// 单号、仓库、盘点人和明细写入盘点单
        /// </summary>
        protected override bool SetObject()
        {
            var warehouse = comboBox1.SelectedItem as MyWarehouse;
            var user = comboBox2.SelectedItem as MyUser;
            if (warehouse == null)
                return false;
            CurrentObject.OrderNo = textBox1.Text.Trim().Length > 0 ? textBox1.Text.Trim() : "PD" + DateTime.Now.ToString("yyyyMMddHHmmss");
            CurrentObject.WarehouseId = warehouse.Id;
            CurrentObject.RecordAccId = user == null ? 0 : user.Id;
            CurrentObject.RecordAccName = user == null ? null : user.Name;
            CurrentObject.Details = new List<MyCheckDetail>(_ListDetail);
            return true;
        }

        /// <summary>
        /// 打开已有的盘点单
        /// </summary>
        protected void LoadCheck(MyCheck check)
        {
            Data = check;
            textBox1.Text = check.OrderNo;
            comboBox1.SelectedItem = comboBox1.Items.Cast<MyWarehouse>().FirstOrDefault(w => w.Id == check.WarehouseId);
            foreach (var detail in check.Details ?? new List<MyCheckDetail>())
                grdMain.Rows.Add(detail.GoodsName, detail.Count);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.imageList1 = new ImageList(this.components);
            this.splitContainer1 = new SplitContainer();
            this.ucGoodsBrowse1 = new ucGoodsBrowse();
            this.panel1 = new Panel();
            this.grdMain = new Common.DataGridViewSummary();
            this.label1 = new Label();
            this.panel2 = new Panel();
            this.label2 = new Label();
            this.textBox1 = new TextBox();
            this.label3 = new Label();
            this.comboBox1 = new ComboBox();
            this.label4 = new Label();
            this.comboBox2 = new ComboBox();
            this.ucSubmitButtons1 = new ucSubmitButtons();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            // 
            // splitContainer1: 商品分类 | 盘点单
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Size = new Size(860, 520);
            this.splitContainer1.SplitterDistance = 200;
            this.splitContainer1.Panel1.Controls.Add(this.ucGoodsBrowse1);
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.ucGoodsBrowse1.Dock = DockStyle.Fill;
            this.ucGoodsBrowse1.Name = "ucGoodsBrowse1";
            this.ucGoodsBrowse1.treeView1.AfterSelect += new TreeViewEventHandler(this.goodsBrowser_AfterSelect);
            // 
            // panel2: 单号、仓库、盘点人
            // 
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Height = 64;
            this.label1.Text = "盘点单";
            this.label1.Font = new Font(this.Font.FontFamily, 12f, FontStyle.Bold);
            this.label1.SetBounds(8, 4, 200, 24);
            this.label2.Text = "单号";
            this.label2.SetBounds(8, 36, 40, 20);
            this.textBox1.Name = "textBox1";
            this.textBox1.SetBounds(50, 34, 140, 21);
            this.textBox1.TextChanged += new EventHandler(this.Form_ValueChanged);
            this.label3.Text = "仓库";
            this.label3.SetBounds(200, 36, 40, 20);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.SetBounds(242, 34, 130, 22);
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.Form_ValueChanged);
            this.label4.Text = "盘点人";
            this.label4.SetBounds(382, 36, 50, 20);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox2.SetBounds(434, 34, 130, 22);
            this.panel2.Controls.AddRange(new Control[] { this.label1, this.label2, this.textBox1, this.label3, this.comboBox1, this.label4, this.comboBox2 });
            // 
            // grdMain: 盘点明细
            // 
            this.Column1.Name = "Column1";
            this.Column1.HeaderText = "商品";
            this.Column1.Width = 240;
            this.Column2.Name = "Column2";
            this.Column2.HeaderText = "实盘数量";
            this.grdMain.Columns.AddRange(new DataGridViewColumn[] { this.Column1, this.Column2 });
            this.grdMain.Dock = DockStyle.Fill;
            this.grdMain.Name = "grdMain";
            this.grdMain.CellValueChanged += new DataGridViewCellEventHandler(this.SyncDetails);
            this.grdMain.RowsAdded += new DataGridViewRowsAddedEventHandler(this.SyncDetails);
            this.grdMain.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.SyncDetails);
            this.ucSubmitButtons1.Dock = DockStyle.Bottom;
            this.ucSubmitButtons1.Name = "ucSubmitButtons1";
            this.ucSubmitButtons1.Submit += this.Save;
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Controls.Add(this.grdMain);
            this.panel1.Controls.Add(this.ucSubmitButtons1);
            this.panel1.Controls.Add(this.panel2);
            // 
            // frmCheckAdd
            // 
            this.ClientSize = new Size(860, 520);
            this.Controls.Add(this.splitContainer1);
            this.Name = "frmCheckAdd";
            this.Text = "新增盘点单";
            Helper.GetList(this.comboBox1, this.comboBox1.Items);
            if (this.comboBox1.Items.Count > 0)
                this.comboBox1.SelectedIndex = 0;
            this.comboBox2.DisplayMember = "Name";
            this.comboBox2.Items.AddRange(ChartLists.Users());
            this.comboBox2.SelectedItem = this.comboBox2.Items.Cast<MyUser>().FirstOrDefault(u => ClientContent.CurrentUser != null && u.Id == ClientContent.CurrentUser.Id);
        }
    }
}
