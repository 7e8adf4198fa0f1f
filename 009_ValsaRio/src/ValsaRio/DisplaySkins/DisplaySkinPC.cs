/*
 * Draws only the shared device frame with no status bar, so after RenderSkin the layout's usable
 * size stays equal to its full design size.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

using NorsaTec;
using EvneNex;
using System.Windows.Forms;
using EvneNex.PromptLayout;
namespace ValsaRio.DisplaySkins
{
    class DisplaySkinPC : DisplaySkin
    {
        public DisplaySkinPC(EvneNex.PromptLayout.ITPromptLayout Layout, bool DrawFrame)
            :base(Layout, DrawFrame)
        {
        }

        public override void RenderSkin(Graphics graf)
        {
            base.RenderSkin(graf);
            RenderOutline(graf);
        }

    }
}
