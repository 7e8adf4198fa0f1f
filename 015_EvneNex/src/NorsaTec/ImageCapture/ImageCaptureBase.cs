/*
 * Default image capture whose CaptureImage does nothing and never calls its callback.
 */
using EvneNex;

namespace NorsaTec.ImageCapture
{
    internal class ImageCaptureBase
    {
        public delegate void ImageCapturedDelegate();

        protected bool _ImageCaptured = false;
        public bool ImageCaptured { get { return _ImageCaptured; } }

        public virtual void CaptureImage(int iMaxResolution, string strImageFileName, ImageCapturedDelegate delImageCaptured)
        {
        }

        public virtual bool SeeIfNeedsScale(int iMaxResolution, string strImageFileName)
        {
            // The default always reports that scaling is needed.
            return true;
        }
    }
}
