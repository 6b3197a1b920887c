/*
 * Side-menu user control built entirely by InitializeComponent; its load handler runs no extra
 * logic.
 */
using System;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// 左侧主菜单-帮助
    /// </summary>
    public partial class uc8MenuHelp : UserControl
    {
        public uc8MenuHelp()
        {
            InitializeComponent();
        }

        private void ucMenuHelp_Load(object sender, EventArgs e)
        {
        }
    }
}
