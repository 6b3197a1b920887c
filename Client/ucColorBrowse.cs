using System.Linq;
using System.Windows.Forms;
using DataAgent;
using Entity;
using Newtonsoft.Json;

namespace Client
{
    /// <summary>
    /// Chooses goods models from the list of the shop's models; ModelIDs gives the chosen ids as a
    /// JSON array, or null when none is chosen.
    /// </summary>
    public class ucColorBrowse : UserControl
    {
        public readonly ListBox lstModels = new ListBox { Dock = DockStyle.Fill, DisplayMember = "Name", Name = "lstModels" };

        public ucColorBrowse()
        {
            Controls.Add(lstModels);
            if (Store.DefaultFile != null)
                lstModels.Items.AddRange(new Store().List<MyModel>().ToArray());
        }

        public bool IsMulitSelect
        {
            get { return lstModels.SelectionMode == SelectionMode.MultiExtended; }
            set { lstModels.SelectionMode = value ? SelectionMode.MultiExtended : SelectionMode.One; }
        }

        public string ModelIDs
        {
            get
            {
                if (lstModels.SelectedItems.Count == 0)
                    return null;
                return JsonConvert.SerializeObject(lstModels.SelectedItems.Cast<MyModel>().Select(m => (long)m.Id).ToArray());
            }
        }

        public void Clear()
        {
            lstModels.ClearSelected();
        }
    }
}
