using System.Linq;
using System.Windows.Forms;
using DataAgent;
using Entity;

namespace Client
{
    /// <summary>
    /// The pay types of the shop as a row of choices; the default one is chosen at first.
    /// </summary>
    public class ucPayType : UserControl
    {
        private readonly FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill };

        public ucPayType()
        {
            this.Controls.Add(panel);
            this.Height = 34;
        }

        /// <summary>
        /// The pay type chosen.
        /// </summary>
        public MyPayType PayType
        {
            get { return panel.Controls.OfType<RadioButton>().Where(r => r.Checked).Select(r => (MyPayType)r.Tag).FirstOrDefault(); }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (panel.Controls.Count > 0 || Store.DefaultFile == null)
                return;
            var types = new Store().List<MyPayType>();
            foreach (var type in types)
                panel.Controls.Add(new RadioButton
                {
                    Name = "rbPay" + type.Id,
                    Text = type.Name,
                    Tag = type,
                    AutoSize = true,
                    Checked = type.Default == true || (type == types[0] && !types.Any(t => t.Default == true))
                });
        }
    }
}
