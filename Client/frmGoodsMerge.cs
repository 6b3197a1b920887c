/*
 * Edit form for a MyGoods record with browse helpers that fill browser controls from a goods
 * category path or a customer full name. btnGet_Click runs a fixed sequence. It copies the form's
 * controls into a new MyGoods that carries the current ID, asks for a warehouse, then asks for an
 * inventory source from the last 15 days. Under a loading indicator it imports stock for that
 * source, saves the goods, reloads the stored record by the returned ID and rebinds the form.
 * Cancelling either picker ends the sequence before any data is written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using DataAgent;
using Entity;

namespace Client
{
    public class frmGoodsMerge : EditForm<MyGoods>
    {
        private IContainer components;

        private Button btnSave;

        private Label label1;

        private Label label5;

        public frmGoodsMerge(MyGoods original)
        {
            InitializeComponent();
            this.Original = original;
        }

        private void frmGoodsMerge_Load(object sender, EventArgs e)
        {
            if (Client.Instance.IsSourceWindow("Client"))
            {
                Show();
                Activate();
            }
        }

        private void ucTextboxBrowser4_Browse(ucTextboxBrowser item)
        {
            using (frmMyGoodsCateFilter picker = new frmMyGoodsCateFilter())
            {
                picker.Selected += delegate(MyGoodsCate cate)
                {
                    // Only the category's Path is written back, not the category object.
                    item.Value = cate.Path;
                };
                picker.ShowDialog();
            }
        }

        private void ucTextboxBrowser1_Browse(ucTextboxBrowser item)
        {
            using (frmMyCustomerFilter picker = new frmMyCustomerFilter())
            {
                picker.Selected += delegate(MyCustomer customer)
                {
                    // The customer's name is the value stored in the browser control.
                    item.Value = customer.Name;
                };
                picker.ShowDialog();
            }
        }

        private void btnGet_Click(object sender, EventArgs e)
        {
            MyGoods item = this.Data ?? new MyGoods
            {
                Id = this.ID
            };
            // Fills item from the form's controls after the ID is set, so the snapshot holds the
            // edited values as they stand when the button is pressed.
            FormAssit.Assign(this.Controls, item);
            // Captured by the Selected closure, so it stays null when the picker closes without a
            // choice, and the flow then stops with a message.
            MyWarehouse warehouse = null;
            using (frmMyWarehouseFilter picker = new frmMyWarehouseFilter())
            {
                picker.Selected += delegate(MyWarehouse m)
                {
                    warehouse = m;
                };
                picker.ShowDialog();
                if (warehouse == null)
                {
                    Msg.ShowInformation("请至少选择一个仓库");
                    return;
                }
            }
            MyInventoryFlowItem source = null;
            // The source picker covers from 15 days before now up to now; the callback stores the
            // chosen flow item.
            using (frmMyInventorySource picker = new frmMyInventorySource(DateTime.Now.AddDays(-15.0), DateTime.Now, delegate(MyInventoryFlowItem m)
            {
                source = m;
            }))
            {
                picker.ShowDialog();
                // Cancelling the source picker ends the flow without a message.
                if (source == null)
                {
                    return;
                }
            }
            // The import must finish before the save, and the form is rebound from the reloaded
            // record, so it shows what was stored rather than the local snapshot.
            TaskLoading.Handle("正在采集数据...", delegate
            {
                Client.Instance.localDataAgent.库存导入按订单(item, warehouse, source.RelativeId, false);
                AsyncOp.Execute(delegate
                {
                    ulong id = base.List.Save<MyGoods>(item, false);
                    MyGoods model = Client.Instance.localDataAgent.货品引用(id);
                    base.BindData(model);
                }, delegate
                {
                    // The success message runs only after the save and rebind delegate has
                    // completed.
                    Msg.ShowInformation("暂存成功");
                });
            });
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            btnGet_Click(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.btnSave = new Button();
            this.label1 = new Label();
            this.label5 = new Label();
            this.btnSave.DialogResult = DialogResult.Yes;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Location = new Point(528, 32);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(40, 140);
            this.btnSave.TabIndex = 31;
            this.btnSave.Text = "合并";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.label1.BackColor = Color.Gainsboro;
            this.label1.Location = new Point(335, 8);
            this.label1.Name = "label1";
            this.label1.Size = new Size(140, 96);
            this.label1.TabIndex = 62;
            this.label5.BackColor = Color.Gainsboro;
            this.label5.Location = new Point(183, 8);
            this.label5.Name = "label5";
            this.label5.Size = new Size(140, 96);
            this.label5.TabIndex = 61;
            this.ClientSize = new Size(580, 270);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmGoodsMerge";
            this.Text = "合并货品档案";
            this.Load += new EventHandler(this.frmGoodsMerge_Load);
        }
    }
}
