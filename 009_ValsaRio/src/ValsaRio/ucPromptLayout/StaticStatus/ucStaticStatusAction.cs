/*
 * Hosts the events panel for a static status element. The caller passes the element, its parent
 * form and a tooltip controller to Initialize. The Load handler then picks the button image, and a
 * click opens a script editor for the element's value-changed script. Each step casts the stored
 * element to the static status type and does nothing when the cast fails.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EvneNex.Elements;
using EvneNex;

namespace ValsaRio.ucPromptLayout.StaticStatus
{
    public partial class ucStaticStatusAction : DevExpress.XtraEditors.XtraUserControl
    {
        private ITElement _Element;
        protected frmPromptLayout _ParentForm;

        public ucStaticStatusAction()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run before the control loads, because the Load handler reads the element stored
        /// here.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
        {
            _Element = Element;
            _ParentForm = ParentForm;

            btnValueChangedEvent.ToolTipController = TTC;

            var staticStat = _Element as ITStaticStatus;
            if (staticStat != null)
            {
                btnValueChangedEvent.SetProperty(staticStat.ValueChangedEvent);
            }
        }

        private void ucStaticStatusAction_Load(object sender, EventArgs e)
        {
            UpdateStatus();
        }

        public void UpdateStatus()
        {
            var staticStat = _Element as ITStaticStatus;
            if (staticStat != null)
            {
                btnValueChangedEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(staticStat.ValueChangedEvent);
            }
        }

        private void btnValueChangedEvent_Click(object sender, EventArgs e)
        {
            var staticStat = _Element as ITStaticStatus;
            // No editor opens while the main form is not set.
            if (staticStat != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(staticStat.ValueChangedEvent, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
    }
}
