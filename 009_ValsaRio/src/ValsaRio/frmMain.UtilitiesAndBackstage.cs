/*
 * Runs the main window's debug toolbar, the string-table and program-comparison windows, language
 * switching, settings reset, the skin-dependent palette buttons and the backstage recent-file and
 * recent-folder lists. Pause and stop go to ScriptPause and ScriptStop, and button enable states
 * are derived from IsSimulatorActive and IsSimulatorBroken. Child windows are single-instance: a
 * new MDI child is created only when CheckForFormType returns false or FindCompareScriptForm finds
 * nothing. The backstage lists are rebuilt from _MRUListFiles and _MRUListFolders. Pin toggles
 * write back into those lists and save them, while item clicks hide the backstage and open a
 * program through LoadProgramCheckChanges.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ColorWheel;
using DevExpress.LookAndFeel;
using DevExpress.Customization;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraPrinting;
using DevExpress.XtraRichEdit;
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NorsaTec;
using EvneNex;
using TalnoVik;

namespace ValsaRio
{
    public partial class frmMain : RibbonForm 
    {
        private void barbtnBreak_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ScriptPause();
        }

        private void barbtnStop_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ScriptStop();
        }

        /// <summary>
        /// Opens the script at the current execution point. The most recently used debugger wins:
        /// if it has a current property, one editor opens and the method returns. Otherwise every
        /// debugger in _listDebuggers that has a current property gets an editor, so two stopped
        /// debuggers open two editors.
        /// </summary>
        private void barbtnCurrentLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (_lastDebugger != null)
            {
                if (_lastDebugger.CurrentProperty != null)
                {
                    // The language is always DRAVEVEXScriptLanguage, whatever script the debugger
                    // stopped in.
                    AddScriptEditorForm(_lastDebugger.CurrentProperty, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                    return;
                }
            }

            // Reached when there is no last debugger or it has no current property.
            foreach (TalnoVikDebug debugger in _listDebuggers)
            {
                if (debugger.CurrentProperty != null)
                {
                    AddScriptEditorForm(debugger.CurrentProperty, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }

        /// <summary>
        /// Enable states as a truth table. Active and broken enables Run, Step, Current Line and
        /// Stop and disables Break. Active and running enables Break and Stop only. Inactive
        /// disables all five.
        /// </summary>
        private void UpdateDebugButtons()
        {
            barbtnRun.Enabled = IsSimulatorActive() && IsSimulatorBroken();
            barbtnBreak.Enabled = IsSimulatorActive() && !IsSimulatorBroken();
            barbtnStep.Enabled = IsSimulatorActive() && IsSimulatorBroken();
            barbtnCurrentLine.Enabled = IsSimulatorActive() && IsSimulatorBroken();
            barbtnStop.Enabled = IsSimulatorActive();
            // Does not depend on the simulator: the button is enabled whenever the program holds
            // at least one breakpoint.
            barbtnClearAllBreakpoints.Enabled = GlobalCore.Program.listBreakpoints.Count > 0;
        }

        private void barbtnStringTable_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the string table only when CheckForFormType returns false for it, so a second
            // click does not create a second one.
            if (!CheckForFormType(typeof(ValsaRio.frmStringTable)))
            {
                {
                    var withBlock = new ValsaRio.frmStringTable();
                    withBlock.MdiParent = this;
                    withBlock.Show();
                }
            }
        }

        private void barcustomLanguage_EditValueChanged(object sender, EventArgs e)
        {
            // The order matters: CurrentLanguage is assigned first, the string table is then
            // loaded for that same value, and child windows are refreshed last so they see the new
            // text.
            GlobalCore.CurrentLanguage = GlobalHelpers.SafeString(barcustomLanguage.EditValue);
            GlobalCore.Program.LoadPropertiesFromStringTable(GlobalCore.CurrentLanguage);
            UpdateChildStatus();
        }

        private void barbtnResetSettings_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Only a Yes answer changes anything. No leaves the registry and the window untouched.
            if (XtraMessageBox.Show(ValsaRio.Properties.Resources.ResetSettingsConfirm, ValsaRio.Properties.Resources.ResetSettingsConfirmTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                {
                    var withBlock = Microsoft.Win32.Registry.CurrentUser;
                    // Removes the whole ValsaRio key under the current user. The false argument
                    // means a missing key is ignored instead of raising an exception.
                    withBlock.DeleteSubKeyTree("Software\\ValsaRio", false);
                }
                // Set before Close, so the flag is already true while the form is closing and
                // close-time code can read it.
                _PreventSavingFormSettings = true;
                this.Close();
            }
        }

        /// <summary>
        /// Picks a single existing program file and opens a comparison window for it. If
        /// CheckForFormType reports that one is already open, the chosen file is not used. Any
        /// exception, including from the dialog, is logged rather than shown.
        /// </summary>
        private void barbtnComparePrograms_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                using (XtraOpenFileDialog dlgOpenFile = new XtraOpenFileDialog())
                {
                    dlgOpenFile.DefaultViewMode = DevExpress.Dialogs.Core.View.ViewMode.Thumbnails;
                    dlgOpenFile.Filter = ValsaRio.Properties.Resources.Main_ITBX_ITBZ_ITBP_FileFilter;
                    dlgOpenFile.AddExtension = true;
                    dlgOpenFile.CheckFileExists = true;
                    dlgOpenFile.CheckPathExists = true;
                    dlgOpenFile.DefaultExt = ValsaRio.Properties.Resources.Main_ITBX_DefaultExtension;
                    dlgOpenFile.Multiselect = false;
                    // Cancel skips the comparison entirely. The using block disposes the dialog
                    // either way.
                    if (dlgOpenFile.ShowDialog(this) == DialogResult.OK)
                    {
                        if (!CheckForFormType(typeof(ValsaRio.frmComparePrograms)))
                        {
                            {
                                var withBlock = new ValsaRio.frmComparePrograms(dlgOpenFile.FileName);
                                withBlock.MdiParent = this;
                                withBlock.Show();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Shows a script diff, reusing the one diff window if it exists. An existing window is
        /// activated and then reinitialized with the new names, programs, scripts and languages.
        /// Otherwise a new MDI child is created. Either way the returned form is the one now
        /// showing the diff.
        /// </summary>
        public frmCompareProgramsDiff AddCompareScriptForm(string strScriptName, string strProgram1, string strProgram2, string strScript1, int iLanguage1, string strScript2, int iLanguage2)
        {
            frmCompareProgramsDiff form = FindCompareScriptForm();
            if (form != null)
            {
                form.Activate();
                form.ReinitializeScripts(strScriptName, strProgram1, strProgram2, strScript1, iLanguage1, strScript2, iLanguage2);
            }
            else
            {
                form = new frmCompareProgramsDiff(strScriptName, strProgram1, strProgram2, strScript1, iLanguage1, strScript2, iLanguage2);
                form.MdiParent = this;
                form.Show();
            }
            return form;
        }

        /// <summary>
        /// Locates the diff window in two places: MDI children first, then floating documents of
        /// documentManager's view. The second scan runs only when the first found nothing. The
        /// first match wins, and null is returned when neither scan finds one.
        /// </summary>
        public frmCompareProgramsDiff FindCompareScriptForm()
        {
            frmCompareProgramsDiff formFound = null;
            bool blnSkipDocumentScan = false;
            foreach (Form child in this.MdiChildren)
            {
                frmCompareProgramsDiff member = child as frmCompareProgramsDiff;
                if (member != null)
                {
                    // Marks the floating-document scan as unnecessary.
                    blnSkipDocumentScan = true;
                    formFound = member;
                    break;
                }

            }
            if (!blnSkipDocumentScan)
            {
                {
                    var withBlock = documentManager.View;
                    foreach (BaseDocument doc in withBlock.FloatDocuments)
                    {
                        frmCompareProgramsDiff member = doc.Form as frmCompareProgramsDiff;
                        if (member != null)
                        {
                            blnSkipDocumentScan = true;
                            formFound = member;
                            break;
                        }
                    }
                }
            }
            return formFound;
        }

        /// <summary>
        /// Switches the palette controls to suit the active skin. Under The Bezier, the palette
        /// selector is shown, the colour scheme button is hidden and both skin mask colours are
        /// cleared. Under any other skin the two buttons swap visibility and the mask colours are
        /// left as they are.
        /// </summary>
        private void Default_StyleChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (UserLookAndFeel.Default.SkinName == "The Bezier")
                {
                    bbiBezierSwatch.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    bbiColorScheme.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinMaskColor = Color.Empty;
                    DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinMaskColor2 = Color.Empty;
                }
                else
                {
                    bbiBezierSwatch.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    bbiColorScheme.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        private void bbiBezierSwatch_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The palette selector is shown modally and disposed as soon as it closes.
            using (SvgSkinPaletteSelector selector = new SvgSkinPaletteSelector(this))
            {
                selector.ShowDialog();
            }
        }
        private void bbiColorScheme_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The colour wheel is shown modelessly and is not disposed here.
            var wheelForm = new ColorWheelForm();
            wheelForm.Show();
        }
        private void backstageControl_Showing(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds both backstage panels from the MRU lists, clearing them first so entries are
        /// not duplicated. One pin item is added per entry, in list order. Caption is only the last
        /// path segment: a file like C:\Work\a.itbx shows a.itbx, and a folder ending in a
        /// separator shows an empty caption. Description keeps the full path, which the click and
        /// pin handlers use as their key. Failures are logged, possibly leaving a panel partly
        /// filled.
        /// </summary>
        private void RefreshBackstage()
        {
            try
            {
                {
                    var withBlock = recentStackPanelFiles;
                    withBlock.Items.Clear();
                    foreach (MRUArrayList.MRUItem item in _MRUListFiles)
                    {
                        var pItem = new RecentPinItem();
                        pItem.Caption = System.IO.Path.GetFileName(item.strName);
                        pItem.Description = item.strName;
                        pItem.PinButtonChecked = item.bPinned;
                        pItem.Glyph = ValsaRio.Properties.Resources.ITBX;
                        // Handlers are attached to each new item. The previous items were removed
                        // by Clear above.
                        pItem.ItemClick += PinFile_ItemClick;
                        pItem.PinButtonCheckedChanged += PinFile_PinButtonCheckedChanged;
                        withBlock.Items.Add(pItem);
                    }
                }
                {
                    var withBlock = recentStackPanelFolders;
                    withBlock.Items.Clear();
                    foreach (MRUArrayList.MRUItem item in _MRUListFolders)
                    {
                        var pItem = new RecentPinItem();
                        pItem.Caption = System.IO.Path.GetFileName(item.strName);
                        pItem.Description = item.strName;
                        pItem.PinButtonChecked = item.bPinned;
                        pItem.Glyph = ValsaRio.Properties.Resources.Folder;
                        pItem.ItemClick += PinFolder_ItemClick;
                        pItem.PinButtonCheckedChanged += PinFolder_PinButtonCheckedChanged;
                        withBlock.Items.Add(pItem);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Opening a recent file hides the backstage first, then loads the full path from
        /// Description through LoadProgramCheckChanges.
        /// </summary>
        private void PinFile_ItemClick(object sender, RecentItemEventArgs e)
        {
            try
            {
                // Events for items that are not RecentPinItem are ignored.
                var item = e.Item as RecentPinItem;
                if (item != null)
                {
                    ribbonMain.HideApplicationButtonContentControl();
                    LoadProgramCheckChanges(item.Description);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Copies the pin state back to the matching file entry, found by full path, then saves and
        /// refreshes the list. If no entry matches, nothing is saved.
        /// </summary>
        private void PinFile_PinButtonCheckedChanged(object sender, RecentItemEventArgs e)
        {
            try
            {
                var item = e.Item as RecentPinItem;
                if (item != null)
                {
                    var entry = _MRUListFiles.FindItemByName(item.Description);
                    if (entry != null)
                    {
                        entry.bPinned = item.PinButtonChecked;
                        _MRUListFiles.SaveAndRefreshList();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// A recent folder is not opened directly. It becomes the initial directory of a file
        /// dialog, and a program is loaded only if the user confirms a file there.
        /// </summary>
        private void PinFolder_ItemClick(object sender, RecentItemEventArgs e)
        {
            try
            {
                var item = e.Item as RecentPinItem;
                if (item != null)
                {
                    using (XtraOpenFileDialog dlgOpenFile = new XtraOpenFileDialog())
                    {
                        dlgOpenFile.DefaultViewMode = DevExpress.Dialogs.Core.View.ViewMode.Thumbnails;
                        dlgOpenFile.Filter = ValsaRio.Properties.Resources.Main_ITBX_ITBZ_ITBP_FileFilter;
                        dlgOpenFile.AddExtension = true;
                        dlgOpenFile.CheckFileExists = true;
                        dlgOpenFile.CheckPathExists = true;
                        dlgOpenFile.InitialDirectory = item.Description;
                        dlgOpenFile.DefaultExt = ValsaRio.Properties.Resources.Main_ITBX_DefaultExtension;
                        dlgOpenFile.Multiselect = false;
                        if (dlgOpenFile.ShowDialog(this) == DialogResult.OK)
                        {
                            ribbonMain.HideApplicationButtonContentControl();
                            LoadProgramCheckChanges(dlgOpenFile.FileName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Same write-back as for files, but against the folder list.
        /// </summary>
        private void PinFolder_PinButtonCheckedChanged(object sender, RecentItemEventArgs e)
        {
            try
            {
                var item = e.Item as RecentPinItem;
                if (item != null)
                {
                    var entry = _MRUListFolders.FindItemByName(item.Description);
                    if (entry != null)
                    {
                        entry.bPinned = item.PinButtonChecked;
                        _MRUListFolders.SaveAndRefreshList();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        private void barUpdate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void timerUpdateCheck_Tick(object sender, EventArgs e)
        {
        }
        private void barRevert_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void BarConfigIni_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Designer components are disposed only when disposing is true. The base class is disposed
        /// in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
