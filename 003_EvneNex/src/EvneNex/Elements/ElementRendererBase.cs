/*
 * An empty renderer type that only inherits ITRenderingBase and adds no members.
 */
using System.Drawing.Drawing2D;
using NorsaTec;

namespace EvneNex.Elements
{
    class ElementRendererBase : ITRenderingBase
    {
        public ElementRendererBase()
        {
        }
    }
}
