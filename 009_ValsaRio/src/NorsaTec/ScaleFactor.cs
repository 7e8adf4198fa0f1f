/*
 * Holds a horizontal and a vertical scale factor, both 1.0 by default, and converts integer
 * coordinates to scaled values and back.
 */
using System.Drawing;

namespace NorsaTec
{
    public class ScaleFactor
    {
        private SizeF _ScaleFactor = new SizeF(1.0f, 1.0f);

        public ScaleFactor() { }

        public ScaleFactor(float X, float Y)
        {
            _ScaleFactor.Width = X;
            _ScaleFactor.Height = Y;
        }

        public void SetScaleFactor(SizeF szSize)
        {
            _ScaleFactor.Width = szSize.Width;
            _ScaleFactor.Height = szSize.Height;
        }

        /// <summary>
        /// SizeF is a struct, so this returns a copy, and changing it does not alter the stored
        /// factor.
        /// </summary>
        public SizeF GetScaleFactor()
        {
            return _ScaleFactor;
        }

        /// <summary>
        /// The product is truncated toward zero, so 7 at a factor of 1.5 gives 10, and
        /// InverseScaleX of 10 then gives 6, not 7.
        /// </summary>
        public int ScaleX(int iX)
        {
            return (int) (iX * _ScaleFactor.Width);
        }

        public int ScaleY(int iY)
        {
            return (int)(iY * _ScaleFactor.Height);
        }

        public int InverseScaleX(int iX)
        {
            return (int)(iX / _ScaleFactor.Width);
        }

        public int InverseScaleY(int iY)
        {
            return (int)(iY / _ScaleFactor.Height);
        }
    }
}
