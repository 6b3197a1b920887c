/*
 * Supplies toolbar images. Each property returns a new blank 16×16 bitmap on every read, so
 * callers never share an image.
 */
using System.Drawing;

namespace Client
{
    /// <summary>
    /// 工具栏图片(空白的占位图)
    /// </summary>
    public static class Res
    {
        private static Image Blank()
        {
            // A new Bitmap stays transparent until something is drawn on it.
            return new Bitmap(16, 16);
        }

        public static Image 添加 { get { return Blank(); } }

        public static Image Filter { get { return Blank(); } }

        public static Image Table { get { return Blank(); } }

        public static Image Refresh { get { return Blank(); } }

        public static Image Search { get { return Blank(); } }

        public static Image Delete { get { return Blank(); } }

        public static Image Barcode { get { return Blank(); } }
    }
}
