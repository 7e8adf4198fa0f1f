/*
 * Base renderer holding a per-instance scale factor and a DrawElement that draws nothing until a
 * derived renderer overrides it.
 */
using System.Windows.Forms;
using System.Drawing;
using NorsaTec;

namespace EvneNex.Elements
{
    class ElementRendererBase : ITRenderingBase
    {
        protected ScaleFactor _ScaleFactor = new ScaleFactor();

        /// <summary>
        /// The base body is empty, so calling it is a no-op.
        /// </summary>
        internal virtual void DrawElement(Graphics graf, ITElement element, SizeF szScale, Rectangle ClientDimensions, string strLayoutName)
        { }
    }
}
