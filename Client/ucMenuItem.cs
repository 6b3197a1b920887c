/*
 * A clickable menu tile showing a title, description and image. While the mouse is over it, it
 * turns to the primary colour with white text and a hand cursor, and it returns to white on leave.
 * Clicks on the control are re-raised through the ControlClick delegate with the tile itself as
 * sender.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// 左侧主菜单-菜单项
    /// </summary>
    public partial class ucMenuItem : UserControl
    {
        /// <summary>
        /// 点击事件
        /// </summary>
        public EventHandler ControlClick;

        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            get { return this.lblTitle.Text; }
            set { this.lblTitle.Text = value; }
        }

        /// <summary>
        /// 描述
        /// </summary>
        public string Description
        {
            get { return this.lblDescription.Text; }
            set { this.lblDescription.Text = value; }
        }

        /// <summary>
        /// 图片
        /// </summary>
        public Image Icon
        {
            get { return this.pictureBox1.Image; }
            set { this.pictureBox1.Image = value; }
        }

        public ucMenuItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starting in the normal colours replaces whatever colours the designer set.
        /// </summary>
        private void ucMenuItem_Load(object sender, EventArgs e)
        {
            // 设置为基本色
            NormalSet();
        }

        /// <summary>
        /// 当前控件鼠标指上
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucMenuItem_MouseEnter(object sender, EventArgs e)
        {
            // 设置为高亮色
            HighlightSet();
        }

        /// <summary>
        /// 当前控件鼠标离开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucMenuItem_MouseLeave(object sender, EventArgs e)
        {
            // 设置为基本色
            NormalSet();
        }

        /// <summary>
        /// 左侧主菜单-菜单项高亮色
        /// </summary>
        private void HighlightSet()
        {
            // The highlight and normal styles mirror each other: every property set here is reset
            // in NormalSet.
            Cursor = Cursors.Hand;
            this.BackColor = ColorConfig.Primary;
            this.lblTitle.ForeColor = Color.White;
            this.lblDescription.ForeColor = Color.White;
        }

        /// <summary>
        /// 左侧主菜单-菜单项基本色
        /// </summary>
        private void NormalSet()
        {
            Cursor = Cursors.Default;
            this.BackColor = Color.White;
            this.lblTitle.ForeColor = ColorConfig.Primary;
            this.lblDescription.ForeColor = ColorConfig.Primary;
        }

        /// <summary>
        /// 当前控件点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucMenuItem_Click(object sender, EventArgs e)
        {
            // ControlClick is a public field, not an event, so outside code may replace or call
            // it; the null check covers the unassigned case.
            if (this.ControlClick != null)
            {
                this.ControlClick(this, e);
            }
        }

        /// <summary>
        /// 子控件获得焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucMenuItem_EnabledChanged(object sender, EventArgs e)
        {
            // Any change of Enabled, on or off, leaves the tile highlighted until the mouse next
            // leaves it.
            HighlightSet();
        }

        /// <summary>
        ///  子控件获得焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SubContorl_EnabledChanged(object sender, EventArgs e)
        {
            // Same effect as the tile's own handler: any Enabled change highlights the tile.
            HighlightSet();
        }
    }
}
