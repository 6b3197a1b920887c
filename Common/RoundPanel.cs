using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// A panel of the shop's look.
    /// </summary>
    public class RoundPanel : Panel
    {
    }
}
