/*
 * Base for image capture: CaptureImage does nothing and SeeIfNeedsScale returns true, both virtual
 * for derived classes; ImageCaptured reads _ImageCaptured, false unless derived code sets it.
 */
using OpenNETCF.Drawing;
using NorsaTec.GraphicFactory;

namespace NorsaTec.ImageCapture
{
    class ImageCaptureBase
    {
        protected bool _ImageCaptured = false;
        public bool ImageCaptured
        {
            get { return _ImageCaptured; }
        }

        public virtual void CaptureImage(int iMaxResolution, string strImageFileName, ImageCapturedDelegate delImageCaptured)
        {
        }

        public virtual bool SeeIfNeedsScale(int iMaxResolution, string strImageFileName)
        {
            return true;
        }

        // Captured callback syntax
        public delegate void ImageCapturedDelegate();

    }
}
