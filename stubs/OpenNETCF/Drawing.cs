// Stand-in for OpenNETCF.Drawing (Smart Device Framework): image rotation, done with GDI+ RotateFlip.
using System.Drawing;

namespace OpenNETCF.Drawing
{
    public enum RotationAngle
    {
        Clockwise90 = 90,
        Clockwise180 = 180,
        Clockwise270 = 270,
    }
}

namespace OpenNETCF.Drawing.Imaging
{
    public static class ImageUtils
    {
        /// <summary>
        /// Returns a rotated copy; the source bitmap is left as it is.
        /// </summary>
        public static Bitmap Rotate(Bitmap bitmap, OpenNETCF.Drawing.RotationAngle angle)
        {
            Bitmap rotated = new Bitmap(bitmap);
            switch (angle)
            {
                case OpenNETCF.Drawing.RotationAngle.Clockwise90:
                    rotated.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    break;
                case OpenNETCF.Drawing.RotationAngle.Clockwise180:
                    rotated.RotateFlip(RotateFlipType.Rotate180FlipNone);
                    break;
                case OpenNETCF.Drawing.RotationAngle.Clockwise270:
                    rotated.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    break;
            }
            return rotated;
        }
    }
}
