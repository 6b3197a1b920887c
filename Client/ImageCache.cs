using System.Drawing;
using System.IO;

namespace Client
{
    /// <summary>
    /// The goods pictures shown by the tiles: Get loads the picture file a goods names (null when
    /// there is none), Del frees it again when the tile goes.
    /// </summary>
    public class ImageCache
    {
        public static readonly ImageCache Instance = new ImageCache();

        public Image Get(string file)
        {
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
                return null;
            using (var image = Image.FromFile(file))
                return new Bitmap(image);
        }

        public void Del(Image image)
        {
            if (image != null)
                image.Dispose();
        }
    }
}
