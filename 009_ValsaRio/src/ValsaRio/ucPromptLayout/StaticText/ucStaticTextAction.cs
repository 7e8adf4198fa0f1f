/*
 * Edits the click and double-click scripts of a static text element in the prompt layout editor.
 * Initialize stores the element and parent form, gives both buttons a tooltip controller supplied
 * by the caller, and binds each button to its script property. On Load, each button's icon is set
 * from that property. Clicking a button opens the main form's script editor on it.
 */
using System;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using NorsaTec;
using EvneNex.Elements;

namespace ValsaRio.ucPromptLayout.StaticText
{
    public partial class ucStaticTextAction : XtraUserControl
    {
        #region Fields / Constructor / Initialize

        private ITElement _Element;
        protected frmPromptLayout _ParentForm;

        public ucStaticTextAction()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call this before the control loads, because the Load handler reads _Element, and while
        /// it is null the buttons are neither bound nor given new icons. An element that is not
        /// ITStaticText leaves both buttons unbound.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, ToolTipController TTC)
        {
            _Element = Element;
            _ParentForm = ParentForm;
            btnClickEvent.ToolTipController = TTC;
            btnDblClickEvent.ToolTipController = TTC;

            ITStaticText ITTI = _Element as ITStaticText;
            if (ITTI != null)
            {
                btnClickEvent.SetProperty(ITTI.ClickedEvent);
                btnDblClickEvent.SetProperty(ITTI.DoubleClickedEvent);
            }
        }
        #endregion Fields / Constructor / Initialize

        #region Form Load

        private void ucStaticTextAction_Load(object sender, EventArgs e)
        {
            UpdateStatus();
        }

        /// <summary>
        /// This is public so callers can refresh the icons after a script changes.
        /// GetFunctionButtonImageIndex returns an index into ilFunction, which holds two images.
        /// </summary>
        public void UpdateStatus()
        {
            ITStaticText ITTI = _Element as ITStaticText;
            if (ITTI != null)
            {
                btnClickEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ITTI.ClickedEvent);
                btnDblClickEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ITTI.DoubleClickedEvent);
            }
        }
        #endregion Form Load

        #region EDIT EVENTS

        /// <summary>
        /// Nothing happens when there is no main form to host the editor.
        /// </summary>
        private void btnClickEvent_Click(object sender, EventArgs e)
        {
            ITStaticText ITTI = _Element as ITStaticText;
            if (ITTI != null)
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(ITTI.ClickedEvent, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }

        private void btnDblClickEvent_Click(object sender, EventArgs e)
        {
            ITStaticText ITTI = _Element as ITStaticText;
            if (ITTI != null)
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(ITTI.DoubleClickedEvent, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }
        #endregion EDIT EVENTS
    }
}
