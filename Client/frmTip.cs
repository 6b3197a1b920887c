using System.Drawing;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// 提示窗口: its colours are set at start from the product's settings.
    /// </summary>
    public class frmTip : Form
    {
        public static Color BgColor = SystemColors.Info;
        public static Color TextColor = SystemColors.InfoText;
    }
}
