using System.Windows.Forms;

namespace ValsaRio
{
    /// <summary>
    /// List view whose first column is edited through a combo box that the owning form lays over
    /// the clicked row (see frmValidationFileIndex). Scrolling moves the rows away from the combo,
    /// so the list takes the focus when it scrolls: the combo's Leave handler then stores the value
    /// and hides it.
    /// </summary>
    public class ucListViewCombobox : ListView
    {
        private const int WM_HSCROLL = 0x0114;
        private const int WM_VSCROLL = 0x0115;
        private const int WM_MOUSEWHEEL = 0x020A;

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_HSCROLL || m.Msg == WM_VSCROLL || m.Msg == WM_MOUSEWHEEL)
            {
                if (!Focused)
                {
                    Focus();
                }
            }

            base.WndProc(ref m);
        }
    }
}
