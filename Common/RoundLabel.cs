using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// A label of the shop's look: its frame colour and the alignment of its text.
    /// </summary>
    public class RoundLabel : Label
    {
        public Color LineColor { get; set; } = Color.Gainsboro;

        public StringAlignment TextAlignment { get; set; } = StringAlignment.Center;
    }
}
