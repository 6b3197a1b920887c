/*
 * A 32 by 16 picture box used as a switch: each click flips Value, and the Value setter keeps the
 * colour in step, green for on and silver for off.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// 开关图片: 单击切换 Value(开为绿色, 关为灰色)
    /// </summary>
    public class WSPictureBoxEx : PictureBox
    {
        private bool value;

        public WSPictureBoxEx()
        {
            this.Size = new Size(32, 16);
            this.BackColor = Color.Silver;
        }

        public bool Value
        {
            get { return value; }
            set { this.value = value; this.BackColor = value ? Color.LimeGreen : Color.Silver; }
        }

        protected override void OnClick(EventArgs e)
        {
            // Value is flipped before base.OnClick runs, so Click handlers already see the new
            // state.
            this.Value = !this.Value;
            base.OnClick(e);
        }
    }
}
