/*
 * Property panel for one prompt element that puts seven sub-editors on tabs: Basic, Position,
 * Font, Appearance, Image, Caption and Action. On load, each sub-editor receives the same element,
 * parent form and tooltip controller, and then all are refreshed once. Layout changes reach only
 * the position and font editors. Tab selection is saved and restored by the tab's caption text.
 */
using System;
using System.Data;
using System.Windows.Forms;

using EvneNex.Elements;
using EvneNex.Prompts;
using DevExpress.XtraTab;

namespace ValsaRio.ucPromptLayout.InputImageCapture
{
    #region "ucInputButtonProperties"
    public partial class ucInputImageCaptureProperties : ucPromptPropertiesBase
    {
        #region "Constructor / Destructor"
        public ucInputImageCaptureProperties(ITElement Element, ITPrompt Prompt, frmPromptLayout ParentForm) : base(Element, Prompt, ParentForm)
        {
            InitializeComponent();

            // Fixing the minimum scroll size at the designer size (513x540) makes the container
            // scroll when the panel is shrunk, instead of squeezing the tab control.
            this.xtraScrollableControlButtonProperties.AutoScrollMinSize = xtraScrollableControlButtonProperties.Size;
        }
       
        #endregion

        #region "Load Properties"
        private void ucInputImageCaptureProperties_Load(System.Object sender, System.EventArgs e)
        {
            try
            {
                // The flag stays true across every Initialize call and the first UpdateStatus
                // below.
                _bFormLoading = true;

                ITInputButton objInputButton = _Element as ITInputButton;

                // All seven sub-editors share this panel's tooltip controller.
                this.ucInputButtonBasic.Initialize(_Element, _ParentForm, this.tooltipCtrl);
                this.ucElementPosition.Initialize(_Element, _ParentForm, this.tooltipCtrl);
                this.ucElementFont.Initialize(_Element, _ParentForm, this.tooltipCtrl);
                this.ucInputButtonAppearance.Initialize(_Element, _ParentForm, this.tooltipCtrl);
                this.ucInputImageCaptureImage.Initialize(_Element, _ParentForm, this.tooltipCtrl);
                this.ucInputImageCaptureCaption.Initialize(_Element, _ParentForm, this.tooltipCtrl);
                this.ucInputImageCaptureAction.Initialize(_Element, _ParentForm, this.tooltipCtrl);

                // This runs only after every Initialize call, so each sub-editor has its element
                // before it is refreshed.
                UpdateStatus();

                _bFormLoading = false;
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }
        #endregion

        #region "Public Methods"
        public override void UpdateStatus()
        {
            try
            {

                ITInputButton objElement = _Element as ITInputButton;

                this.ucInputButtonBasic.UpdateStatus();
                this.ucInputButtonAppearance.UpdateStatus();
                this.ucInputImageCaptureImage.UpdateStatus();
                this.ucInputImageCaptureCaption.UpdateStatus();
                this.ucInputImageCaptureAction.UpdateStatus();

                // Position and font are refreshed through SelectedLayoutChanged rather than
                // UpdateStatus.
                this.ucElementPosition.SelectedLayoutChanged();
                this.ucElementFont.SelectedLayoutChanged();

            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }
        /// <summary>
        /// With no parent form, _Layout keeps its previous value, but the two editors are still
        /// notified.
        /// </summary>
        public override void SelectedLayoutChanged()
        {
            if (_ParentForm != null)
            {
                _Layout = _ParentForm.GetCurrentlySelectedLayout();
            }

            this.ucElementPosition.SelectedLayoutChanged();
            this.ucElementFont.SelectedLayoutChanged();
        }
        /// <summary>
        /// Only the position editor is told about a layout refresh; the font editor is not.
        /// </summary>
        public override void SignalLayoutRefresh()
        {
            this.ucElementPosition.SelectedLayoutChanged();
        }
        /// <summary>
        /// Returns the selected page's caption, or "" when no page is selected or an exception is
        /// logged.
        /// </summary>
        public override string GetCurrentlySelectedTab()
        {
            string strTabName = "";
            try
            {
                if (this.xtraTabControl.SelectedTabPage != null)
                {
                    strTabName = this.xtraTabControl.SelectedTabPage.Text;
                }
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
            return strTabName;
        }
        /// <summary>
        /// Matching ignores case, so "font" selects the Font tab. The first match wins, and an
        /// unknown name leaves the selection unchanged.
        /// </summary>
        public override void SetCurrentlySelectedTab(string strTabName)
        {
            try
            {
                foreach (DevExpress.XtraTab.XtraTabPage tabPage in this.xtraTabControl.TabPages)
                {
                    if (string.Compare(tabPage.Text, strTabName, true) == 0)
                    {
                        this.xtraTabControl.SelectedTabPage = tabPage;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }

        #endregion
    }
    #endregion
}
