/*
 * Edits two settings of an image capture element: which camera takes the picture, and the maximum
 * resolution. The host calls Initialize with the element, the parent form and a shared tooltip
 * controller, and Load then fills both combos from enums and selects the stored values. The
 * _bFormLoading guard stops programmatic selections from being written back. A user selection
 * records undo with the old and new enum values, stores the new value and sets the change flag.
 * Each script button opens the script editor for its own property.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using EvneNex;
using EvneNex.Elements;

using NorsaTec;

namespace ValsaRio.ucPromptLayout.InputImageCapture
{
    /// <summary>
    /// Image tab of the image capture element: the device that takes the picture and the largest
    /// size the picture is stored at. Every edit records undo and sets the change flag.
    /// </summary>
    public partial class ucInputImageCaptureImage : XtraUserControl
    {
        private ITElement _Element;
        protected frmPromptLayout _ParentForm;
        /// <summary>
        /// Set during UpdateStatus and Load, so that the selection handlers ignore changes made by
        /// code.
        /// </summary>
        private bool _bFormLoading;

        public ucInputImageCaptureImage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds the script buttons to the element's properties and shares the tooltip
        /// controller. For any other element type the buttons stay unbound and the handlers do
        /// nothing.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
        {
            _Element = Element;
            _ParentForm = ParentForm;

            // Both script buttons use the controller passed in, so their tooltips go through the
            // host panel's BeforeShow handler.
            this.fnCamera.ToolTipController = TTC;
            this.fnMaxResolution.ToolTipController = TTC;

            ITInputImageCapture imageCapture = _Element as ITInputImageCapture;
            if (imageCapture != null)
            {
                this.fnCamera.SetProperty(imageCapture.Camera);
                this.fnMaxResolution.SetProperty(imageCapture.MaxResolution);
            }
        }

        private void ucInputImageCaptureImage_Load(object sender, EventArgs e)
        {
            _bFormLoading = true;

            // The combos must hold their items before UpdateStatus selects the stored values.
            this.cbCamera.Properties.Items.AddEnum(typeof(ITInput.ImageCaptureCameras));
            // AddEnum fills the combo with the enum's values, which lets UpdateStatus select an
            // item by assigning the enum value itself.
            this.cbMaxResolution.Properties.Items.AddEnum(typeof(ITInput.ImageCaptureResolutions));

            UpdateStatus();

            _bFormLoading = false;
        }

        /// <summary>
        /// Safe to call again after an undo or a script edit; each call re-selects both combos and
        /// refreshes the script button images.
        /// </summary>
        public void UpdateStatus()
        {
            _bFormLoading = true;

            try
            {
                ITInputImageCapture imageCapture = _Element as ITInputImageCapture;
                if (imageCapture != null)
                {
                    // Setting EditValue raises SelectedIndexChanged, and the guard set above turns
                    // that into a no-op.
                    this.cbCamera.EditValue = imageCapture.Camera.DesignValue;
                    this.fnCamera.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(imageCapture.Camera);
                    this.cbMaxResolution.EditValue = imageCapture.MaxResolution.DesignValue;
                    this.fnMaxResolution.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(imageCapture.MaxResolution);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }

            // The guard is cleared after the catch, so an exception during the refresh does not
            // leave the handlers muted.
            _bFormLoading = false;
        }

        private void cbCamera_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;

            ITInputImageCapture imageCapture = this._Element as ITInputImageCapture;
            if (imageCapture != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(imageCapture.Camera, imageCapture.Camera.DesignValue, (ITInput.ImageCaptureCameras)this.cbCamera.EditValue);

                imageCapture.Camera.DesignValue = (ITInput.ImageCaptureCameras)this.cbCamera.EditValue;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        private void fnCamera_Click(object sender, EventArgs e)
        {
            ITInputImageCapture imageCapture = this._Element as ITInputImageCapture;
            if (imageCapture != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(imageCapture.Camera, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void cbMaxResolution_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._bFormLoading)
                return;

            ITInputImageCapture imageCapture = this._Element as ITInputImageCapture;
            if (imageCapture != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(imageCapture.MaxResolution, imageCapture.MaxResolution.DesignValue, (ITInput.ImageCaptureResolutions)this.cbMaxResolution.EditValue);

                // Example: choosing a new entry records the previous resolution and the chosen one
                // for undo, then stores the chosen one.
                imageCapture.MaxResolution.DesignValue = (ITInput.ImageCaptureResolutions)this.cbMaxResolution.EditValue;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();
            }
        }

        private void fnMaxResolution_Click(object sender, EventArgs e)
        {
            ITInputImageCapture imageCapture = this._Element as ITInputImageCapture;
            if (imageCapture != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(imageCapture.MaxResolution, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

    }
}
