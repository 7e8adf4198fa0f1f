using EvneNex.Reports;

namespace ValsaRio.ucReportEditor
{
    /// <summary>
    /// Base of the report editor's settings panels: the report, the object whose settings a panel
    /// shows (null for the report's own panel) and the editor that hosts it.
    /// </summary>
    internal class ucReportEditor_Base : DevExpress.XtraEditors.XtraUserControl
    {
        protected ITReport _report;
        protected ITReportObject _object;
        protected frmReportEditor _ParentForm;

        /// <summary>
        /// Set while a panel fills its editors, so their change handlers don't write back.
        /// </summary>
        protected bool _bFormLoading = false;

        /// <summary>
        /// Called once the panel is on the editor.
        /// </summary>
        public virtual void Initialize(frmReportEditor frmParent)
        {
            _ParentForm = frmParent;
        }

        public virtual void UpdateStatus()
        {
        }

        /// <summary>
        /// An object inside the panel's object (a table's cell) has been selected.
        /// </summary>
        public virtual void SetContainedObject(ITReportObject Obj)
        {
        }
    }
}
