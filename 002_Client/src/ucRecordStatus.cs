using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// The record-status chooser of the lists.
    /// </summary>
    public class ucRecordStatus : UserControl
    {
    }
}
