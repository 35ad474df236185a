using System.Drawing;

namespace VideoConVerterApp.Profile
{
    public class ImageHelper
    {
        /// <summary>
        /// Cuts one icon out of a sheet; null when the rectangle is outside the sheet
        /// </summary>
        public static Bitmap GetImageFromImageFile(Image image, int x, int y, int width, int height)
        {
            Rectangle rect = new Rectangle(x, y, width, height);
            if (!new Rectangle(Point.Empty, image.Size).Contains(rect))
            {
                return null;
            }
            return ((Bitmap)image).Clone(rect, image.PixelFormat);
        }
    }
}
