/*
 * Menu panel whose layout comes wholly from the designer; loading it does nothing beyond that.
 */
using System;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// 左侧主菜单-物料
    /// </summary>
    public partial class uc3MenuGoods : UserControl
    {
        public uc3MenuGoods()
        {
            InitializeComponent();
        }

        private void ucMenuGoods_Load(object sender, EventArgs e)
        {
        }
    }
}
