/*
 * Edits program-wide settings held as design values on GlobalCore.Program: name, version, author,
 * description, comments, the collect, program and exit passwords, the protection and override INI
 * passwords, two device flags, screen mode and icon. Load copies each design value into its
 * control with _bFormLoading set, fills the screen mode list and refreshes the function button
 * images. Each editor's change handler only calls SetChanged(true), and FormClosing calls
 * SaveChanges while _bChangesMade is set, which writes the trimmed values back and clears the
 * flag. The icon is chosen through the tbImage buttons, which may copy the file into the ITB
 * folder and register it as a support file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using NorsaTec;
using EvneNex;
using ValsaRio.Properties;

namespace ValsaRio
{
    public partial class frmProgramSettings : ProgramDesignerMDIForm
    {
        /// <summary>
        /// Icon path that SaveChanges stores. It may be a full path or just a file name when the
        /// file lies in the ITB path, while tbImage only ever shows the file name.
        /// </summary>
        private string _strImageFile = "";

        public frmProgramSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns null when the main form reports that a form of this type is already open, so
        /// callers must handle a null result.
        /// </summary>
        public override ProgramDesignerMDIForm Clone()
        {
            if (GlobalCore.MainForm.CheckForFormType(typeof(frmProgramSettings)))
                return null;
            return new frmProgramSettings {Text = Resources.Main_ProgramSettingsTab};
        }

        /// <summary>
        /// The _bFormLoading flag stays set from the first assignment until UpdateStatus has run,
        /// covering every programmatic change the method makes to the controls.
        /// </summary>
        private void frmProgramSettings_Load(object sender, EventArgs e)
        {
            _bFormLoading = true;

            tbProgramName.Text = GlobalCore.Program.ProgramName.DesignValue;
            tbVersion.Text = GlobalCore.Program.ITBVersion.DesignValue;
            tbAuthor.Text = GlobalCore.Program.ProgAuthor.DesignValue;
            tbDescription.Text = GlobalCore.Program.ProgDescription.DesignValue;
            tbComments.Text = GlobalCore.Program.ProgComment.DesignValue;
            tbPwdDelCollect.Text = GlobalCore.Program.PwdCollect.DesignValue;
            tbPwdDelProgram.Text = GlobalCore.Program.PwdProgram.DesignValue;
            tbPwdExit.Text = GlobalCore.Program.PwdExit.DesignValue;
            tbProtectionPassword.Text = GlobalCore.Program.ProtectPassword.DesignValue;
            tbOverrideINIPassword.Text = GlobalCore.Program.OverrideINIPassword.DesignValue;
            
            chkMinOnOK.Checked = GlobalCore.Program.MinimizeOnOK.DesignValue;
            chkNoMfgScanner.Checked = GlobalCore.Program.DoNotOverrideMfgScannerSettings.DesignValue;

            // Load the icon if one has been specified
            _strImageFile = GlobalCore.Program.ProgramImage.DesignValue;
            tbImage.Text = Path.GetFileName(GlobalCore.Program.ProgramImage.DesignValue);
            try
            {
                // Loading is tried only when the stored path exists, and any exception is
                // swallowed, so an unreadable image leaves the picture empty while tbImage still
                // shows its name.
                if (File.Exists(_strImageFile)) pbImage.Load(_strImageFile);
            }
            catch
            {
            }

            // Each item pairs a resource caption with the enum value's string form, and the stored
            // mode is selected by matching that same string; SaveChanges later reads the item data
            // back through SafeInt.
            cbScreenMode.Properties.Items.Add(new GlobalHelpers.ComboBoxItemData(Resources.ProgramSettings_ScreenMode_Normal, GlobalHelpers.SafeEnumToString(ITGlobalEnums.FullScreenMode.Normal)));
            cbScreenMode.Properties.Items.Add(new GlobalHelpers.ComboBoxItemData(Resources.ProgramSettings_ScreenMode_DisabledBars, GlobalHelpers.SafeEnumToString(ITGlobalEnums.FullScreenMode.DisabledBars)));
            cbScreenMode.Properties.Items.Add(new GlobalHelpers.ComboBoxItemData(Resources.ProgramSettings_ScreenMode_CaptionOnly, GlobalHelpers.SafeEnumToString(ITGlobalEnums.FullScreenMode.CaptionOnly)));
            cbScreenMode.Properties.Items.Add(new GlobalHelpers.ComboBoxItemData(Resources.ProgramSettings_ScreenMode_Fullscreen, GlobalHelpers.SafeEnumToString(ITGlobalEnums.FullScreenMode.Fullscreen)));
            GlobalHelpers.SafeSelectComboItemData(cbScreenMode, GlobalHelpers.SafeEnumToString(GlobalCore.Program.FullScreenMode.DesignValue));

            UpdateStatus();

            _bFormLoading = false;
        }

        /// <summary>
        /// Clears the main form's active script and report editors so that no editor stays targeted
        /// while this form has focus.
        /// </summary>
        private void frmProgramSettings_Enter(object sender, EventArgs e)
        {
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.SetActiveScriptEditor(null);
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.SetActiveReportEditor(null);
        }

        /// <summary>
        /// Pending edits are saved without a prompt whenever the form closes.
        /// </summary>
        private void frmProgramSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_bChangesMade)
                SaveChanges();
        }

        /// <summary>
        /// The element toolbar does not apply to program settings, so it is disabled each time this
        /// form becomes active.
        /// </summary>
        private void frmProgramSettings_Activated(object sender, EventArgs e)
        {
            // Disable toolbar tab
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.EnableElementToolbar(false);
        }

        /// <summary>
        /// Save changes to the variable
        /// </summary>
        public override void SaveChanges()
        {

            // Every text value is trimmed before it is stored; for example a version typed as "
            // 1.2 " is saved as "1.2", and a password of only spaces becomes empty.
            GlobalCore.Program.ProgramName.DesignValue = tbProgramName.Text.Trim();
            GlobalCore.Program.ITBVersion.DesignValue = tbVersion.Text.Trim();
            GlobalCore.Program.ProgAuthor.DesignValue = tbAuthor.Text.Trim();
            GlobalCore.Program.ProgDescription.DesignValue = tbDescription.Text.Trim();
            GlobalCore.Program.ProgComment.DesignValue = tbComments.Text.Trim();
            GlobalCore.Program.PwdCollect.DesignValue = tbPwdDelCollect.Text.Trim();
            GlobalCore.Program.PwdProgram.DesignValue = tbPwdDelProgram.Text.Trim();
            GlobalCore.Program.PwdExit.DesignValue = tbPwdExit.Text.Trim();
            GlobalCore.Program.ProtectPassword.DesignValue = tbProtectionPassword.Text.Trim();
            GlobalCore.Program.OverrideINIPassword.DesignValue = tbOverrideINIPassword.Text.Trim();
            
            GlobalCore.Program.MinimizeOnOK.DesignValue = chkMinOnOK.Checked;
            GlobalCore.Program.DoNotOverrideMfgScannerSettings.DesignValue = chkNoMfgScanner.Checked;

            // The path comes from _strImageFile rather than tbImage.Text, so a file copied into
            // the ITB folder is saved as its bare file name.
            GlobalCore.Program.ProgramImage.DesignValue = _strImageFile;

            // If reading or converting the selected screen mode throws, the exception is logged
            // and FullScreenMode keeps its previous value while the other fields are still saved.
            try
            {
                int iMode = GlobalHelpers.SafeInt(GlobalHelpers.SafeComboItemData(cbScreenMode));
                GlobalCore.Program.FullScreenMode.DesignValue = (ITGlobalEnums.FullScreenMode)iMode;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }

            // The changed flag is cleared only after all values are written, and the tree is then
            // refreshed so it shows the new settings.
            SetChanged(false);

            // Update the tree
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.UpdateChildStatus();
        }

        /// <summary>
        /// Update Program menu status
        /// </summary>
        public override void UpdateStatus()
        {
            // Display function values ignored/not ignored
            fnCollect.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(GlobalCore.Program.PwdCollect);
            // The image index is computed from the Program properties, not from the text boxes,
            // and selects one of the two ilFunction images (button or checked).
            fnProgram.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(GlobalCore.Program.PwdProgram);
            fnExit.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(GlobalCore.Program.PwdExit);
        }

        /// <summary>
        /// Value changed
        /// </summary>
        private void tbProgramName_EditValueChanged(object sender, EventArgs e)
        {
            // Like every editor handler below, this only flags the form as changed; nothing
            // reaches GlobalCore.Program until SaveChanges runs.
            SetChanged(true);
        }

        private void tbDescription_EditValueChanged_1(object sender, EventArgs e)
        {
            SetChanged(true);
        }

        private void tbVersion_EditValueChanged(object sender, EventArgs e)
        {
            SetChanged(true);
        }

        private void tbAuthor_EditValueChanged(object sender, EventArgs e)
        {
            SetChanged(true);
        }

        private void tbComments_EditValueChanged(object sender, EventArgs e)
        {
            SetChanged(true);
        }

        private void tbPwdDelCollect_EditValueChanged(object sender, EventArgs e)
        {
            SetChanged(true);
        }

        private void tbPwdDelProgram_EditValueChanged(object sender, EventArgs e)
        {
            SetChanged(true);
        }

        private void tbPwdExit_EditValueChanged(object sender, EventArgs e)
        {
            SetChanged(true);
        }

        private void tbProtectionPassword_EditValueChanged(object sender, EventArgs e)
        {
            SetChanged(true);
        }

        private void tbOverrideINIPassword_EditValueChanged(object sender, EventArgs e)
        {
            SetChanged(true);
        }

        private void chkMinOnOK_CheckedChanged(object sender, EventArgs e)
        {
            SetChanged(true);
        }

        private void cbScreenMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetChanged(true);
        }

        private void chkNoMfgScanner_CheckedChanged(object sender, EventArgs e)
        {
            SetChanged(true);
        }

        // Edit functions

        private void fnCollect_Click(object sender, EventArgs e)
        {
            // Opens a script editor on the collect password property using the DRAVEVEX script
            // language; the click does nothing when there is no main form.
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.AddScriptEditorForm(GlobalCore.Program.PwdCollect, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        private void fnProgram_Click(object sender, EventArgs e)
        {
            // Same as the collect button, but for the password that guards deleting the program.
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.AddScriptEditorForm(GlobalCore.Program.PwdProgram, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        private void fnExit_Click(object sender, EventArgs e)
        {
            // Same as the collect button, but for the password that guards exiting the program.
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.AddScriptEditorForm(GlobalCore.Program.PwdExit, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        private void tbImage_EditValueChanged(object sender, EventArgs e)
        {
            SetChanged(true);
        }

        /// <summary>
        /// The designer gives tbImage two buttons: a glyph button whose tag is "X", which clears
        /// the icon, and a default button that opens a file dialog.
        /// </summary>
        private void tbImage_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // See if reset
            if (GlobalHelpers.SafeString(e.Button.Tag)=="X")
            {
                // Clearing non-empty text raises EditValueChanged, which marks the form changed so
                // the cleared icon is saved when it closes.
                tbImage.Text = "";
                _strImageFile = "";
                pbImage.Image = null;
                return;
            }

            // Ask for the file
            XtraOpenFileDialog dlg = new XtraOpenFileDialog();
            dlg.AddExtension = true;
            dlg.CheckFileExists = true;
            dlg.CheckPathExists = true;
            dlg.DefaultExt = Resources.PromptSettings_BackgroundImageExtension;
            dlg.Filter = Resources.PromptSettings_BackgroundImageFilter;
            dlg.Multiselect = false;
            // A cancelled dialog leaves the icon and the changed flag as they were.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                _strImageFile = dlg.FileName;
                tbImage.Text = Path.GetFileName(dlg.FileName);
                try
                {
                    // Attempt to load
                    pbImage.Load(dlg.FileName);

                    // See if should ask to copy into ITB folder
                    if (GlobalCore.Program.GetITBDirectory().Length > 0)
                    {
                        // The copy offer appears only when the program has an ITB directory and
                        // the chosen file lies outside it.
                        if (!GlobalCore.Program.IsFileInITBPath(_strImageFile))
                        {
                            if (XtraMessageBox.Show(Resources.ButtonAskCopyFile, Resources.ButtonAskCopyFileTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                string strSourceFile = _strImageFile;
                                // The target path is computed before the copy runs, and the copy
                                // overwrites any existing file; a failed copy is ignored, so
                                // _strImageFile still points at the target.
                                _strImageFile = GlobalCore.Program.ConvertPathToITBPath(_strImageFile, true);

                                // Copy file
                                try
                                {
                                    File.Copy(strSourceFile, _strImageFile, true);
                                }
                                catch
                                {
                                }
                            }
                        }
                    }

                    // Keep just the file name if in our path
                    if (GlobalCore.Program.IsFileInITBPath(_strImageFile))
                        _strImageFile = Path.GetFileName(_strImageFile);

                    // Add this file to our list of support files since this is not always set by other programs AdHoc.
                    // Note, this does not generate a "potentially unsafe" link, because the program is not directly referencing the support files by it's own special setup.
                    if (GlobalCore.Program.listSupportFiles.AddUniqueFile(_strImageFile, true))
                    {
                        // Inform them
                        XtraMessageBox.Show(Resources.SupportFileAdded, Resources.SupportFileAdded_Title, MessageBoxButtons.OK, MessageBoxIcon.Information);

                        // Update status to reflect added files
                        if (GlobalCore.MainForm != null)
                            GlobalCore.MainForm.UpdateChildStatus();
                    }
                }
                catch
                {
                    // Any exception from loading the image, asking about the copy or updating the
                    // support list ends up here, yet the chosen file name is kept in tbImage and
                    // _strImageFile.
                    XtraMessageBox.Show(Resources.ProgramSettings_LoadIconError, Resources.ProgramSettings_LoadIconErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                
                // The form is marked changed even when loading failed, so the chosen path is saved
                // on close.
                SetChanged(true);
            }
        }
    }
}
