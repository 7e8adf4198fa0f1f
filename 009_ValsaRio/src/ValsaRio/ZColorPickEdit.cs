/*
 * Removes one named color from a tab of the color editor's popup by walking its controls: first
 * the popup's tab control, then the page with the given caption, then that page's color list.
 */
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace ValsaRio
{
    class ZColorPickEdit : ColorPickEdit
    {
        public void RemoveColorByName(string strTabPageName, string strColorName)        
        {
            try
            {
                PopupColorPickEditForm pop = this.GetPopupForm() as PopupColorPickEditForm;
                XtraTabControl xtc = pop.Controls.OfType<XtraTabControl>().FirstOrDefault();
                if (xtc != null)
                {
                    XtraTabPage pag = xtc.TabPages.Where(pg => pg.Text == strTabPageName).FirstOrDefault();
                    if (pag != null)
                    {
                        InnerColorListControl icl = pag.Controls.OfType<InnerColorListControl>().FirstOrDefault();
                        if (icl != null)
                        {
                            // Matches colors by equality with Color.FromName; if nothing matches,
                            // Remove gets null. Any failure along the way, including a popup of
                            // another type, is swallowed by the empty catch.
                            var colorItem = icl.Colors.OfType<ColorItem>().Where(c => c.Color == System.Drawing.Color.FromName(strColorName)).FirstOrDefault();
                            icl.Colors.Remove(colorItem);
                        }
                    }
                }
            }
            catch
            {
            }
        }
    }
}
