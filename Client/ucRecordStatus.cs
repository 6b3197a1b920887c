/*
 * A row of four radio buttons filters slips by record status, and "all" starts checked to stand
 * for no status. Each button that becomes checked raises Ok. Status reads the choice back from the
 * Tag of whichever status button is checked, and Setter copies it into a stock filter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Entity;

namespace Client
{
    /// <summary>
    /// 单据状态筛选: 全部、有效、反审、作废; 改选时引发 Ok
    /// </summary>
    public class ucRecordStatus : UserControl
    {
        /// <summary>
        /// rbAll carries no Tag, so Status skips it and yields null while it is checked.
        /// </summary>
        private readonly RadioButton rbAll = new RadioButton { Name = "rbAll", Text = "全部", Checked = true, AutoSize = true };
        private readonly RadioButton rbValid = new RadioButton { Name = "rbValid", Text = "有效", Tag = RecordStatus.Valid, AutoSize = true };
        private readonly RadioButton rbReverse = new RadioButton { Name = "rbReverse", Text = "反审", Tag = RecordStatus.Reverse, AutoSize = true };
        private readonly RadioButton rbDiscard = new RadioButton { Name = "rbDiscard", Text = "作废", Tag = RecordStatus.Discard, AutoSize = true };

        public event EventHandler Ok;

        public ucRecordStatus()
        {
            var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            foreach (var rb in new[] { rbAll, rbValid, rbReverse, rbDiscard })
            {
                flow.Controls.Add(rb);
                // Only the newly checked button raises Ok. The button unchecked in the same switch
                // also fires CheckedChanged but is filtered out here, so one change raises Ok
                // once.
                rb.CheckedChanged += (s, e) => { if (((RadioButton)s).Checked && Ok != null) Ok(this, EventArgs.Empty); };
            }
            this.Controls.Add(flow);
            this.Size = new Size(300, 28);
        }

        /// <summary>
        /// 选中的状态(全部时为 null)
        /// </summary>
        public RecordStatus? Status
        {
            get
            {
                foreach (var rb in new[] { rbValid, rbReverse, rbDiscard })
                    if (rb.Checked)
                        return (RecordStatus)rb.Tag;
                return null;
            }
        }

        /// <summary>
        /// 把选中的状态写入筛选
        /// </summary>
        public void Setter(MyStockFilter filter)
        {
            filter.Status = this.Status;
        }

        /// <summary>
        /// 放在工具栏上时, 由宿主项承载
        /// </summary>
        public static implicit operator ToolStripItem(ucRecordStatus control)
        {
            // Each conversion wraps the control in a new host item.
            return new ToolStripControlHost(control) { Name = control.Name };
        }
    }
}
