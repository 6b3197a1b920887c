/*
 * A fixed-size dialog opened for a caller-supplied list of record ids, offering a memo box and a
 * payment-type choice. The constructor stores the id list, builds the controls, then fills the
 * payment-type box from BasicInfo.PayTypes and preselects the first entry.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Entity;
using DataAgent;
using System.ComponentModel;
using System.Collections.Generic;
using System.Reflection;
using log4net;

namespace Client {
    /// <summary>
    /// Applies one memo and one payment type to every record id it was given, in a single pass when
    /// Save is clicked.
    /// </summary>
    public class frmRecycleBatchEdit : Form {
        private static readonly ILog LOG = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// The constructor replaces this with the caller's list instance, not a copy, so later
        /// changes by the caller are seen here. A null argument is stored as null.
        /// </summary>
        private List<ulong> _RelatedRecycleIds = new List<ulong>();
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblMemo;
        private System.Windows.Forms.TextBox txtMemo;
        private System.Windows.Forms.Label Label5;
        private System.Windows.Forms.ImageList imgMain;
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.Label lblCustomerNo;
        private System.Windows.Forms.ComboBox cboPayType;
        private System.Windows.Forms.Label lblPayType;

        /// <summary>
        /// The list must be non-null by the time Save is clicked, because btnSave_Click iterates it
        /// directly.
        /// </summary>
        public frmRecycleBatchEdit(List<ulong> list) {
            this._RelatedRecycleIds = list;
            this.InitializeComponent();

            // Runs after InitializeComponent because cboPayType must already exist. Items are the
            // MyPayType objects themselves, so SelectedItem returns the object and the box
            // displays each one's Name (DisplayMember).
            foreach (MyPayType item in BasicInfo.PayTypes) this.cboPayType.Items.Add(item);
            // With no pay types the box stays empty and SelectedIndex remains -1.
            if (this.cboPayType.Items.Count > 0) this.cboPayType.SelectedIndex = 0;
        }

        private void cboPayType_SelectedIndexChanged(object sender, EventArgs e) {
        }

        /// <summary>
        /// Each id is loaded, edited and saved separately through one Store instance. Ids for which
        /// Get returns null are skipped without any message.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e) {
            var store = new Store();
            foreach (ulong id in this._RelatedRecycleIds) {
                MyRecycle item = store.Get<MyRecycle>(id);
                if (item == null) continue;
                // Every record gets the same memo, so an empty text box overwrites existing memos
                // with an empty string.
                item.Memo = this.txtMemo.Text;
                // The as cast yields null when nothing is selected, for example when
                // BasicInfo.PayTypes was empty, and that null is written to each record.
                item.PayType = this.cboPayType.SelectedItem as MyPayType;
                store.Save(item);
            }
            // Set after the loop regardless of how many records were found. On a form shown with
            // ShowDialog, this also closes it.
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Builds eight controls on a fixed-size form with no maximise box. Only btnSave's Click
        /// and cboPayType's SelectedIndexChanged are wired to handlers.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRecycleBatchEdit));
            this.btnSave = new System.Windows.Forms.Button();
            this.lblMemo = new System.Windows.Forms.Label();
            this.txtMemo = new System.Windows.Forms.TextBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.imgMain = new System.Windows.Forms.ImageList(this.components);
            this.Label1 = new System.Windows.Forms.Label();
            this.lblCustomerNo = new System.Windows.Forms.Label();
            this.cboPayType = new System.Windows.Forms.ComboBox();
            this.lblPayType = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(351, 122);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(67, 22);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "保 存(&S)";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblMemo
            // 
            this.lblMemo.AutoSize = true;
            this.lblMemo.Location = new System.Drawing.Point(379, 75);
            this.lblMemo.Name = "lblMemo";
            this.lblMemo.Size = new System.Drawing.Size(23, 12);
            this.lblMemo.TabIndex = 29;
            this.lblMemo.Text = "备注";
            // 
            // txtMemo
            // 
            this.txtMemo.Location = new System.Drawing.Point(409, 72);
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size(222, 21);
            this.txtMemo.TabIndex = 2;
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(379, 125);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(23, 12);
            this.Label5.TabIndex = 32;
            this.Label5.Text = "创建";
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(26, 75);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(23, 12);
            this.Label1.TabIndex = 34;
            this.Label1.Text = "日期";
            // 
            // lblCustomerNo
            // 
            this.lblCustomerNo.AutoSize = true;
            this.lblCustomerNo.Location = new System.Drawing.Point(14, 203);
            this.lblCustomerNo.Name = "lblCustomerNo";
            this.lblCustomerNo.Size = new System.Drawing.Size(35, 12);
            this.lblCustomerNo.TabIndex = 37;
            this.lblCustomerNo.Text = "付款";
            // 
            // cboPayType
            // 
            this.cboPayType.Location = new System.Drawing.Point(62, 199);
            this.cboPayType.Name = "cboPayType";
            this.cboPayType.DisplayMember = "Name";
            this.cboPayType.Size = new System.Drawing.Size(108, 20);
            this.cboPayType.TabIndex = 6;
            this.cboPayType.SelectedIndexChanged += new System.EventHandler(this.cboPayType_SelectedIndexChanged);
            // 
            // lblPayType
            // 
            this.lblPayType.AutoSize = true;
            this.lblPayType.Location = new System.Drawing.Point(28, 224);
            this.lblPayType.Name = "lblPayType";
            this.lblPayType.Size = new System.Drawing.Size(29, 12);
            this.lblPayType.TabIndex = 38;
            this.lblPayType.Text = "方式";
            // 
            // frmRecycleBatchEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 245);
            this.Controls.Add(this.cboPayType);
            this.Controls.Add(this.lblPayType);
            this.Controls.Add(this.lblCustomerNo);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblMemo);
            this.Controls.Add(this.txtMemo);
            this.Controls.Add(this.Label5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmRecycleBatchEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "编辑安检项目";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
