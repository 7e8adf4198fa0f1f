using System.Drawing;
using System.Drawing.Imaging;

namespace VeldeZo
{
    /// <summary>
    /// Makes the grey copy of an image that a disabled button or image shows.
    /// </summary>
    class GrayScaleImage
    {
        /// <summary>
        /// Returns a new bitmap of the same size in shades of grey (luminance weights 0.3, 0.59,
        /// 0.11), keeping transparency. The caller disposes it; the source is not changed.
        /// </summary>
        public static Bitmap MakeGrayscale(Image imgSource)
        {
            Bitmap bmpGray = new Bitmap(imgSource.Width, imgSource.Height);
            ColorMatrix matrix = new ColorMatrix(new float[][]
            {
                new float[] { 0.3f, 0.3f, 0.3f, 0, 0 },
                new float[] { 0.59f, 0.59f, 0.59f, 0, 0 },
                new float[] { 0.11f, 0.11f, 0.11f, 0, 0 },
                new float[] { 0, 0, 0, 1, 0 },
                new float[] { 0, 0, 0, 0, 1 }
            });
            using (Graphics graf = Graphics.FromImage(bmpGray))
            using (ImageAttributes attributes = new ImageAttributes())
            {
                attributes.SetColorMatrix(matrix);
                graf.DrawImage(imgSource, new Rectangle(0, 0, imgSource.Width, imgSource.Height), 0, 0, imgSource.Width, imgSource.Height, GraphicsUnit.Pixel, attributes);
            }
            return bmpGray;
        }
    }
}
