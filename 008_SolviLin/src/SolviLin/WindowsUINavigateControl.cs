/*
 * Base user control for pages that are navigated to and from; both hooks are empty virtual methods
 * for subclasses to override.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Skins;
using System.Drawing.Design;
using DevExpress.XtraPdfViewer;
using DevExpress.XtraEditors.Container;
using DevExpress.Utils;

namespace SolviLin
{
    public class WindowsUINavigateControl : DevExpress.XtraEditors.XtraUserControl
    {
        public virtual void OnNavigateTo()
        {
        }
        public virtual void OnNavigateFrom()
        {
        }
    }
}
