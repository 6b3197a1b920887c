/*
 * A plain form laid out by InitializeComponent; its close button simply closes it and returns
 * control to whoever opened it.
 */
using System;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// 物资参考
    /// </summary>
    public partial class frmGoodsBrowser : Form
    {
        public frmGoodsBrowser()
        {
            InitializeComponent();
        }

        private void btnCloseGoodBrowser_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
