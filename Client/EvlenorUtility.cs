using System.Windows.Forms;

namespace Client
{
    public static class EvlenorUtility
    {
        /// <summary>
        /// The status a bill list shows at first: the first one, RecordStatus.Default.
        /// </summary>
        public static int GetBillFilterValue()
        {
            return 0;
        }

        /// <summary>
        /// Chooses the status at that place of the combo (none when out of range).
        /// </summary>
        public static void SetFilterValue(ToolStripComboBox combo, int value)
        {
            combo.SelectedIndex = value >= 0 && value < combo.Items.Count ? value : -1;
        }
    }
}
