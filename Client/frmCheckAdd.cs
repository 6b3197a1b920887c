/*
 * The entry form for a stock-check record, MyCheck, built on EditForm<MyCheck>, which supplies
 * CurrentObject, BusinessData, SetObject and IsSave. A goods-tree selection rebuilds the goods
 * filter, and control changes are forwarded to BusinessData. Save refuses an empty detail list,
 * stamps the initial status and lets SetObject fill the record. It then updates when the record
 * has an Id, or inserts when Id is 0. Either outcome refreshes the list through BindToList; an
 * insert also remembers the warehouse and record account locally. The Save button keeps the form
 * open, while any other button type closes it after success.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using Entity;
using DataAgent;
using System.ComponentModel;
using log4net;

namespace Client
{
    public partial class frmCheckAdd : EditForm<MyCheck>
    {
        private static readonly ILog LOG = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Replaced by CreateFilter on each goods-tree selection and also settable from outside
        /// through Filter, so it holds whichever was assigned last.
        /// </summary>
        private MyGoodsFilter _filter;
        private MyWarehouse _warehouse;
        private string _keyword;
        /// <summary>
        /// Starts at the initial status, and Save sets it back to that value before every save.
        /// </summary>
        private RecordStatus _Status = RecordStatus.初始;
        /// <summary>
        /// Save refuses to run while this is empty. It is cleared after a successful insert, so
        /// pressing Save again without adding details is refused with the empty-detail message.
        /// </summary>
        private List<MyCheckDetail> _ListDetail = new System.Collections.Generic.List<MyCheckDetail>();
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private ucGoodsBrowse ucGoodsBrowse1;
        private System.Windows.Forms.Panel panel1;
        private Common.DataGridViewSummary grdMain;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private ucSubmitButtons ucSubmitButtons1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;

        public frmCheckAdd(string keyword = "")
        {
            InitializeComponent();
            this.Keyword = keyword;
        }

        public MyGoodsFilter Filter
        {
            get { return this._filter; }
            set { this._filter = value; }
        }

        public MyWarehouse Warehouse
        {
            get { return this._warehouse; }
            set { this._warehouse = value; }
        }

        public string Keyword
        {
            get { return this._keyword; }
            set { this._keyword = value; }
        }

        /// <summary>
        /// Passes the sender and args unchanged to BusinessData.MyForm_ValueChanged.
        /// </summary>
        private void Form_ValueChanged(object a, EventArgs b)
        {
            this.BusinessData.MyForm_ValueChanged(a, b);
        }

        /// <summary>
        /// A null node leaves the current filter as it is.
        /// </summary>
        private void goodsBrowser_AfterSelect(object a, TreeViewEventArgs b)
        {
            if (b.Node == null)
                return;
            this._filter = this.CreateFilter();
        }

        /// <summary>
        /// buttonType only decides what happens after success: ActionButtonType.Save keeps the form
        /// open, and every other value closes it.
        /// </summary>
        public void Save(ActionButtonType buttonType)
        {
            if (this._ListDetail.Count == 0)
            {
                MessageBoxEx.Show("单据明细不能为空!");
                return;
            }

            // The status is written to CurrentObject before SetObject runs. If SetObject returns
            // false, nothing is sent and this method shows no message of its own.
            this._Status = RecordStatus.初始;
            CurrentObject.Status = this._Status;
            if (this.SetObject())
            {
                // Id 0 marks a record not yet stored; any nonzero Id goes to MyUpdate.
                if (CurrentObject.Id != 0UL)
                {
                    string exp = "";
                    if (base.BusinessData.MyOperations.MyUpdate(this.CurrentObject, out exp))
                    {
                        MessageBoxEx.Show("保存成功!");
                        base.IsSave = true;
                        // The first argument is true after an update and false after an insert;
                        // the same object is passed in both cases.
                        base.BusinessData.BindToList(true, this.CurrentObject);
                        if (buttonType != ActionButtonType.Save)
                        {
                            this.Close();
                            return;
                        }
                    }
                    else
                    {
                        // The failure text joins the fixed message and the error from MyUpdate
                        // with a tab. The form stays open so the user can retry.
                        string text = "保存失败!";
                        text += "\t";
                        text += exp;
                        MessageBoxEx.Show(text);
                        return;
                    }
                }
                else
                {
                    List<ulong> idl = new List<ulong>();
                    string exp = "";
                    if (base.BusinessData.MyOperations.MyInsert(this.CurrentObject, out exp, out idl))
                    {
                        MessageBoxEx.Show("保存成功!");
                        // These three settings are written only after a successful insert;
                        // updating an existing check leaves them unchanged.
                        LocalSetting.Settings.Save<ulong>("CheckWarehouse", this.CurrentObject.WarehouseId);
                        LocalSetting.Settings.Save<ulong>("CheckRecordAccId", this.CurrentObject.RecordAccId);
                        LocalSetting.Settings.Save<string>("CheckRecordAccName", this.CurrentObject.RecordAccName);
                        // Hands the ids returned by MyInsert to the saved object before the list
                        // is refreshed with it.
                        this.CurrentObject.SetID(idl);
                        _ListDetail.Clear();
                        base.BusinessData.BindToList(false, this.CurrentObject);
                        base.IsSave = true;
                        if (buttonType != ActionButtonType.Save)
                        {
                            this.Close();
                            return;
                        }
                    }
                    else
                    {
                        // On insert failure the details and form stay as they were, so the same
                        // data can be saved again.
                        string text = "保存失败!";
                        text += "\t";
                        text += exp;
                        MessageBoxEx.Show(text);
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
