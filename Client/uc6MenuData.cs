/*
 * User control assembled by InitializeComponent alone, with an empty load handler and no further
 * behaviour.
 */
using System;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// 左侧主菜单-数据库
    /// </summary>
    public partial class uc6MenuData : UserControl
    {
        public uc6MenuData()
        {
            InitializeComponent();
        }

        private void uc6MenuData_Load(object sender, EventArgs e)
        {
        }
    }
}
