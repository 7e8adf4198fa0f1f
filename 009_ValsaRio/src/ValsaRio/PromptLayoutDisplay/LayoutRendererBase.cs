/*
 * Base renderer whose virtual DrawLayout does nothing until a subclass overrides it.
 */
using System.Drawing;

using EvneNex;

namespace ValsaRio.PromptLayoutDisplay
{
    class LayoutRendererBase : ITRenderingBase
    {
        internal virtual void DrawLayout(Graphics graf, EvneNex.PromptLayout.ITPromptLayout Layout, SizeF szScale, Rectangle ClientDimensions)
        {
        }
    }
}
