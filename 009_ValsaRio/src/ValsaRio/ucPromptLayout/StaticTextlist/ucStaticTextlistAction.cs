/*
 * Edits the click and double-click event scripts of a static text list element through two script
 * buttons. Initialize stores the element and parent form and binds each button to its event
 * script. Load refreshes the button icons, and each button click opens its script in the main
 * form's script editor. If Initialize runs after Load, both icons keep the designer's image index
 * 0 until UpdateStatus is called again.
 */
using DevExpress.XtraEditors;
using static EvneNex.ITGlobalEnums;
using System;
using System.Windows.Forms;
using EvneNex.Elements;
using DevExpress.Utils;

namespace ValsaRio.ucPromptLayout.StaticTextlist
{
    public partial class ucStaticTextlistAction : XtraUserControl
    {
        #region Variables

        /// <summary>
        /// Kept as the general element type; every handler casts it to ITStaticTextlist and does
        /// nothing when the cast fails or the element is null.
        /// </summary>
        private ITElement _Element;
        protected frmPromptLayout _ParentForm;

        #endregion

        #region Constructors

        public ucStaticTextlistAction()
        {
            InitializeComponent();
        }

        #endregion

        #region Control Events

        public void Initialize(ITElement Element, 
                                frmPromptLayout ParentForm, 
                                ToolTipController TTC)
        {
            _Element = Element;
            _ParentForm = ParentForm;

            // Both buttons share the caller's tooltip controller.
            btnClickEvent.ToolTipController = TTC;
            btnDblClickEvent.ToolTipController = TTC;

            var STextlist = _Element as ITStaticTextlist;
            if (STextlist != null)
            {

                btnClickEvent.SetProperty(STextlist.ClickedEvent);
                btnDblClickEvent.SetProperty(STextlist.DoubleClickedEvent);
            }
        }

        private void ucStaticTextlistAction_Load(object sender, EventArgs e)
        {
            UpdateStatus();
        }

        /// <summary>
        /// Sets each button's icon to the ilFunction index that GlobalCore derives from that
        /// button's event script.
        /// </summary>
        public void UpdateStatus()
        {
            var STextlist = _Element as ITStaticTextlist;
            if (STextlist != null)
            {
                
                btnClickEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(STextlist.ClickedEvent);
                btnDblClickEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(STextlist.DoubleClickedEvent);
            }
        }

        private void btnClickEvent_Click(object sender, EventArgs e)
        {
            var STextlist = _Element as ITStaticTextlist;
            // With no main form open, the click is ignored.
            if (STextlist != null)
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(STextlist.ClickedEvent,ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            
        }

        private void btnDblClickEvent_Click(object sender, EventArgs e)
        {
            var STextlist = _Element as ITStaticTextlist;
            if (STextlist != null)
                if (GlobalCore.MainForm != null)
                {
                    // Like the click handler, but opens the double-click script in the same script
                    // language.
                    GlobalCore.MainForm.AddScriptEditorForm(STextlist.DoubleClickedEvent, ScriptLanguage.DRAVEVEXScriptLanguage);
                }
        }

        #endregion
    }
}
