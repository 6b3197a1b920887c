/*
 * Side-menu panel created by InitializeComponent only; its empty load handler adds no runtime
 * logic.
 */
using System;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// 左侧主菜单-统计
    /// </summary>
    public partial class uc5MenuTotal : UserControl
    {
        public uc5MenuTotal()
        {
            InitializeComponent();
        }

        private void uc5MenuTotal_Load(object sender, EventArgs e)
        {
        }
    }
}
