using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// A label drawn with round corners.
    /// </summary>
    public class RoundLabel : Label
    {
    }
}
