/*
 * Lets the user choose which stock-document fields print. LoadData reads the shared print setting
 * from Config and sets each toggle picture in PnlOptions from the setting property that matches
 * the picture's Tag; it runs when the form loads. Control_Click writes a toggle's new state back
 * into that same setting object, saves it to Config and raises OnChanged. Each flag is
 * kept as a string, where only the exact text "True" counts as on.
 */
using Common;
using Entity;
using System;
using System.Windows.Forms;
using static Client.WinFormHelper;

namespace Client
{
    public partial class frmPrintStockFont : Form
    {
        /// <summary>
        /// Raised after every toggle with null event args, so a listener can re-read the saved
        /// setting and redraw; it fires after the setting has been saved.
        /// </summary>
        public event EventHandler OnChanged;

        /// <summary>
        /// Working copy shared by LoadData, Control_Click and Dispose; it is null until LoadData
        /// has run.
        /// </summary>
        MyPrintSettingStock setting;

        private System.ComponentModel.IContainer components;
        private FlowLayoutPanel PnlOptions;
        private Label Label1;
        private Button Button1;
        private Button Button2;
        private Label Label2;
        private Button Button3;
        private Button Button4;
        private Label Label3;
        private Button Button5;
        private Label Label4;
        private Button Button6;
        private Label Label5;

        public frmPrintStockFont()
        {
            InitializeComponent();
        }

        private void frmPrintStockFont_Load(object sender, EventArgs e)
        {
            LoadData();
        }
        /// <summary>
        /// Replaces the working copy with a fresh load from Config, then pushes each flag onto the
        /// toggle whose Tag names it; this discards any unsaved toggles made since the last load.
        /// </summary>
        private void LoadData()
        {
            setting = Config.Instance.LoadPrintSettingStock();

            for (int i = 0; i < PnlOptions.Controls.Count; ++i)
            {
                Control ctrl = PnlOptions.Controls[i];
                // Other controls in the panel, such as labels and buttons, are skipped, and so is
                // a toggle whose Tag matches no case below.
                if (ctrl is WSPictureBoxEx)
                {
                    WSPictureBoxEx pic = (WSPictureBoxEx)ctrl;
                    // The Tag is lower-cased, so "ToDate" and "todate" both match; every toggle
                    // picture must carry a non-null Tag, or ToString throws.
                    switch (pic.Tag.ToString().ToLower())
                    {
                        case "factor":
                            // Only the exact string "True" turns a toggle on; null, empty, "true"
                            // or "1" all leave it off.
                            if (setting.Factor == "True")
                                pic.Value = true;
                            else
                                pic.Value = false;
                            break;
                        case "todate":
                            if (setting.ToDate == "True")
                                pic.Value = true;
                            else
                                pic.Value = false;
                            break;
                        case "createduser":
                            if (setting.CreatedUser == "True")
                                pic.Value = true;
                            else
                                pic.Value = false;
                            break;
                        case "detail":
                            if (setting.Detail == "True")
                                pic.Value = true;
                            else
                                pic.Value = false;
                            break;
                        case "expired":
                            if (setting.Expired == "True")
                                pic.Value = true;
                            else
                                pic.Value = false;
                            break;
                        case "totalusemonths":
                            if (setting.TotalUseMonths == "True")
                                pic.Value = true;
                            else
                                pic.Value = false;
                            break;
                        case "remaining":
                            if (setting.Remaining == "True")
                                pic.Value = true;
                            else
                                pic.Value = false;
                            break;
                        case "name":
                            if (setting.Name == "True")
                                pic.Value = true;
                            else
                                pic.Value = false;
                            break;
                        case "desc":
                            if (setting.Desc == "True")
                                pic.Value = true;
                            else
                                pic.Value = false;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Resets the stored setting to its defaults and reloads it, so the toggles show the
        /// defaults at once.
        /// </summary>
        private void BtnRestoreDefault_Click(object sender, EventArgs e)
        {
            Config.Instance.SetPrintSettingStockToDefault();
            LoadData();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            CloseFrame(this);
        }

        /// <summary>
        /// Saving comes first, so the toggles chosen on this screen persist when the form closes,
        /// before its components are released; a form that loaded no setting saves nothing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && setting != null)
                Config.Instance.SavePrintSettingStock(setting);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every toggle shares this handler. The Tag picks which setting property receives the
        /// toggle's current Value in its string form, the same form LoadData compares against
        /// "True". A sender that is not a WSPictureBoxEx makes the cast throw.
        /// </summary>
        private void Control_Click(object sender, EventArgs e)
        {
            WSPictureBoxEx pic = (WSPictureBoxEx)sender;

            switch (pic.Tag.ToString().ToLower())
            {
                case "factor":
                    setting.Factor = pic.Value.ToString();
                    break;
                case "todate":
                    setting.ToDate = pic.Value.ToString();
                    break;
                case "createduser":
                    setting.CreatedUser = pic.Value.ToString();
                    break;
                case "detail":
                    setting.Detail = pic.Value.ToString();
                    break;
                case "expired":
                    setting.Expired = pic.Value.ToString();
                    break;
                case "totalusemonths":
                    setting.TotalUseMonths = pic.Value.ToString();
                    break;
                case "remaining":
                    setting.Remaining = pic.Value.ToString();
                    break;
                case "name":
                    setting.Name = pic.Value.ToString();
                    break;
                case "desc":
                    setting.Desc = pic.Value.ToString();
                    break;
            }

            // Notification comes after the save, so a listener reading Config sees the new value.
            Config.Instance.SavePrintSettingStock(setting);
            if (OnChanged != null)
                OnChanged(this, null);
        }

    }
}
