/*
 * Applies one repair station and one engineer to a batch of service orders whose IDs are passed in
 * as a list of ulong. The station is chosen through a browser that writes its pick into cbProcess.
 * The engineer is chosen through a browser that stores the MyUser in txtWorker.Tag and its display
 * text in txtWorker.Text. Every browser filters on ServiceMode.内保 or on Abandon being 0, and each
 * one hands its ShowDialog to the browser control rather than opening the dialog itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Common;
using DataAgent;
using Entity;
using log4net;

namespace Client
{
    public class frmServiceBatchEdit : Form
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(frmServiceBatchEdit));

        /// <summary>
        /// This field holds the list reference the caller passed in, not a copy of the list.
        /// </summary>
        private List<ulong> listID;
        private IContainer components;
        private Button btnOK;
        private Label label1;
        private TextBox txtWorker;
        private Label label2;
        private ImageList imageList1;
        private Label label3;
        private Label label4;
        private Label label5;
        private ComboBox cbProcess;
        private Label label6;
        private ComboBox cbPayType;
        private ucTextboxBrowser ucTxtBtnProcess;
        private ucTextboxBrowser ucTxtBtnWorker;
        private ucTextboxBrowser ucTxtBtnPayType;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="list"></param>
        public frmServiceBatchEdit(List<ulong> list)
        {
            // The designer controls are built before the ID list is stored.
            InitializeComponent();
            listID = list;
        }

        private void frmServiceBatchEdit_Load(object sender, EventArgs e)
        {
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            var store = new Store();
            foreach (ulong id in listID)
            {
                MyService service = store.Get<MyService>(id);
                if (service == null)
                    continue;
                if (cbProcess.SelectedItem is MyProcess process)
                    service.Process = process;
                if (txtWorker.Tag is MyUser worker)
                    service.Worker = worker;
                if (cbPayType.SelectedItem is MyPayType payType)
                    service.PayType = payType;
                store.Save(service);
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 查询维修站
        /// </summary>
        /// <param name="browser"></param>
        private void ucTxtBtnProcess_Browser(ucTextboxBrowser browser)
        {
            // Both filters, ServiceMode.内保 and Abandon 0, are added before the dialog can open,
            // because ShowDialog only runs later through CallBackForForm.
            QueryProcessBrowser f = new QueryProcessBrowser();
            f.ParentForm = this.ParentForm;
            f.QuerySet = new QuerySet();
            f.QuerySet.Add(false, "RServiceMode", ServiceMode.内保.ToString());
            f.SelectCallBack += delegate(MyProcess item)
            {
                // The chosen station becomes the combo box's selected item.
                cbProcess.Items.Add(item);
                cbProcess.SelectedItem = item;
            };
            f.QuerySet.Add(false, "Abandon", 0);
            browser.CallBackForForm = f.ShowDialog;
        }

        /// <summary>
        /// 维修工程师
        /// </summary>
        /// <param name="browser"></param>
        private void ucTxtBtnWorker_Browser(ucTextboxBrowser browser)
        {

            QueryUserBrowser f = new QueryUserBrowser();
            f.ParentForm = this.ParentForm;
            f.QuerySet = new QuerySet();
            f.QuerySet.Add(false, "Abandon", 0);
            f.SelectCallBack += delegate(MyUser item)
            {
                // The MyUser object stays in Tag while the box shows "UserName(LoginName)".
                // Reading Tag returns the chosen user.
                txtWorker.Tag = item;
                txtWorker.Text = item.Name + "(" + item.UserId + ")";
            };
            browser.CallBackForForm = f.ShowDialog;
        }

        /// <summary>
        /// 保修工程师
        /// </summary>
        /// <param name="browser"></param>
        private void ucTxtBtnWarrantyWorker_Browser(ucTextboxBrowser browser)
        {
            
        }

        /// <summary>
        /// 维修方式
        /// </summary>
        /// <param name="browser"></param>
        private void ucTxtBtnPayType_Browser(ucTextboxBrowser browser)
        {
            QueryPayTypeBrowser f = new QueryPayTypeBrowser();
            f.ParentForm = this.ParentForm;
            f.QuerySet = new QuerySet();
            f.QuerySet.Add(false, "Abandon", 0);
            // Charge items are limited to ServiceMode.内保 and to records with Abandon 0.
            f.QuerySet.Add(false, "RServiceMode", ServiceMode.内保.ToString());
            f.SelectCallBack += delegate(MyPayType item)
            {
                cbPayType.Items.Add(item);
                cbPayType.SelectedItem = item;
            };

            browser.CallBackForForm = f.ShowDialog;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.imageList1 = new ImageList(this.components);
            this.label1 = new Label();
            this.cbProcess = new ComboBox();
            this.ucTxtBtnProcess = new ucTextboxBrowser();
            this.label2 = new Label();
            this.txtWorker = new TextBox();
            this.ucTxtBtnWorker = new ucTextboxBrowser();
            this.label3 = new Label();
            this.cbPayType = new ComboBox();
            this.ucTxtBtnPayType = new ucTextboxBrowser();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Text = "维修站";
            this.cbProcess.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbProcess.DisplayMember = "Name";
            this.cbProcess.Location = new System.Drawing.Point(80, 12);
            this.cbProcess.Name = "cbProcess";
            this.cbProcess.Size = new System.Drawing.Size(180, 20);
            this.ucTxtBtnProcess.Location = new System.Drawing.Point(262, 12);
            this.ucTxtBtnProcess.Name = "ucTxtBtnProcess";
            this.ucTxtBtnProcess.Size = new System.Drawing.Size(24, 21);
            this.ucTxtBtnProcess.Browse += this.ucTxtBtnProcess_Browser;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Text = "维修工程师";
            this.txtWorker.Location = new System.Drawing.Point(80, 42);
            this.txtWorker.Name = "txtWorker";
            this.txtWorker.ReadOnly = true;
            this.txtWorker.Size = new System.Drawing.Size(180, 21);
            this.ucTxtBtnWorker.Location = new System.Drawing.Point(262, 42);
            this.ucTxtBtnWorker.Name = "ucTxtBtnWorker";
            this.ucTxtBtnWorker.Size = new System.Drawing.Size(24, 21);
            this.ucTxtBtnWorker.Browse += this.ucTxtBtnWorker_Browser;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 75);
            this.label3.Text = "维修方式";
            this.cbPayType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPayType.DisplayMember = "Name";
            this.cbPayType.Location = new System.Drawing.Point(80, 72);
            this.cbPayType.Name = "cbPayType";
            this.cbPayType.Size = new System.Drawing.Size(180, 20);
            this.ucTxtBtnPayType.Location = new System.Drawing.Point(262, 72);
            this.ucTxtBtnPayType.Name = "ucTxtBtnPayType";
            this.ucTxtBtnPayType.Size = new System.Drawing.Size(24, 21);
            this.ucTxtBtnPayType.Browse += this.ucTxtBtnPayType_Browser;
            this.btnOK.Location = new System.Drawing.Point(211, 105);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Text = "确定";
            this.btnOK.Click += this.btnOK_Click;
            this.ClientSize = new System.Drawing.Size(300, 140);
            this.Controls.AddRange(new Control[] { this.label1, this.cbProcess, this.ucTxtBtnProcess, this.label2, this.txtWorker,
                this.ucTxtBtnWorker, this.label3, this.cbPayType, this.ucTxtBtnPayType, this.btnOK });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmServiceBatchEdit";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "批量修改";
            this.Load += this.frmServiceBatchEdit_Load;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
