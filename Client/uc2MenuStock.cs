/*
 * Side-menu user control built by InitializeComponent. A menu entry's click opens
 * frmRegentInHistory as a modal dialog, which blocks the station window until the dialog closes.
 */
using System;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// 左侧主菜单-库存
    /// </summary>
    public partial class uc2MenuStock : UserControl
    {
        public uc2MenuStock()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 试剂注册
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucMItem2_ControlClick(object sender, EventArgs e)
        {
            frmRegentInHistory frmrih = new frmRegentInHistory();
            frmrih.ShowDialog();
            frmrih.Dispose();
        }
    }
}
