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
        }

        /// <summary>
        /// 查询维修站
        /// </summary>
        /// <param name="a"></param>
        private void ucTxtBtnProcess_Browser(ucTextboxBrowser a)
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
                cbProcess.SelectedItem = item;
            };
            f.QuerySet.Add(false, "Abandon", 0);
            a.CallBackForForm = f.ShowDialog;
        }

        /// <summary>
        /// 维修工程师
        /// </summary>
        /// <param name="a"></param>
        private void ucTxtBtnWorker_Browser(ucTextboxBrowser a)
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
                txtWorker.Text = item.UserName + "(" + item.LoginName + ")";
            };
            a.CallBackForForm = f.ShowDialog;
        }

        /// <summary>
        /// 保修工程师
        /// </summary>
        /// <param name="a"></param>
        private void ucTxtBtnWarrantyWorker_Browser(ucTextboxBrowser a)
        {
            
        }

        /// <summary>
        /// 维修方式
        /// </summary>
        /// <param name="a"></param>
        private void ucTxtBtnPayType_Browser(ucTextboxBrowser a)
        {
            QueryPayTypeBrowser f = new QueryPayTypeBrowser();
            f.ParentForm = this.ParentForm;
            f.QuerySet = new QuerySet();
            f.QuerySet.Add(false, "Abandon", 0);
            // Charge items are limited to ServiceMode.内保 and to records with Abandon 0.
            f.QuerySet.Add(false, "RServiceMode", ServiceMode.内保.ToString());
            f.SelectCallBack += delegate(MyPayType item)
            {
                cbProcess.SelectedItem = item;
            };

            a.CallBackForForm = f.ShowDialog;
        }

        protected override void Dispose(bool disposing)
        {
        }

        private void InitializeComponent()
        {
        }
    }
}
