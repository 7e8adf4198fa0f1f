// Stand-in for the DevExpress WinForms suite (DevExpress.XtraLayout, .Utils): the base of layout items, used by
// the grid's card view fields. Only what the project calls.
namespace DevExpress.XtraLayout
{
    public class BaseLayoutItem : System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }

        public string Name { get; set; }
        public string Text { get; set; }
    }
}

namespace DevExpress.XtraLayout.Utils
{
    /// <summary>Kept for the namespace (no type of it is used).</summary>
    internal static class NamespaceDoc { }
}
