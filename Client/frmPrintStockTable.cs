/*
 * Edits the table layout for printed stock documents. Column width, spacing and font size are
 * shown in labels, while bills, invoices and border use numeric controls. All six are kept as
 * strings in the shared setting. LoadData fills the controls, writes the normalised values back
 * and saves them at once. After that, every value change re-saves the setting and raises
 * OnChanged.
 */
using Common;
using Entity;
using System;
using System.Windows.Forms;
using static Client.WinFormHelper;

namespace Client
{
    public partial class frmPrintStockTable : Form
    {
        public event EventHandler OnChanged;

        /// <summary>
        /// Working copy loaded from Config by LoadData and re-saved after each edit.
        /// </summary>
        MyPrintSettingStock setting;

        private System.ComponentModel.IContainer components;
        private Label LblColWidth;
        private NumericUpDown NumBills;
        private NumericUpDown NumInvoices;
        private Label LblSpacing;
        private Label LblFontSize;
        private NumericUpDown NumBorder;
        private Label Label1;

        /// <summary>
        /// True while LoadData fills the controls, so their change events save nothing.
        /// </summary>
        bool IsLoading = false;

        public frmPrintStockTable()
        {
            InitializeComponent();
        }

        private void frmPrintStockTable_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        private void LoadData()
        {
            IsLoading = true;
            setting = Config.Instance.LoadPrintSettingStock();

            LblColWidth.Text = setting.ColWidth;
            LblSpacing.Text = setting.Spacing;
            LblFontSize.Text = setting.FontSize;

            // An empty or null value falls back to "6", "1" or "0" before parsing. A non-numeric
            // stored string makes decimal.Parse throw. A value outside the control's Minimum and
            // Maximum makes the Value setter throw.
            NumBills.Value = decimal.Parse(((setting.Bills == "" || setting.Bills == null) ? "6" : setting.Bills));
            NumInvoices.Value = decimal.Parse(((setting.Invoices == "" || setting.Invoices == null) ? "1" : setting.Invoices));
            NumBorder.Value = decimal.Parse(((setting.Border == "" || setting.Border == null) ? "0" : setting.Border));

            // Copying the control values back stores the defaults chosen above. For example, an
            // empty Bills is saved as "6", so later loads see a number.
            setting.ColWidth = LblColWidth.Text;
            setting.Spacing = LblSpacing.Text;
            setting.FontSize = LblFontSize.Text;
            setting.Bills = NumBills.Value.ToString();
            setting.Invoices = NumInvoices.Value.ToString();
            setting.Border = NumBorder.Value.ToString();

            Config.Instance.SavePrintSettingStock(setting);
            IsLoading = false;
        }

        /// <summary>
        /// One handler serves every control, so it copies all six values rather than only the
        /// sender's. It then saves at once, so other screens loading from Config see the change.
        /// </summary>
        private void OnValueChanged(object sender, EventArgs e)
        {
            if (IsLoading)
                return;
            setting.ColWidth = LblColWidth.Text;
            setting.Spacing = LblSpacing.Text;
            setting.FontSize = LblFontSize.Text;
            setting.Bills = NumBills.Value.ToString();
            setting.Invoices = NumInvoices.Value.ToString();
            setting.Border = NumBorder.Value.ToString();

            Config.Instance.SavePrintSettingStock(setting);

            if (OnChanged != null)
                OnChanged(this, null);
        }

        /// <summary>
        /// Reloading after the reset puts the default values in the controls. OnChanged then tells
        /// a listener to redraw with them.
        /// </summary>
        private void BtnRestoreDefault_Click(object sender, EventArgs e)
        {
            Config.Instance.SetPrintSettingStockToDefault();
            LoadData();

            if (OnChanged != null)
                OnChanged(this, null);
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            CloseFrame(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
