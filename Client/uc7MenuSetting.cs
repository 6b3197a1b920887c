/*
 * Designer-built side-menu panel; the load handler is empty, so all content comes from
 * InitializeComponent.
 */
using System;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// 左侧主菜单-设置
    /// </summary>
    public partial class uc7MenuSetting : UserControl
    {
        public uc7MenuSetting()
        {
            InitializeComponent();
        }

        private void uc7MenuSetting_Load(object sender, EventArgs e)
        {
        }
    }
}
