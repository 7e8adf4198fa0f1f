/*
 * Holds a horizontal and a vertical scale factor, each 1.0 by default, and converts integer
 * coordinates with them. The scaled result is truncated toward zero, so ScaleX(7) with a width of
 * 1.5 gives 10 (from 10.5). The inverse methods divide instead of multiply, so InverseScaleX(10)
 * with 1.5 gives 6, not 7.
 */
using System.Drawing;

namespace NorsaTec
{
    public class ScaleFactor
    {
        private SizeF _ScaleFactor = new SizeF(1.0f, 1.0f);

        public ScaleFactor()
        {

        }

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
        /// SizeF is a struct, so callers get a copy and cannot change the factors through it.
        /// </summary>
        public SizeF GetScaleFactor()
        {
            return _ScaleFactor;
        }

        public int ScaleX(int iX)
        {
            return (int)(iX * _ScaleFactor.Width);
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
