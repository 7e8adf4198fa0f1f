// Stand-in for Microsoft.WindowsCE.Forms (.NET Compact Framework): the device's screen orientation. The
// Compact Framework's ScreenOrientation enum is the desktop's System.Windows.Forms.ScreenOrientation (same
// values), so the callers that import both namespaces see one enum. A desktop screen is not rotated, so the
// setting is only kept here.
using System.Windows.Forms;

namespace Microsoft.WindowsCE.Forms
{
    public static class SystemSettings
    {
        public static ScreenOrientation ScreenOrientation { get; set; }
    }
}
