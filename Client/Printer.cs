/*
 * Prints a titled list on the default printer as one document. The page handler draws the title at
 * the top left, then each item's ToString on its own line, moving down by the font height plus a
 * small gap.
 */
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;

namespace Printer.Common
{
    /// <summary>
    /// Prints a list of records under a title, one line per record (its ToString).
    /// </summary>
    public static class Printer
    {
        public static void Print(string title, IList items)
        {
            using (var document = new PrintDocument { DocumentName = title, PrintController = new StandardPrintController() })
            using (var font = new Font(SystemFonts.DefaultFont.FontFamily, 10))
            using (var titleFont = new Font(SystemFonts.DefaultFont.FontFamily, 14, FontStyle.Bold))
            {
                // Everything goes on one page. HasMorePages is never set, so items below the page
                // edge are not carried onto another page.
                document.PrintPage += (s, e) =>
                {
                    float y = 20;
                    e.Graphics.DrawString(title, titleFont, Brushes.Black, 20, y);
                    y += titleFont.GetHeight(e.Graphics) + 8;
                    foreach (var item in items)
                    {
                        e.Graphics.DrawString(item.ToString(), font, Brushes.Black, 20, y);
                        y += font.GetHeight(e.Graphics) + 2;
                    }
                };
                // Print runs inside the using block, so both fonts are still undisposed while the
                // handler draws.
                document.Print();
            }
        }
    }
}
