/*
 * Edits the free text and logo of a printed stock document: header, footer, seven top lines, logo
 * file, and height and width values. LoadData fills the controls from the shared setting, using
 * 11, 65 and "Company.jpg" where a value is empty; it runs when the form loads. Control_Changed copies
 * the text fields, height and width back, then saves and raises OnChanged. Choosing a logo file also saves at once, and
 * Dispose saves once more on close.
 */
using Common;
using Entity;
using System;
using System.Windows.Forms;
using static Client.WinFormHelper;

namespace Client
{
    public partial class frmPrintStockText : Form
    {
        public event EventHandler OnChanged;

        /// <summary>
        /// Working copy; null until LoadData runs, and persisted by Control_Changed,
        /// BtnOpenLogoFile_Click and Dispose.
        /// </summary>
        MyPrintSettingStock setting;

        private System.ComponentModel.IContainer components;
        private Button BtnOpenLogoFile;
        private CheckBox CheckBox1;
        private Label Label1;
        private TextBoxEx TxtTopLine1;
        private TextBoxEx TxtTopLine2;
        private TextBoxEx TxtTopLine3;
        private TextBoxEx TxtTopLine4;
        private TextBoxEx TxtTopLine5;
        private TextBoxEx TxtTopLine6;
        private TextBoxEx TxtTopLine7;
        private Label Label2;
        private NumericUpDown NumHeight;
        private NumericUpDown NumWidth;
        private Label Label3;
        private Label Label4;
        private PictureBox PicLogo;
        private TextBoxEx TxtHeader;
        private TextBoxEx TxtFooter;
        private TextBoxEx TxtLogoFile;
        private TextBoxEx TextBoxEx1;
        private TextBoxEx TextBoxEx2;
        private RichTextBox RichTextBox1;
        private TextBoxEx TextBoxEx3;
        private TextBoxEx TextBoxEx4;
        private Label Label5;
        private Label Label6;
        private Label Label7;
        private Label Label8;
        private TextBoxEx TextBoxEx5;
        private TextBoxEx TextBoxEx6;

        /// <summary>
        /// True while LoadData fills the controls, so their change events save nothing.
        /// </summary>
        bool IsLoading = false;

        public frmPrintStockText()
        {
            InitializeComponent();
        }

        private void frmPrintStockText_Load(object sender, EventArgs e)
        {
            LoadData();
        }
        private void BtnClose_Click(object sender, EventArgs e)
        {
            CloseFrame(this);
        }

        /// <summary>
        /// The reset happens in Config first; LoadData then pulls the defaults into the controls
        /// before listeners are told.
        /// </summary>
        private void BtnRestoreDefault_Click(object sender, EventArgs e)
        {
            Config.Instance.SetPrintSettingStockToDefault();
            LoadData();

            if (OnChanged != null)
                OnChanged(this, null);
        }

        /// <summary>
        /// Empty or null Height and Width become 11 and 65 before parsing. A non-numeric string or
        /// an out-of-range value throws, just as in the table screen.
        /// </summary>
        private void LoadData()
        {
            IsLoading = true;
            setting = Config.Instance.LoadPrintSettingStock();

            NumHeight.Value = decimal.Parse(((setting.Height == "" || setting.Height == null) ? "11" : setting.Height));
            NumWidth.Value = decimal.Parse(((setting.Width == "" || setting.Width == null) ? "65" : setting.Width));

            // Only the text box gets the fallback name; setting.LogoFile stays empty until a file
            // is picked through the browse button.
            TxtLogoFile.Text = ((setting.LogoFile == "" || setting.LogoFile == null) ? "Company.jpg" : setting.LogoFile);

            // These ternaries turn a null property into an empty string, while any non-empty text
            // passes through unchanged.
            TxtFooter.Text = ((setting.Footer == "" || setting.Footer == null) ? "" : setting.Footer);
            TxtHeader.Text = ((setting.Header == "" || setting.Header == null) ? "" : setting.Header);
            TxtTopLine1.Text = ((setting.Text1 == "" || setting.Text1 == null) ? "" : setting.Text1);
            TxtTopLine2.Text = ((setting.Text2 == "" || setting.Text2 == null) ? "" : setting.Text2);
            TxtTopLine3.Text = ((setting.Text3 == "" || setting.Text3 == null) ? "" : setting.Text3);
            TxtTopLine4.Text = ((setting.Text4 == "" || setting.Text4 == null) ? "" : setting.Text4);
            TxtTopLine5.Text = ((setting.Text5 == "" || setting.Text5 == null) ? "" : setting.Text5);
            TxtTopLine6.Text = ((setting.Text6 == "" || setting.Text6 == null) ? "" : setting.Text6);
            TxtTopLine7.Text = ((setting.Text7 == "" || setting.Text7 == null) ? "" : setting.Text7);
            IsLoading = false;
        }

        /// <summary>
        /// Cancelling leaves the setting untouched. On OK, the full path of the chosen file is
        /// stored, saved at once and announced through OnChanged. The dialog has no filter, so any
        /// file type can be picked.
        /// </summary>
        private void BtnOpenLogoFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog d = new System.Windows.Forms.OpenFileDialog();
            if (d.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                TxtLogoFile.Text = d.FileName;
                setting.LogoFile = TxtLogoFile.Text;

                Config.Instance.SavePrintSettingStock(setting);

                if (OnChanged != null)
                    OnChanged(this, null);
            }
        }

        /// <summary>
        /// Saving before releasing components makes the last edits persist when the form closes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Config.Instance.SavePrintSettingStock(setting);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Shared by all the text boxes and the height and width controls, so every field is copied
        /// back whichever one changed. LogoFile is not written here.
        /// </summary>
        private void Control_Changed(object sender, EventArgs e)
        {
            if (IsLoading)
                return;
            setting.Footer = TxtFooter.Text;
            setting.Header = TxtHeader.Text;
            setting.Height = NumHeight.Value.ToString();
            setting.Width = NumWidth.Value.ToString();

            setting.Text1 = TxtTopLine1.Text;
            setting.Text2 = TxtTopLine2.Text;
            setting.Text3 = TxtTopLine3.Text;
            setting.Text4 = TxtTopLine4.Text;
            setting.Text5 = TxtTopLine5.Text;
            setting.Text6 = TxtTopLine6.Text;
            setting.Text7 = TxtTopLine7.Text;

            Config.Instance.SavePrintSettingStock(setting);

            if (OnChanged != null)
                OnChanged(this, null);
        }

    }
}
