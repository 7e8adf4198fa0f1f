using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using EvneNex.Elements;
using EvneNex.Prompts;
using EvneNex.PromptLayout;

using NorsaTec;

using ValsaRio.Properties;

namespace ValsaRio.ucPromptLayout
{
    public class ucPromptPropertiesBase : XtraUserControl
    {
        #region Protected Variables
        protected frmPromptLayout _ParentForm;
        protected ITElement _Element;
        protected ITPrompt _Prompt;
        protected ITPromptLayout _Layout;
        protected bool _bFormLoading;
        #endregion


        #region Constructors
        public ucPromptPropertiesBase()
        {
            // Do nothing - base class. This is used by the InitializeComponent line in these forms.
        }


        public ucPromptPropertiesBase(ITElement Element, ITPrompt Prompt, frmPromptLayout ParentForm)
        {
            _Element = Element;
            _Prompt = Prompt;
            _ParentForm = ParentForm;
        }
        #endregion


        #region Public Functions
        /// <summary>
        /// This base function needs to be ovewritten by all children.
        /// </summary>
        public virtual void UpdateStatus()
        {

        }


        /// <summary>
        /// This is called by the Prompt layout screen when the selected layout has changed.
        /// </summary>
        public virtual void SelectedLayoutChanged()
        {
            // This should be overwritten by all child classes if needed.
        }


        /// <summary>
        /// Allows us to signal the layout to refresh when something changes.
        /// This is mostly to enhance performance for anything where the text could be
        /// changing rapidly.
        /// </summary>
        public virtual void SignalLayoutRefresh()
        {
            // This should be overwritten by all child classes if needed.
        }


        /// <summary>
        /// Returns an empty string when the child panel has no tabs.
        /// </summary>
        public virtual string GetCurrentlySelectedTab()
        {
            return "";
        }


        public virtual void SetCurrentlySelectedTab(string strTabName)
        {

        }

        /// <summary>
        /// Shows an image open dialog and returns the chosen file as it should be stored: a bare
        /// file name when it lies in the ITB folder, otherwise the full path. Returns an empty
        /// string on cancel. If an exception occurs after a file was picked, it is logged and the
        /// path reached so far is returned.
        /// </summary>
        public string ImageFileBrowse(bool bAllowGIF = false)
        {
            string strResult = "";

            try
            {
                XtraOpenFileDialog fileBrowse = new XtraOpenFileDialog();

                fileBrowse.AddExtension = true;
                fileBrowse.CheckFileExists = true;
                fileBrowse.CheckPathExists = true;
                // bAllowGIF switches both the default extension and the filter to the GIF-capable
                // resource strings.
                fileBrowse.DefaultExt = bAllowGIF ? Resources.PromptSettings_BrowseImageGifExtension : Resources.PromptSettings_BackgroundImageExtension;
                fileBrowse.Filter = bAllowGIF ? Resources.PromptSettings_BrowseImageGifFilter : Resources.PromptSettings_BackgroundImageFilter;
                fileBrowse.Multiselect = false;

                if (fileBrowse.ShowDialog() == DialogResult.OK)
                {
                    strResult = fileBrowse.FileName;

                    // Copy the file to the ITB path which makes it easier for the
                    // run time application to find it.
                    if ((GlobalCore.Program.GetITBDirectory().Length > 0) &&
                        !GlobalCore.Program.IsFileInITBPath(strResult) &&
                        (XtraMessageBox.Show(Resources.ButtonAskCopyFile, Resources.ButtonAskCopyFileTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
                    {
                        // Keep the picked path so the copy has a source after strResult is
                        // rewritten to the ITB location.
                        string tempFile = strResult;

                        strResult = GlobalCore.Program.ConvertPathToITBPath(strResult, true);

                        try
                        {
                            // Overwrites any file of the same name already in the ITB folder. If
                            // the copy fails, strResult still names the ITB location, so the
                            // caller gets that path even though no file was copied there.
                            System.IO.File.Copy(tempFile, strResult, true);
                        }
                        catch
                        {
                            // do nothing
                        }
                    }

                    // A file inside the ITB folder is stored by name only, so
                    // "C:\Proj\ITB\logo.png" becomes "logo.png". Anything outside keeps its full
                    // path.
                    if (GlobalCore.Program.IsFileInITBPath(strResult))
                    {
                        strResult = System.IO.Path.GetFileName(strResult);
                    }

                    // Only a newly added support file shows the message and refreshes the main
                    // form. A duplicate is passed over silently.
                    if (GlobalCore.Program.listSupportFiles.AddUniqueFile(strResult, true))
                    {
                        XtraMessageBox.Show(Resources.SupportFileAdded, Resources.SupportFileAdded_Title, MessageBoxButtons.OK, MessageBoxIcon.Information);

                        if (GlobalCore.MainForm != null)
                        {
                            GlobalCore.MainForm.UpdateChildStatus();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ErrorLogging.LogException(e);
            }

            return strResult;
        }
        #endregion
    }
}
