/*
 * Shows the inventory flows tied to one source document. The constructor stores the source
 * identity and the goods figures passed by the caller, and puts the source number on a label.
 * LoadFlows asks the server for this month's flows whose source number matches and lists them in the
 * grid. If that request fails, it sets DialogResult to Cancel.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DataAgent;
using Entity;
using Common;

namespace Client
{
    public partial class frmInventoryRelationForSource : System.Windows.Forms.Form
    {
        decimal count = 0;
        decimal inventory = 0;
        decimal inventoryAmount = 0;
        string goodsName = null;
        string sourceNo;
        InventorySourceType sourceType;
        ulong sourceId;
        public frmInventoryRelationForSource(string goodsName, InventorySourceType sourceType, ulong sourceId, string sourceNo, decimal count, decimal inventory, decimal inventoryAmount)
        {
            this.sourceNo = sourceNo;
            this.sourceType = sourceType;
            this.sourceId = sourceId;
            InitializeComponent();
            
            this.count = count;
            this.inventory= inventory;
            this.inventoryAmount = inventoryAmount;
            this.goodsName = goodsName;

            this.lblSourceNo.Text = sourceNo;

            PublicLib.Instance.PGPrepare(this.GetType(), this);
            this.Load += (sender, e) => LoadFlows();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The search window runs from midnight on the 1st of the current month up to now. Flows
        /// for this source from earlier months are therefore not listed.
        /// </summary>
        void LoadFlows()
        {
            MyInventoryFlowFiler filter = new MyInventoryFlowFiler();
            filter.SourceSeedNo = this.sourceNo;
            filter.StartTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            filter.EndTime = DateTime.Now;

            string res = AgentProvider.Instance.Post("InventoryFlowAction", "GetAll",filter);
            R<MyInventoryFlow[]> r = PublicLib.FromJson<MyInventoryFlow[]>(res);
            if (!r.Success)
            {
                MessageBox.Show(r.Error + "\r\n" + r.Description);
                // Setting DialogResult on a modal form closes it, so a failed load ends the dialog
                // as cancelled.
                this.DialogResult = DialogResult.Cancel;
                return;
            }

            // Clearing first keeps each reload from appending to the previous rows.
            this.dgvFlows.Rows.Clear();
            foreach (var c in r.Value)
            {
                var rr = this.dgvFlows.Rows.Add();
                var row = this.dgvFlows.Rows[rr];
                row.Cells[0].Value = c.Id;
                row.Cells[1].Value = c.CreateTime;
                row.Cells[2].Value = c.RecordNo;
                row.Cells[3].Value = c.Name;
                row.Cells[4].Value = c.User == null ? "" : c.User.WorkNo;
                row.Cells[5].Value = c.PayableAmount;
                row.Cells[6].Value = c.Remark;
                row.Cells[7].Value = c.VerifyTime;
                row.Cells[8].Value = c.Verifyer == null ? "" : c.Verifyer.WorkNo;
                // The last column keeps the whole flow object, so later handlers can read it from
                // the row without a second lookup.
                row.Cells[9].Value = c;
            }
        }
    }
}
