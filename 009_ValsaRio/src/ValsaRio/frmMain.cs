/*
 * The main window of a program designer: it holds the current program in GlobalCore.Program,
 * opens, saves and recovers program files, and hosts designer windows that are either docked MDI
 * children or floating documents. Every command that replaces the program first goes through
 * CheckChangesBeforeDiscard, which has each open window commit its edits before the user is asked
 * about saving. ProgramLoaded then resets undo, device, language, selection, tree and flowchart
 * for the new program. SetChangeFlag marks edits and starts the autosave timer, and a load or save
 * clears both.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using NorsaTec;
using EvneNex;
using EvneNex.Elements;
using EvneNex.Prompts;
using EvneNex.RemoteScripts;
using EvneNex.Reports;
using EvneNex.ValidationFiles;
using TalnoVik;
using ValsaRio.Properties;
using ValsaRio.Undo;
using ValsaRio.ucDeviceTree;
using ValsaRio.ucFlowchart;
using ValsaRio.ucScriptTree;

namespace ValsaRio
{
    public partial class frmMain : RibbonForm
    {
        #region "Program State"

        /// <summary>
        /// The running simulator, or null when none runs; closing the designer closes it before the
        /// autosave and held file are removed.
        /// </summary>
        private Simulator _sim = null;
        private bool _bSimulatorBroken = false;
        private List<TalnoVikDebug> _listDebuggers = new List<TalnoVikDebug>();
        private TalnoVikDebug _lastDebugger = null;
        private frmScriptEditor _CurrentScriptEditor = null;
        /// <summary>
        /// The report editor that receives cut, copy and paste when no layout window is open for
        /// the selected prompt; null means clipboard commands outside prompt mode do nothing.
        /// </summary>
        private frmReportEditor _CurrentReportEditor = null;

        /// <summary>
        /// Filled by LoadDeviceConfig from the application or working folder and handed by
        /// reference to the device tree, so both see the same configurations.
        /// </summary>
        private ITDeviceConfigList _listDeviceCfg = new ITDeviceConfigList();
        /// <summary>
        /// The device the program targets. Lookups fall back to the entry for type 0 when a type
        /// has no entry, and the code checks this field for null before reading it.
        /// </summary>
        private ITDeviceConfig _selectedDevice = null;

        /// <summary>
        /// Undo records in the order they were made; _UndoRedoIndex names the record the next undo
        /// applies, and -1 means there is nothing to undo.
        /// </summary>
        private List<UndoBase> _UndoList = new List<UndoBase>();
        private int _UndoRedoIndex = -1;

        /// <summary>
        /// True while the flowchart or script tree has the focus, so cut, copy and paste work on
        /// whole prompts instead of layout elements.
        /// </summary>
        private bool _bCutCopyPrompt = false;
        /// <summary>
        /// Set by SetChangeFlag and by the device picker, and cleared when a program is created,
        /// loaded or saved. CheckChangesBeforeDiscard asks about saving only while it is true.
        /// </summary>
        private bool _bChangesMade = false;

        /// <summary>
        /// The open program file, held so no other process writes to it while it is edited.
        /// </summary>
        private FileStream _HoldOpenFile = null;

        /// <summary>
        /// Recently used files and the folders that hold them. AddToMRU moves a path to the top of
        /// both lists, saves them and rebuilds the backstage view that shows them.
        /// </summary>
        private MRUArrayList _MRUListFiles = new MRUArrayList("Files");
        private MRUArrayList _MRUListFolders = new MRUArrayList("Folders");

        /// <summary>
        /// Names this session's autosave file, so designers running side by side keep apart.
        /// </summary>
        private Guid _AutosaveGuid = Guid.NewGuid();

        /// <summary>
        /// Set by Reset All Settings, so closing does not write the settings back.
        /// </summary>
        private bool _PreventSavingFormSettings = false;

        /// <summary>
        /// Stays false until Load has restored the settings, so the Move and ResizeEnd events raised
        /// while the form is first placed do not overwrite the saved position.
        /// </summary>
        private bool _bFormLoaded = false;

        /// <summary>
        /// Command-line arguments, kept until the Shown handler decides what to open.
        /// </summary>
        private string[] _Args;

        /// <summary>
        /// Base window title; UpdateTitle appends the open program's file name.
        /// </summary>
        private const string _strMainFormTitle = "PriroVo Indago - Program Designer";
        /// <summary>
        /// Registry key used to save the dock layout on close and restore it on load.
        /// </summary>
        private const string _DockLayoutRegistryKey = @"Software\ValsaRio\DockLayout";

        /// <summary>
        /// Designer windows closed in this session, newest last; ProgramDesignerMDIForm keeps it at
        /// 20.
        /// </summary>
        public List<ProgramDesignerMDIForm> listClosedForms = new List<ProgramDesignerMDIForm>();

        /// <summary>
        /// Read-only here; the selection changes through the device tree, LoadDeviceConfig or
        /// ProgramLoaded.
        /// </summary>
        public ITDeviceConfig SelectedDevice
        {
            get { return _selectedDevice; }
        }

        /// <summary>
        /// The same list object the device tree was filled from, not a copy.
        /// </summary>
        public ITDeviceConfigList DeviceCfgList
        {
            get { return _listDeviceCfg; }
        }

        /// <summary>
        /// args[0], when given, names a program to open once the window is shown.
        /// </summary>
        public frmMain(string[] args)
        {
            _Args = args;

            InitializeComponent();

            // Set only after InitializeComponent, so code that reaches this form through
            // GlobalCore.MainForm finds its controls already built.
            GlobalCore.MainForm = this;
        }

        #endregion

        #region "Form Events"

        /// <summary>
        /// The order of steps matters. Settings are restored first, the device list is loaded
        /// before the undo list is cleared and the no-simulator state applied, and _bFormLoaded is
        /// set only at the end, so Move and ResizeEnd cannot write settings back until then.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // The bounds are restored before the first show. PersistFormSettings does nothing
            // until this method finishes.
            RestoreFormSettings();
            // A missing or unreadable dock layout keeps the one built in InitializeComponent; a
            // layout saved by an older version raises LayoutUpgrade.
            try
            {
                dockManager.RestoreLayoutFromRegistry(_DockLayoutRegistryKey);
            }
            catch { }

            // Error reporting options are read from the registry settings, using the current
            // values as defaults, and the two ribbon check items are set to match them.
            GlobalCore.ErrorReportingSendToFogbugz = GlobalHelpers.SafeBool(GlobalHelpers.GetCustomFormSetting(RegSettings, RegErrorReportingSendToFogbugz, GlobalCore.ErrorReportingSendToFogbugz.ToString()));
            GlobalCore.ErrorReportingShowPopup = GlobalHelpers.SafeBool(GlobalHelpers.GetCustomFormSetting(RegSettings, RegErrorReportingShowPopup, GlobalCore.ErrorReportingShowPopup.ToString()));
            barCheckItemSendToBugzScout.Checked = GlobalCore.ErrorReportingSendToFogbugz;
            barCheckItemShowErrorPopups.Checked = GlobalCore.ErrorReportingShowPopup;

            // Fills the skin gallery. The StyleChanged handler is subscribed and then called once
            // by hand, so the current skin takes effect now and not only on the next change.
            DevExpress.XtraBars.Helpers.SkinHelper.InitSkinGallery(bargalleryItemSkin, true);
            UserLookAndFeel.Default.StyleChanged += Default_StyleChanged;
            Default_StyleChanged(this, EventArgs.Empty);

            // Both recent lists are read before the backstage view is built from them.
            _MRUListFiles.LoadMRUList();
            _MRUListFolders.LoadMRUList();
            RefreshBackstage();

            // LoadDeviceConfig writes the remembered device type into GlobalCore.Program, so a
            // program object must already exist when Load runs.
            LoadDeviceConfig();
            ClearUndo();

            // No simulator runs at start: the same state the designer returns to when one closes.
            SimulatorClosed();
            UpdateDebugButtons();
            LayoutNoneSelected();

            // From here on, moving or resizing the form saves its position.
            _bFormLoaded = true;
        }

        /// <summary>
        /// A program named on the command line is opened first; without one, autosaves left by a
        /// session that did not close are offered, and otherwise a new program is started.
        /// </summary>
        private void frmMain_Shown(object sender, EventArgs e)
        {
            bool bLoaded = false;

            // An empty or blank first argument counts as none. The plain LoadProgram is enough
            // here because nothing has been opened yet, so there are no changes to ask about.
            if (_Args != null && _Args.Length > 0 && _Args[0].Trim().Length > 0)
                bLoaded = LoadProgram(_Args[0]);

            // CheckAutosave's result decides whether a blank program still has to be created.
            if (!bLoaded)
                bLoaded = CheckAutosave();

            if (!bLoaded)
                NewProgram();
        }

        /// <summary>
        /// Unsaved changes are resolved first: Yes saves (a failed or cancelled save keeps the
        /// designer open), No discards them and Cancel keeps the designer open.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The close is cancelled when the user picks Cancel, or picks Yes and the save does
            // not complete; in that case nothing below runs.
            if (!CheckChangesBeforeDiscard())
            {
                e.Cancel = true;
                return;
            }

            // The simulator is shut down before the autosave file and the held program file are
            // released.
            if (_sim != null) _sim.CloseSimulator();

            // The timer is stopped before the autosave file is deleted, so no later tick can write
            // a new one.
            timerAutosave.Enabled = false;
            RemoveAutosaveFile();
            HoldOpenFileClose();

            // After Reset All Settings, neither the form bounds nor the dock layout is written
            // back. Any failure to save the layout is ignored.
            if (!_PreventSavingFormSettings)
            {
                PersistFormSettings();
                try
                {
                    dockManager.SaveLayoutToRegistry(_DockLayoutRegistryKey);
                }
                catch { }
            }
        }

        /// <summary>
        /// Move and ResizeEnd fire often. PersistFormSettings ignores them until Load has finished
        /// and after a settings reset.
        /// </summary>
        private void frmMain_Move(object sender, EventArgs e)
        {
            PersistFormSettings();
        }

        private void frmMain_ResizeEnd(object sender, EventArgs e)
        {
            PersistFormSettings();
        }

        /// <summary>
        /// Only files with a program extension are accepted.
        /// </summary>
        private void frmMain_DragEnter(object sender, DragEventArgs e)
        {
            // The drop is refused by default. Only the first file's extension is checked, so a
            // drag of several files is judged by its first file alone.
            e.Effect = DragDropEffects.None;
            string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (files != null && files.Length > 0 && IsProgramFile(files[0]))
                e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Only the first dropped file is opened.
        /// </summary>
        private void frmMain_DragDrop(object sender, DragEventArgs e)
        {
            // The user is asked about unsaved changes before the dropped program replaces the
            // current one.
            string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (files != null && files.Length > 0 && IsProgramFile(files[0]))
                LoadProgramCheckChanges(files[0]);
        }

        private static bool IsProgramFile(string strFileName)
        {
            // ToLower makes the test case-insensitive: "Demo.ITBZ" gives ".itbz" and is accepted.
            // A name with no extension gives an empty string and is refused.
            string strExt = Path.GetExtension(strFileName).ToLower();
            return strExt == ".itbx" || strExt == ".itbz" || strExt == ".itbp";
        }

        /// <summary>
        /// The bounds are kept only in the normal state, so a maximised window keeps its last
        /// normal bounds underneath.
        /// </summary>
        private void PersistFormSettings()
        {
            // Nothing is written before Load completes or after a settings reset.
            if (!_bFormLoaded || _PreventSavingFormSettings)
                return;

            if (WindowState == FormWindowState.Normal)
            {
                GlobalHelpers.PersistCustomFormSetting(Name, "Left", Left.ToString());
                GlobalHelpers.PersistCustomFormSetting(Name, "Top", Top.ToString());
                GlobalHelpers.PersistCustomFormSetting(Name, "Width", Width.ToString());
                GlobalHelpers.PersistCustomFormSetting(Name, "Height", Height.ToString());
            }
            // A minimised designer reopens normal.
            if (WindowState != FormWindowState.Minimized)
                GlobalHelpers.PersistCustomFormSetting(Name, "WindowState", ((int)WindowState).ToString());
        }

        /// <summary>
        /// Bounds are applied only when a width was saved; with no saved width the designer's
        /// default placement stays. Left and Top default to 0, and Width and Height to the current
        /// size. Only Maximized is restored as a state.
        /// </summary>
        private void RestoreFormSettings()
        {
            if (GlobalHelpers.GetCustomFormSetting(Name, "Width", "").Length > 0)
            {
                // Manual placement is needed, or Windows Forms would position the form itself and
                // ignore the Bounds set next.
                StartPosition = FormStartPosition.Manual;
                Bounds = new Rectangle(GlobalHelpers.SafeInt(GlobalHelpers.GetCustomFormSetting(Name, "Left", "0")),
                                       GlobalHelpers.SafeInt(GlobalHelpers.GetCustomFormSetting(Name, "Top", "0")),
                                       GlobalHelpers.SafeInt(GlobalHelpers.GetCustomFormSetting(Name, "Width", Width.ToString())),
                                       GlobalHelpers.SafeInt(GlobalHelpers.GetCustomFormSetting(Name, "Height", Height.ToString())));
            }
            // WindowState is set after Bounds, so the saved normal bounds are the size the window
            // returns to when it is restored from maximised.
            if (GlobalHelpers.SafeInt(GlobalHelpers.GetCustomFormSetting(Name, "WindowState", "0")) == (int)FormWindowState.Maximized)
                WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// The colour scheme chosen on the View tab tints the skin; without one the flowchart keeps
        /// its light blue.
        /// </summary>
        public Color GetSkinBaseColor()
        {
            // SkinMaskColor is Color.Empty when no scheme is chosen. IsEmpty checks for that exact
            // value, not for a transparent colour.
            Color cColor = UserLookAndFeel.Default.SkinMaskColor;
            if (cColor.IsEmpty)
                cColor = Color.LightBlue;
            return cColor;
        }

        #endregion

        #region "Program File Functions"

        /// <summary>
        /// Asks whether to save unsaved changes. Returns false when the user cancels, or answers
        /// Yes and the save does not happen, so the caller must keep the current program.
        /// </summary>
        private bool CheckChangesBeforeDiscard()
        {
            // Open designer windows first write their pending edits into the program, and only
            // then is the change flag checked.
            SaveChildChanges();
            if (_bChangesMade)
            {
                // The third button, Cancel, is the default, so pressing Enter keeps the current
                // program.
                DialogResult result = XtraMessageBox.Show(Resources.Main_AskSaveMessage, Resources.Main_AskSaveMessageCaption,
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button3);
                // Yes returns SaveProgram's own result, which is false if the Save As dialog was
                // cancelled or the write failed. The caller then keeps the current program.
                if (result == DialogResult.Yes)
                    return SaveProgram(false);
                if (result == DialogResult.Cancel)
                    return false;
            }
            // No, or having no changes at all, lets the caller go ahead.
            return true;
        }

        /// <summary>
        /// Closes every designer window, docked or floating, without asking, since the program they
        /// show is being replaced.
        /// </summary>
        private void CloseAllChildForms()
        {
            // MdiChildren returns an array, so closing forms inside the loop does not change the
            // sequence being walked.
            foreach (Form c in MdiChildren)
                c.Close();

            // Floating documents are walked from the end, so the loop stays correct if closing a
            // form removes its entry and shifts the later ones.
            for (int i = documentManager.View.FloatDocuments.Count - 1; i >= 0; i--)
            {
                Form form = documentManager.View.FloatDocuments[i].Form;
                if (form != null)
                    form.Close();
            }
            // The closed-window history refers to the old program, so it is emptied as well.
            listClosedForms.Clear();
        }

        /// <summary>
        /// Starts an empty program with one prompt, which has the default layout for the program's
        /// screen size.
        /// </summary>
        private void NewProgram()
        {
            // Old windows, the held file and the autosave are released before the new program is
            // created.
            CloseAllChildForms();
            HoldOpenFileClose();
            RemoveAutosaveFile();

            GlobalCore.Program = new ITProgramCore();
            // The new program targets the device chosen in the designer. With no device selected,
            // it keeps the type ITProgramCore starts with.
            if (_selectedDevice != null)
                GlobalCore.Program.DeviceType.DesignValue = _selectedDevice.DeviceType;

            // The second argument is the sub-prompt flag, as InsertPromptBefore shows, so false
            // creates a main prompt.
            ITPrompt prompt = new ITMultiPrompt(GlobalCore.Program, false);
            prompt.PromptName.DesignValue = GlobalCore.Program.listPrompts.GetNewDefaultPromptName(false);
            // With a single prompt, both its next and exit prompts name the prompt itself, so the
            // flow never refers to a missing prompt.
            prompt.NextPrompt.DesignValue = prompt.PromptName.DesignValue;
            prompt.ExitPrompt.DesignValue = prompt.PromptName.DesignValue;
            GlobalCore.Program.listPrompts.AppendPrompt(prompt);

            // ProgramLoaded selects this prompt, opens its layout window and leaves the program
            // marked unchanged.
            ProgramLoaded();
        }

        private void NewProgramCheckChanges()
        {
            if (CheckChangesBeforeDiscard())
                NewProgram();
        }

        /// <summary>
        /// Opens a program after resolving unsaved changes in the current one.
        /// </summary>
        public bool LoadProgramCheckChanges(string strFileName)
        {
            bool bLoaded = false;
            if (CheckChangesBeforeDiscard())
                bLoaded = LoadProgram(strFileName);
            return bLoaded;
        }

        public bool LoadProgram(string strFileName)
        {
            // Public overload: no autosave source, and the path is added to the recent lists.
            return LoadProgram(strFileName, "", true);
        }

        /// <summary>
        /// Loads strFileName as the current program. When strSavedFileName is given (an autosave),
        /// the content is read from it while the program keeps strFileName as its path; such a
        /// program starts out changed, and bAddToMRU is false. A file that does not load leaves the
        /// current program in place.
        /// </summary>
        private bool LoadProgram(string strFileName, string strSavedFileName, bool bAddToMRU)
        {
            bool bLoaded = false;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // The file is read into a new object, so a failed read leaves the current program
                // untouched.
                ITProgramCore program = new ITProgramCore();
                // A relative path, for example one from the command line, is made absolute against
                // the current directory, so the held file, title and recent lists all get a full
                // path. A blank name is left as it is.
                if (strFileName.Trim().Length > 0 && !Path.IsPathRooted(strFileName))
                    strFileName = Path.GetFullPath(strFileName);

                // The program's own code reads GlobalCore.Program while loading.
                ITProgramCore oldProgram = GlobalCore.Program;
                GlobalCore.Program = program;
                // A program with no main prompts counts as not loaded, even when Load itself
                // returned true.
                bLoaded = program.Load(strFileName, strSavedFileName, false) && program.listPrompts.Count > 0;
                // The old program is put back at once, before the result is checked. On failure
                // nothing has changed; on success it is replaced again below.
                GlobalCore.Program = oldProgram;

                if (bLoaded)
                {
                    // Old windows are closed only after the new program is known to have loaded.
                    CloseAllChildForms();
                    RemoveAutosaveFile();
                    GlobalCore.Program = program;
                    HoldOpenFileOpen(strFileName);

                    // Recovered autosaves pass false, so opening one does not change the recent
                    // lists.
                    if (bAddToMRU)
                        AddToMRU(strFileName);

                    ProgramLoaded();

                    // Content read from an autosave differs from the file on disk, so the program
                    // is flagged changed and the autosave timer restarts. This has to come after
                    // ProgramLoaded, which clears the flag.
                    if (strSavedFileName.Length > 0)
                        SetChangeFlag();
                }
                else
                {
                    // A failed load is logged and shown to the user, and the method returns false.
                    ErrorLogging.LogException(new Exception(Resources.Main_OpenProgramError + "\r\n" + strFileName));
                    frmErrorMessage.Show(Resources.Main_OpenProgramError, Resources.Main_OpenProgramErrorTitle, strFileName);
                }
            }
            catch (Exception ex)
            {
                // An exception is logged without a message box, and the method returns false.
                ErrorLogging.LogException(ex);
            }
            finally
            {
                // The cursor is reset on every path, including after an exception.
                Cursor.Current = Cursors.Default;
            }
            return bLoaded;
        }

        /// <summary>
        /// Brings the whole window up to date with a program that was just created, opened or
        /// recovered: the first prompt is selected and its layout opened.
        /// </summary>
        private void ProgramLoaded()
        {
            // Undo history and the change flag belonged to the previous program, so both are reset
            // and the autosave timer is stopped.
            ClearUndo();
            _bChangesMade = false;
            timerAutosave.Enabled = false;

            // The device comes from the program. A type with no entry in the list falls back to
            // the device for type 0.
            _selectedDevice = _listDeviceCfg.GetDeviceFromDeviceType(GlobalCore.Program.DeviceType.DesignValue);
            if (_selectedDevice == null) _selectedDevice = _listDeviceCfg.GetDeviceFromDeviceType(0);
            ucDeviceTree.SelectDevice(_selectedDevice);

            // The language list is rebuilt first, so the current language is one the program has
            // before properties are filled from the string table in that language.
            RefreshLanguageList();
            GlobalCore.Program.LoadPropertiesFromStringTable(GlobalCore.CurrentLanguage);

            UpdateTitle();

            // The selection is cleared first, so no prompt from the old program stays selected.
            GlobalCore.SelectedPrompt = null;
            if (GlobalCore.Program.listPrompts.Count > 0)
                GlobalCore.SelectedPrompt = GlobalCore.Program.listPrompts[0];

            ucScriptTree.RefreshTree(true);
            if (GlobalCore.SelectedPrompt != null)
            {
                // SelectedPromptChanged reads GlobalCore.SelectedPrompt without a null check,
                // which is why it runs only when there is a first prompt.
                SelectedPromptChanged();
                AddPromptLayoutForm(GlobalCore.SelectedPrompt);
            }
            else
            {
                // With no prompts, only the flowchart is redrawn.
                ucFlowchart.RefreshFlowchart();
            }
            UpdateDebugButtons();
        }

        /// <summary>
        /// The language combo lists the string table's languages; the current language is kept when
        /// the program has it, otherwise the first (default) language is chosen.
        /// </summary>
        public void RefreshLanguageList()
        {
            List<string> listLanguages = GlobalCore.Program.stringTable.GetLanguages();
            // The items are rebuilt from scratch on every call.
            repositoryItemComboBoxLanguage.Items.Clear();
            foreach (string strLanguage in listLanguages)
                repositoryItemComboBoxLanguage.Items.Add(strLanguage);

            // Example: the current language is French and the program has English and German, so
            // English, the first entry, becomes current. With no languages at all, the current
            // language becomes the empty string.
            if (!listLanguages.Contains(GlobalCore.CurrentLanguage))
                GlobalCore.CurrentLanguage = listLanguages.Count > 0 ? listLanguages[0] : "";
            barcustomLanguage.EditValue = GlobalCore.CurrentLanguage;
        }

        private void UpdateTitle()
        {
            // Example: a program saved as Demo.itbx gets the base title followed by " -
            // Demo.itbx". A program that was never saved shows the base title alone.
            if (GlobalCore.Program.sProgramFullPath.Length > 0)
                Text = _strMainFormTitle + " - " + Path.GetFileName(GlobalCore.Program.sProgramFullPath);
            else
                Text = _strMainFormTitle;
        }

        /// <summary>
        /// The file goes to the top of the file list and its directory to the top of the folder
        /// list. Both lists are saved before the backstage view is rebuilt from them.
        /// </summary>
        private void AddToMRU(string strFileName)
        {
            _MRUListFiles.AddItemToTopOfList(strFileName);
            _MRUListFiles.SaveAndRefreshList();
            _MRUListFolders.AddItemToTopOfList(Path.GetDirectoryName(strFileName));
            _MRUListFolders.SaveAndRefreshList();
            RefreshBackstage();
        }

        /// <summary>
        /// Saves the program to its file, asking for a file name first when bSaveAs is set or the
        /// program has never been saved. A .itbz file is written compressed. Returns true once the
        /// program is saved.
        /// </summary>
        public bool SaveProgram(bool bSaveAs)
        {
            bool bSaved = false;

            // Designer windows commit their edits into the program before it is written.
            SaveChildChanges();

            string strFileName = GlobalCore.Program.sProgramFullPath;
            // A blank path means the program was never saved, so Save then behaves like Save As.
            if (bSaveAs || strFileName.Trim().Length == 0)
            {
                using (XtraSaveFileDialog dlgSaveAs = new XtraSaveFileDialog())
                {
                    dlgSaveAs.CheckPathExists = true;
                    dlgSaveAs.AddExtension = true;
                    // The default extension is added when the user types a name without one, and
                    // the overwrite prompt asks before an existing file is replaced.
                    dlgSaveAs.DefaultExt = Resources.Main_ITBX_DefaultExtension;
                    dlgSaveAs.Filter = Resources.Main_ITBX_ITBZ_ITBP_FileFilter;
                    dlgSaveAs.OverwritePrompt = true;
                    // The dialog starts with the program's file name and, for a program that was
                    // saved before, in its folder.
                    dlgSaveAs.FileName = GlobalCore.Program.sProgramFileName;
                    if (strFileName.Trim().Length > 0)
                        dlgSaveAs.InitialDirectory = Path.GetDirectoryName(strFileName);

                    // Cancelling returns false before any state changes, and
                    // CheckChangesBeforeDiscard treats that as cancel.
                    if (dlgSaveAs.ShowDialog(this) != DialogResult.OK)
                        return false;

                    strFileName = dlgSaveAs.FileName;
                }
            }

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // The held handle would keep the save itself from writing the file.
                HoldOpenFileClose();

                // LastSavePath is stored in the program before writing, so the saved file carries
                // this path. It keeps the new value even if the save then fails.
                GlobalCore.Program.LastSavePath.DesignValue = strFileName;
                string strErrMsg = "";
                // Only .itbz is compressed. Any other extension, including .itbx, .itbp or one the
                // user typed, is written plain. Case does not matter: Demo.ITBZ is compressed.
                bool bCompress = Path.GetExtension(strFileName).ToLower() == ".itbz";
                if (GlobalCore.Program.Save(strFileName, bCompress, out strErrMsg))
                {
                    bSaved = true;
                    // The path and name change only after a successful write, so a failed Save As
                    // leaves the program attached to its previous file.
                    GlobalCore.Program.sProgramFullPath = strFileName;
                    GlobalCore.Program.sProgramFileName = Path.GetFileNameWithoutExtension(strFileName);

                    // The change flag, timer and autosave file are cleared together, and every
                    // designer window is marked unchanged.
                    _bChangesMade = false;
                    timerAutosave.Enabled = false;
                    RemoveAutosaveFile();
                    SetChildFormsUnchanged();

                    AddToMRU(strFileName);
                    UpdateTitle();
                }
                else
                {
                    ErrorLogging.LogException(new Exception(Resources.Main_SaveProgramError + "\r\n" + strFileName + "\r\n" + strErrMsg));
                    frmErrorMessage.Show(Resources.Main_SaveProgramError, Resources.Main_SaveProgramErrorTitle, strErrMsg);
                }

                // The file is held again whether or not the save worked: the new path after
                // success, or the previous path after a failure. After a failed first save that
                // path is empty.
                HoldOpenFileOpen(GlobalCore.Program.sProgramFullPath);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and the method returns false.
                ErrorLogging.LogException(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

            return bSaved;
        }

        /// <summary>
        /// Clears the changed mark on every docked and floating designer window once the program
        /// has been saved.
        /// </summary>
        private void SetChildFormsUnchanged()
        {
            foreach (Form c in MdiChildren)
            {
                ProgramDesignerMDIForm form = c as ProgramDesignerMDIForm;
                if (form != null)
                    form.SetChanged(false);
            }

            foreach (DevExpress.XtraBars.Docking2010.Views.BaseDocument doc in documentManager.View.FloatDocuments)
            {
                ProgramDesignerMDIForm form = doc.Form as ProgramDesignerMDIForm;
                if (form != null)
                    form.SetChanged(false);
            }
        }

        /// <summary>
        /// Asks for a program to open; the dialog starts in the folder of the current program.
        /// </summary>
        private void OpenProgram()
        {
            using (XtraOpenFileDialog dlgOpenFile = new XtraOpenFileDialog())
            {
                dlgOpenFile.DefaultViewMode = DevExpress.Dialogs.Core.View.ViewMode.Thumbnails;
                dlgOpenFile.Filter = Resources.Main_ITBX_ITBZ_ITBP_FileFilter;
                dlgOpenFile.AddExtension = true;
                dlgOpenFile.CheckFileExists = true;
                dlgOpenFile.CheckPathExists = true;
                dlgOpenFile.DefaultExt = Resources.Main_ITBX_DefaultExtension;
                dlgOpenFile.Multiselect = false;
                if (GlobalCore.Program.sProgramFullPath.Trim().Length > 0)
                    dlgOpenFile.InitialDirectory = Path.GetDirectoryName(GlobalCore.Program.sProgramFullPath);
                // Unsaved changes are dealt with inside LoadProgramCheckChanges, after a file has
                // been chosen, so cancelling this dialog never raises the save question.
                if (dlgOpenFile.ShowDialog(this) == DialogResult.OK)
                {
                    LoadProgramCheckChanges(dlgOpenFile.FileName);
                }
            }
        }

        /// <summary>
        /// True when a window of this type is open, docked or floating; that window is brought
        /// forward, so callers open a new one only on false.
        /// </summary>
        public bool CheckForFormType(Type formType)
        {
            bool bFound = false;

            foreach (Form c in MdiChildren)
                if (c.GetType() == formType)
                {
                    bFound = true;
                    c.Activate();
                    break;
                }

            // Floating documents are searched only when no docked child matched, and the first
            // match wins.
            if (!bFound)
                for (int i = 0; i < documentManager.View.FloatDocuments.Count; i++)
                {
                    Form form = documentManager.View.FloatDocuments[i].Form;
                    if (form != null && form.GetType() == formType)
                    {
                        bFound = true;
                        form.Activate();
                        break;
                    }
                }

            return bFound;
        }

        private void barbtnNew_ItemClick(object sender, ItemClickEventArgs e)
        {
            NewProgramCheckChanges();
        }

        private void barbtnOpen_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenProgram();
        }

        private void barbtnSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            SaveProgram(false);
        }

        private void barbtnSaveAs_ItemClick(object sender, ItemClickEventArgs e)
        {
            SaveProgram(true);
        }

        private void barbtnExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Close raises frmMain_FormClosing, which can still cancel the exit.
            Close();
        }

        // The backstage view is closed before each command, so its dialogs appear over the main
        // window.
        private void backstageNew_ItemClick(object sender, BackstageViewItemEventArgs e)
        {
            ribbonMain.HideApplicationButtonContentControl();
            NewProgramCheckChanges();
        }

        private void backstageOpen_ItemClick(object sender, BackstageViewItemEventArgs e)
        {
            ribbonMain.HideApplicationButtonContentControl();
            OpenProgram();
        }

        private void backstageSave_ItemClick(object sender, BackstageViewItemEventArgs e)
        {
            ribbonMain.HideApplicationButtonContentControl();
            SaveProgram(false);
        }

        private void backstageSaveAs_ItemClick(object sender, BackstageViewItemEventArgs e)
        {
            ribbonMain.HideApplicationButtonContentControl();
            SaveProgram(true);
        }

        private void backstageExit_ItemClick(object sender, BackstageViewItemEventArgs e)
        {
            ribbonMain.HideApplicationButtonContentControl();
            Close();
        }

        #endregion

        #region "Clipboard Functions"

        public void EnableCutCopy(bool bEnable)
        {
            barbtnClipboardCut.Enabled = bEnable;
            barbtnClipboardCopy.Enabled = bEnable;
        }

        /// <summary>
        /// Prompts are cut while the flowchart or script tree has the focus (a copy followed by the
        /// normal remove, with its question); otherwise the selected elements of the prompt's layout,
        /// or the report editor's objects, are cut.
        /// </summary>
        public void ClipboardCut()
        {
            // The copy is made before RemovePrompt runs, so the prompt is on the clipboard
            // whatever the removal then does. The change flag is set in either case.
            if (_bCutCopyPrompt)
            {
                CopyPromptsToTheClipboard();
                RemovePrompt(true);
                SetChangeFlag();
            }
            else
            {
                // Element commands go to the selected prompt's layout window when one is open, and
                // to the report editor only when there is none. With neither, nothing happens and
                // no change is flagged.
                frmPromptLayout frm = FindPromptLayoutFormForPrompt(GlobalCore.SelectedPrompt);
                if (frm != null)
                {
                    frm.RibbonOperation(RibbonOperations.Cut);
                    SetChangeFlag();
                }
                else if (_CurrentReportEditor != null)
                {
                    _CurrentReportEditor.ClipboardCut();
                    SetChangeFlag();
                }
            }
        }

        public void ClipboardCopy()
        {
            if (_bCutCopyPrompt)
            {
                // Copying never sets the change flag, because the program itself is not modified.
                CopyPromptsToTheClipboard();
            }
            else
            {
                frmPromptLayout frm = FindPromptLayoutFormForPrompt(GlobalCore.SelectedPrompt);
                if (frm != null)
                    frm.RibbonOperation(RibbonOperations.Copy);
                else if (_CurrentReportEditor != null)
                    _CurrentReportEditor.ClipboardCopy();
            }
        }

        public void ClipboardPaste()
        {
            if (_bCutCopyPrompt)
            {
                // The prompt paste sets the change flag itself, and only when at least one prompt
                // was pasted.
                PastePromptsFromTheClipboard();
            }
            else
            {
                frmPromptLayout frm = FindPromptLayoutFormForPrompt(GlobalCore.SelectedPrompt);
                if (frm != null)
                {
                    frm.RibbonOperation(RibbonOperations.Paste);
                    SetChangeFlag();
                }
                else if (_CurrentReportEditor != null)
                {
                    _CurrentReportEditor.ClipboardPaste();
                    SetChangeFlag();
                }
            }
        }

        private void barButtonClipboardCut_ItemClick(object sender, ItemClickEventArgs e)
        {
            ClipboardCut();
        }

        private void barButtonClipboardCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            ClipboardCopy();
        }

        private void barButtonClipboardPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            ClipboardPaste();
        }

        /// <summary>
        /// The selected prompt goes to the clipboard in the prompt-list format.
        /// </summary>
        private void CopyPromptsToTheClipboard()
        {
            try
            {
                // With no selected prompt nothing is copied, and the Paste button keeps its
                // current state.
                if (GlobalCore.SelectedPrompt != null)
                {
                    // Pending edits in open windows are committed first, so the copied prompt
                    // includes them.
                    SaveChildChanges();
                    using (MemoryStream stream = new MemoryStream())
                    {
                        List<ITPrompt> listPrompts = new List<ITPrompt>();
                        listPrompts.Add(GlobalCore.SelectedPrompt);
                        ITPrompt.SaveToStream(stream, strClipboardPromptList, listPrompts, true);
                        // The bytes are stored under the strClipboardPromptList format, the same
                        // name PastePromptsFromTheClipboard checks for.
                        Clipboard.SetData(strClipboardPromptList, stream.ToArray());
                    }
                    // Paste is enabled only after a copy has succeeded.
                    barbtnClipboardPaste.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // Clipboard and serialisation failures are logged and otherwise ignored.
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Pasted prompts go after the selected prompt of the same kind (or at the end of their
        /// list). A name already in use gets a number added, and the string table receives the
        /// pasted prompts' texts.
        /// </summary>
        private void PastePromptsFromTheClipboard()
        {
            try
            {
                // Nothing happens unless the clipboard holds data in the prompt-list format.
                if (Clipboard.ContainsData(strClipboardPromptList))
                {
                    // If the stored data is not a byte array, the MemoryStream constructor throws
                    // and the catch below logs it. The prompts are rebuilt for the current
                    // program.
                    using (MemoryStream stream = new MemoryStream(Clipboard.GetData(strClipboardPromptList) as byte[], false))
                    {
                        List<ITPrompt> listPasted = ITPrompt.LoadFromStream(stream, strClipboardPromptList, GlobalCore.Program);
                        // promptAfter moves on to each pasted prompt, so several pasted prompts
                        // keep their clipboard order one after another.
                        ITPrompt promptAfter = GlobalCore.SelectedPrompt;
                        foreach (ITPrompt prompt in listPasted)
                        {
                            ITPromptList promptList = GlobalCore.Program.listPrompts;
                            // Each prompt goes into the list of its own kind, but its name is
                            // checked against both lists, so no name is ever shared between main
                            // prompts and sub-prompts.
                            if (prompt.SubPrompt.DesignValue) promptList = GlobalCore.Program.listSubPrompts;

                            if (GlobalCore.Program.listPrompts.DoesPromptNameExist(prompt.PromptName.DesignValue) ||
                                GlobalCore.Program.listSubPrompts.DoesPromptNameExist(prompt.PromptName.DesignValue))
                            {
                                // A new name is proposed from the old one, and the proposal
                                // repeats until the name is free in both lists. For example, a
                                // name taken only in the other list is rejected and a further name
                                // is proposed from it.
                                string strName = promptList.GetNewPromptNameBasedOnOldName(prompt.PromptName.DesignValue);
                                while (GlobalCore.Program.listPrompts.DoesPromptNameExist(strName) ||
                                       GlobalCore.Program.listSubPrompts.DoesPromptNameExist(strName))
                                    strName = promptList.GetNewPromptNameBasedOnOldName(strName);
                                prompt.PromptName.DesignValue = strName;
                            }

                            // When the anchor is the last in the list, or not in it (for instance
                            // a selected prompt of the other kind), the prompt is appended.
                            // Otherwise it goes right after the anchor.
                            int idx = (promptAfter != null) ? promptList.IndexOf(promptAfter) : -1;
                            if (idx >= 0 && idx < promptList.Count - 1)
                                promptList.InsertPromptAt(idx + 1, prompt);
                            else
                                promptList.AppendPrompt(prompt);

                            // The texts go into the string table only after the prompt has its
                            // final name and position.
                            prompt.PopulateStringTable();
                            promptAfter = prompt;
                        }

                        if (listPasted.Count > 0)
                        {
                            // Once every prompt is placed, the next links are fixed in a single
                            // pass, the last pasted prompt is selected, and the tree, buttons and
                            // windows are refreshed.
                            FixUpNextPrompts();
                            GlobalCore.SelectedPrompt = listPasted[listPasted.Count - 1];
                            SelectedPromptChanged();
                            UpdateChildStatus();
                            ucScriptTree.SelectNode(GlobalCore.SelectedPrompt);
                            SetChangeFlag();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        #endregion

        #region "Windows Funcs"

        /// <summary>
        /// Closes every script editor, docked or floating, whose property's parent is el according
        /// to Equals. Editors whose property has no element parent are left open.
        /// </summary>
        public void CloseScriptWindowsForElement(ITElement el)
        {
            foreach (Form c in MdiChildren)
                if (c is frmScriptEditor)
                {
                    frmScriptEditor form = (frmScriptEditor) c;
                    if (form.Property != null)
                    {
                        ITElement parent = form.Property.Parent as ITElement;
                        if ((parent != null) && parent.Equals(el))
                            form.Close();
                    }
                }

            // Walked from the end, so closing an editor cannot shift the entries still to be
            // checked.
            for (int i = documentManager.View.FloatDocuments.Count - 1; i >= 0; i--)
                if (i >= 0)
                {
                    frmScriptEditor form = documentManager.View.FloatDocuments[i].Form as frmScriptEditor;
                    if (form != null)
                        if (form.Property != null)
                        {
                            ITElement parent = form.Property.Parent as ITElement;
                            if ((parent != null) && parent.Equals(el))
                                form.Close();
                        }
                }
        }

        /// <summary>
        /// Closes every designer window showing this prompt, docked or floating. The prompt must
        /// not be null, since Equals is called on it.
        /// </summary>
        private void CloseAllChildFormsForPrompt(ITPrompt prompt)
        {
            foreach (Form c in MdiChildren)
                if (c is ProgramDesignerMDIForm)
                {
                    ProgramDesignerMDIForm form = (ProgramDesignerMDIForm) c;
                    if (prompt.Equals(form.Prompt))
                        form.Close();
                }

            for (int i = documentManager.View.FloatDocuments.Count - 1; i >= 0; i--)
                if (i >= 0)
                {
                    ProgramDesignerMDIForm form = documentManager.View.FloatDocuments[i].Form as ProgramDesignerMDIForm;
                    if (form != null)
                        if (prompt.Equals(form.Prompt))
                            form.Close();
                }
        }

        /// <summary>
        /// Every designer window, docked or floating, writes its pending edits into the program.
        /// This runs before the program is saved, before a prompt is copied and before the user is
        /// asked about changes.
        /// </summary>
        private void SaveChildChanges()
        {
            foreach (Form c in MdiChildren)
                if (c is ProgramDesignerMDIForm)
                {
                    ProgramDesignerMDIForm form = (ProgramDesignerMDIForm) c;
                    form.SaveChanges();
                }


            foreach (BaseDocument doc in documentManager.View.FloatDocuments)
            {
                ProgramDesignerMDIForm form = doc.Form as ProgramDesignerMDIForm;
                if (form != null)
                    form.SaveChanges();
            }
        }

        /// <summary>
        /// Any edit path calls this. It also starts the autosave timer, which loading, saving and
        /// ProgramLoaded stop again.
        /// </summary>
        public void SetChangeFlag()
        {
            _bChangesMade = true;
            timerAutosave.Enabled = true;
        }

        /// <summary>
        /// Has every designer window, docked or floating, refresh its status after prompts are
        /// added, moved or renamed, or the device changes.
        /// </summary>
        public void UpdateChildStatus()
        {
            foreach (Form frm in MdiChildren)
            {
                ProgramDesignerMDIForm form = frm as ProgramDesignerMDIForm;
                if (form != null)
                    form.UpdateStatus();
            }


            foreach (BaseDocument doc in documentManager.View.FloatDocuments)
            {
                ProgramDesignerMDIForm form = doc.Form as ProgramDesignerMDIForm;
                if (form != null)
                    form.UpdateStatus();
            }
        }

        /// <summary>
        /// Has every script editor, docked or floating, rebuild its parser.
        /// </summary>
        public void UpdateScriptParsers()
        {
            foreach (Form frm in MdiChildren)
            {
                frmScriptEditor form = frm as frmScriptEditor;
                if (form != null)
                    form.UpdateScriptParser();
            }


            foreach (BaseDocument doc in documentManager.View.FloatDocuments)
            {
                frmScriptEditor form = doc.Form as frmScriptEditor;
                if (form != null)
                    form.UpdateScriptParser();
            }
        }
        /// <summary>
        /// These four methods pass straight through to the script tree control.
        /// </summary>
        public void RefreshScriptTree()
        {
            ucScriptTree.RefreshTree(false);
        }

        public void UpdateScriptTreePrompt(ITPrompt prompt)
        {
            ucScriptTree.RefreshPrompt(prompt);
        }

        public void UpdateScriptTreeElement(ITElement element)
        {
            ucScriptTree.RefreshElement(element);
        }

        public void UpdateScriptTreePropertyScript(ITProperty property)
        {
            ucScriptTree.RefreshPropertyScript(property);
        }

        /// <summary>
        /// Requires GlobalCore.SelectedPrompt to be set, since it is read below without a null
        /// check.
        /// </summary>
        public void SelectedPromptChanged()
        {
            ucScriptTree.RefreshTree(false);
            ucFlowchart.RefreshFlowchart();

            bool firstPrompt = false;
            bool lastPrompt = false;

            ITPromptList promptList = GlobalCore.Program.listPrompts;
            // The position is looked up in the list of the prompt's own kind.
            if (GlobalCore.SelectedPrompt.SubPrompt.DesignValue) promptList = GlobalCore.Program.listSubPrompts;

            // Example: in a list of three, index 0 disables Move Up and index 2 disables Move
            // Down, and in a list of one both are disabled. A prompt missing from its list gives
            // -1, which leaves both buttons enabled unless the list is empty.
            int selectedPromptIdx = promptList.IndexOf(GlobalCore.SelectedPrompt);
            if (selectedPromptIdx == 0)
                firstPrompt = true;
            if (selectedPromptIdx == promptList.Count - 1)
                lastPrompt = true;

            barbtnPromptMoveDown.Enabled = !lastPrompt;
            barbtnPromptMoveUp.Enabled = !firstPrompt;

            // The main list must keep at least one prompt, so Remove needs two or more there. The
            // sub-prompt list may become empty, so any sub-prompt can be removed.
            int nMinPromptCount = GlobalCore.SelectedPrompt.SubPrompt.DesignValue ? 0 : 1;

            barbtnPromptRemove.Enabled = promptList.Count > nMinPromptCount;
            barbtnPromptRename.Enabled = promptList.Count > 0;
        }

        /// <summary>
        /// Enables or disables every item linked in the static and input element groups together.
        /// </summary>
        public void EnableElementToolbar(bool bEnable)
        {
            foreach (NavBarItemLink itemLink in navBarStatic.ItemLinks)
            {
                itemLink.Item.Enabled = bEnable;
            }

            foreach (NavBarItemLink itemLink in navBarInput.ItemLinks)
            {
                itemLink.Item.Enabled = bEnable;
            }
        }

        public void EnableClipboardPasteForElements()
        {
            // Paste is enabled only while the clipboard holds data in the element-list format.
            barbtnClipboardPaste.Enabled = Clipboard.ContainsData(strClipboardElementList);
        }

        public void EnableClipboardCutCopyForElements(bool bEnable)
        {
            barbtnClipboardCopy.Enabled = bEnable;
            barbtnClipboardCut.Enabled = bEnable;
        }

        /// <summary>
        /// These buttons bring an open window of their type forward and create one as an MDI child
        /// only when none exists, so they never open a second window of the same type.
        /// </summary>
        private void barbtnProgramSettings_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!CheckForFormType(typeof(frmProgramSettings)))
            {
                frmProgramSettings frm = new frmProgramSettings();
                frm.MdiParent = this;
                frm.Text = Resources.Main_ProgramSettingsTab;
                frm.Show();
            }
        }

        private void barbtnGPS_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!CheckForFormType(typeof(frmGPS)))
            {
                frmGPS frm = new frmGPS();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        private void barbtnProgramEvents_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!CheckForFormType(typeof(frmProgramEvents)))
            {
                frmProgramEvents frm = new frmProgramEvents();
                frm.MdiParent = this;
                frm.Text = Resources.Main_ProgramEventsTab;
                frm.Show();
            }
        }

        private void barbtnHotKeys_ItemClick(object sender, ItemClickEventArgs e)
        {
        }


        private void barbtnRemoteScripts_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!CheckForFormType(typeof(frmRemoteScripts)))
            {
                frmRemoteScripts frm = new frmRemoteScripts();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        private void barbtnGlobalScripts_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!CheckForFormType(typeof(frmGlobalScripts)))
            {
                frmGlobalScripts frm = new frmGlobalScripts();
                frm.MdiParent = this;
                frm.Show();
            }
        }


        /// <summary>
        /// Docked children are searched before floating documents. The result is null for a null
        /// prompt or when no layout window shows the prompt.
        /// </summary>
        public frmPromptLayout FindPromptLayoutFormForPrompt(ITPrompt prompt)
        {
            frmPromptLayout ret = null;
            bool bFound = false;

            if (prompt != null)
            {
                foreach (Form c in MdiChildren)
                    if (c is frmPromptLayout)
                    {
                        frmPromptLayout form = (frmPromptLayout) c;
                        if ((prompt.Equals(form.Prompt)))
                        {
                            bFound = true;
                            ret = form;
                            break;
                        }
                    }


                if (!bFound)
                    for (int i = 0; i < documentManager.View.FloatDocuments.Count; i++)
                    {
                        frmPromptLayout form = documentManager.View.FloatDocuments[i].Form as frmPromptLayout;
                        if (form != null)
                            if ((prompt.Equals(form.Prompt)))
                            {
                                bFound = true;
                                ret = form;
                                break;
                            }
                    }
            }

            return ret;
        }

        /// <summary>
        /// Keeps to one layout window per prompt: an existing one is activated, otherwise a new one
        /// titled with the prompt's current name is opened.
        /// </summary>
        public void AddPromptLayoutForm(ITPrompt prompt)
        {
            frmPromptLayout existingForm = FindPromptLayoutFormForPrompt(prompt);

            if (existingForm != null)
            {
                existingForm.Activate();
            }
            else
            {
                frmPromptLayout frm = new frmPromptLayout(prompt);
                frm.MdiParent = this;
                frm.Text = prompt.PromptName.DesignValue;
                frm.Show();
            }
        }

        /// <summary>
        /// Matching is left to each editor's IsMatchingProperty. Docked editors are searched first,
        /// then floating ones, and the first match is returned.
        /// </summary>
        public frmScriptEditor FindScriptEditorFormForProperty(ITProperty prop)
        {
            frmScriptEditor ret = null;
            bool bFound = false;

            foreach (Form c in MdiChildren)
                if (c is frmScriptEditor)
                {
                    frmScriptEditor form = (frmScriptEditor) c;
                    if (form.IsMatchingProperty(prop))
                    {
                        bFound = true;
                        ret = form;
                        break;
                    }
                }


            if (!bFound)
                for (int i = 0; i < documentManager.View.FloatDocuments.Count; i++)
                {
                    frmScriptEditor form = documentManager.View.FloatDocuments[i].Form as frmScriptEditor;
                    if (form != null)
                        if (form.IsMatchingProperty(prop))
                        {
                            bFound = true;
                            ret = form;
                            break;
                        }
                }

            return ret;
        }

        /// <summary>
        /// lang is used only when a new editor is created; an editor already open for the property
        /// keeps its language.
        /// </summary>
        public frmScriptEditor AddScriptEditorForm(ITProperty prop, ITGlobalEnums.ScriptLanguage lang = ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage)
        {
            frmScriptEditor ret = FindScriptEditorFormForProperty(prop);

            if (ret != null)
            {
                ret.Activate();
            }
            else
            {
                // prop is passed by ref, so any reassignment inside the constructor changes only
                // this method's copy, not the caller's variable.
                ret = new frmScriptEditor(ref prop, lang);
                ret.MdiParent = this;
                ret.Show();
            }

            return ret;
        }

        public void CloseScriptEditorForm(ITProperty prop)
        {
            frmScriptEditor frm = FindScriptEditorFormForProperty(prop);

            if (frm != null)
            {
                frm.Close();
            }
        }

        /// <summary>
        /// Same search as for property editors, matching through IsMatchingScript.
        /// </summary>
        public frmRemoteScriptEditor FindRemoteScriptEditorFormForScript(ITRemoteScript Script)
        {
            frmRemoteScriptEditor ret = null;
            bool bFound = false;

            foreach (Form c in MdiChildren)
                if (c is frmRemoteScriptEditor)
                {
                    frmRemoteScriptEditor form = (frmRemoteScriptEditor) c;
                    if (form.IsMatchingScript(Script))
                    {
                        bFound = true;
                        ret = form;
                        break;
                    }
                }


            if (!bFound)
                for (int i = 0; i < documentManager.View.FloatDocuments.Count; i++)
                {
                    frmRemoteScriptEditor form = documentManager.View.FloatDocuments[i].Form as frmRemoteScriptEditor;
                    if (form != null)
                        if (form.IsMatchingScript(Script))
                        {
                            bFound = true;
                            ret = form;
                            break;
                        }
                }

            return ret;
        }

        /// <summary>
        /// ScriptType matters only when a new editor is created.
        /// </summary>
        public frmRemoteScriptEditor AddRemoteScriptEditorForm(ITRemoteScript Script, ITRemoteScript.RemoteScriptTypes ScriptType)
        {
            frmRemoteScriptEditor ret = FindRemoteScriptEditorFormForScript(Script);

            if (ret != null)
            {
                ret.Activate();
            }
            else
            {
                ret = new frmRemoteScriptEditor(Script, ScriptType);
                ret.MdiParent = this;
                ret.Show();
            }

            return ret;
        }

        public void CloseRemoteScriptForm(ITRemoteScript Script)
        {
            frmRemoteScriptEditor frm = FindRemoteScriptEditorFormForScript(Script);

            if (frm != null)
            {
                frm.Close();
            }
        }

        /// <summary>
        /// Finds the query window for a validation file through IsMatchingValFile, searching docked
        /// windows before floating ones.
        /// </summary>
        public frmValidationFileQuery FindValidationFileQueryFormForScript(ITValidationFile ValFile)
        {
            frmValidationFileQuery ret = null;
            bool bFound = false;

            foreach (Form c in MdiChildren)
                if (c is frmValidationFileQuery)
                {
                    frmValidationFileQuery form = (frmValidationFileQuery) c;
                    if (form.IsMatchingValFile(ValFile))
                    {
                        bFound = true;
                        ret = form;
                        break;
                    }
                }


            if (!bFound)
                for (int i = 0; i < documentManager.View.FloatDocuments.Count; i++)
                {
                    frmValidationFileQuery form = documentManager.View.FloatDocuments[i].Form as frmValidationFileQuery;
                    if (form != null)
                        if (form.IsMatchingValFile(ValFile))
                        {
                            bFound = true;
                            ret = form;
                            break;
                        }
                }

            return ret;
        }

        public frmValidationFileQuery AddValidationFileQueryForm(ITValidationFile ValFile)
        {
            frmValidationFileQuery ret = FindValidationFileQueryFormForScript(ValFile);

            if (ret != null)
            {
                ret.Activate();
            }
            else
            {
                ret = new frmValidationFileQuery(ValFile);
                ret.MdiParent = this;
                ret.Show();
            }

            return ret;
        }

        public void CloseValidationFileQueryForm(ITValidationFile ValFile)
        {
            frmValidationFileQuery frm = FindValidationFileQueryFormForScript(ValFile);

            if (frm != null)
            {
                frm.Close();
            }
        }

        /// <summary>
        /// Same search for index windows of a validation file.
        /// </summary>
        public frmValidationFileIndex FindValidationFileIndexFormForScript(ITValidationFile ValFile)
        {
            frmValidationFileIndex ret = null;
            bool bFound = false;

            foreach (Form c in MdiChildren)
                if (c is frmValidationFileIndex)
                {
                    frmValidationFileIndex form = (frmValidationFileIndex) c;
                    if (form.IsMatchingValFile(ValFile))
                    {
                        bFound = true;
                        ret = form;
                        break;
                    }
                }


            if (!bFound)
                for (int i = 0; i < documentManager.View.FloatDocuments.Count; i++)
                {
                    frmValidationFileIndex form = documentManager.View.FloatDocuments[i].Form as frmValidationFileIndex;
                    if (form != null)
                        if (form.IsMatchingValFile(ValFile))
                        {
                            bFound = true;
                            ret = form;
                            break;
                        }
                }

            return ret;
        }

        public frmValidationFileIndex AddValidationFileIndexForm(ITValidationFile ValFile)
        {
            frmValidationFileIndex ret = FindValidationFileIndexFormForScript(ValFile);

            if (ret != null)
            {
                ret.Activate();
            }
            else
            {
                ret = new frmValidationFileIndex(ValFile);
                ret.MdiParent = this;
                ret.Show();
            }

            return ret;
        }

        public void CloseValidationFileIndexForm(ITValidationFile ValFile)
        {
            frmValidationFileIndex frm = FindValidationFileIndexFormForScript(ValFile);

            if (frm != null)
            {
                frm.Close();
            }
        }

        private void barbtnConfigureReceive_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!CheckForFormType(typeof(frmConfigureReceive)))
            {
                frmConfigureReceive frm = new frmConfigureReceive();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        private void barbtnPrintFiles_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!CheckForFormType(typeof(frmPrintFiles)))
            {
                frmPrintFiles frm = new frmPrintFiles();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        private void barbtnReports_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!CheckForFormType(typeof(frmReports)))
            {
                frmReports frm = new frmReports();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        /// <summary>
        /// Closes only the first editor found for the report.
        /// </summary>
        internal void CloseAllChildFormsForReport(ITReport report)
        {
            frmReportEditor frm = FindReportEditorFormForReport(report);

            if (frm != null)
            {
                frm.Close();
            }
        }

        /// <summary>
        /// report must not be null, since Equals is called on it. Docked editors are searched
        /// first, then floating ones.
        /// </summary>
        internal frmReportEditor FindReportEditorFormForReport(ITReport report)
        {
            frmReportEditor ret = null;
            var bFound = false;

            foreach (Form c in MdiChildren)
                if (c is frmReportEditor)
                {
                    var form = (frmReportEditor) c;
                    if (report.Equals(form.Report))
                    {
                        bFound = true;
                        ret = form;
                        break;
                    }
                }


            if (!bFound)
                for (var i = 0; i < documentManager.View.FloatDocuments.Count; i++)
                {
                    var form = documentManager.View.FloatDocuments[i].Form as frmReportEditor;
                    if (form != null)
                        if (report.Equals(form.Report))
                        {
                            bFound = true;
                            ret = form;
                            break;
                        }
                }

            return ret;
        }

        /// <summary>
        /// An editor already open for the report is activated; otherwise a new one is opened as an
        /// MDI child.
        /// </summary>
        internal frmReportEditor AddReportEditorForm(ITReport report)
        {
            var ret = FindReportEditorFormForReport(report);

            if (ret != null)
                ret.Activate();
            else
            {
                ret = new frmReportEditor(report);
                ret.MdiParent = this;
                ret.Show();
            }

            return ret;
        }

        #endregion

        #region "Default Device"

        private void LoadDeviceConfig()
        {
            var programStartDir = Application.StartupPath;

            // The configuration list is read from the application folder when it has a Clients
            // subfolder, and otherwise from the current working directory.
            if (!System.IO.Directory.Exists(programStartDir + "\\Clients"))
                programStartDir = Environment.CurrentDirectory;

            _listDeviceCfg.LoadDeviceConfigList(programStartDir);
            ucDeviceTree.FillDeviceTree(ref _listDeviceCfg);

            var defaultDeviceType = GlobalHelpers.GetCustomFormSetting(Name, "DefaultDeviceType", "");

            var type = GlobalHelpers.SafeInt(defaultDeviceType);
            // The program takes the remembered type as it is. Only the selected device falls back
            // to type 0 when the list has no entry for that type.
            GlobalCore.Program.DeviceType.DesignValue = type;

            _selectedDevice = _listDeviceCfg.GetDeviceFromDeviceType(GlobalHelpers.SafeInt(defaultDeviceType));

            if (_selectedDevice == null) _selectedDevice = _listDeviceCfg.GetDeviceFromDeviceType(0);

            ucDeviceTree.SelectDevice(_selectedDevice);
        }

        /// <summary>
        /// The ribbon editor shows the selected device's name instead of its raw value; with no
        /// device selected, the text is left unchanged.
        /// </summary>
        private void repositoryDeviceType_QueryDisplayText(object sender, DevExpress.XtraEditors.Controls.QueryDisplayTextEventArgs e)
        {
            if (_selectedDevice != null)
                e.DisplayText = _selectedDevice.DeviceName;
        }

        /// <summary>
        /// The device picked in the tree becomes the program's type and the default for later
        /// sessions. With no selection in the tree, the device for type 0 is selected again, and
        /// neither the program's type nor the saved default changes.
        /// </summary>
        private void repositoryDeviceType_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            _selectedDevice = ucDeviceTree.GetSelectedDevice(ref _listDeviceCfg);
            if (_selectedDevice != null)
            {
                GlobalCore.Program.DeviceType.DesignValue = _selectedDevice.DeviceType;
                GlobalHelpers.PersistCustomFormSetting(Name, "DefaultDeviceType", _selectedDevice.DeviceType.ToString());
            }
            else
            {
                _selectedDevice = _listDeviceCfg.GetDeviceFromDeviceType(0);
                ucDeviceTree.SelectDevice(_selectedDevice);
            }

            UpdateChildStatus();
            // The program is marked changed in both cases, directly through the field, so the
            // autosave timer is not started here.
            _bChangesMade = true;
        }

        #endregion

        #region "Prompt Functions"

        private void barbtnPromptInsertBefore_ItemClick(object sender, ItemClickEventArgs e)
        {
            InsertPromptBefore();
        }

        /// <summary>
        /// Inserts a new prompt of the selected prompt's kind just before it and links it in. Its
        /// next prompt is the selected one, and its exit prompt is copied from the prompt before
        /// it, or else set to the first prompt in the list.
        /// </summary>
        public void InsertPromptBefore()
        {
            ITPrompt previousPrompt = null;
            ITPrompt nextPrompt = null;
            if (GlobalCore.SelectedPrompt == null) return;

            ITPromptList promptList = GlobalCore.Program.listPrompts;
            if (GlobalCore.SelectedPrompt.SubPrompt.DesignValue) promptList = GlobalCore.Program.listSubPrompts;

            string strNewPromptName = promptList.GetNewDefaultPromptName(GlobalCore.SelectedPrompt.SubPrompt.DesignValue);
            ITPrompt newPrompt = new ITMultiPrompt(GlobalCore.Program, GlobalCore.SelectedPrompt.SubPrompt.DesignValue);
            // The name is chosen before the prompt is added to the list.
            newPrompt.PromptName.DesignValue = strNewPromptName;

            // If the selected prompt is not in its list, the new prompt is appended after the last
            // one and no next prompt is set for it.
            var idx = promptList.IndexOf(GlobalCore.SelectedPrompt);
            if (idx >= 0)
            {
                // Example: with A, B, C and B selected, the previous prompt is A and the next is
                // B. The new prompt goes in at index 1, giving A, new, B, C.
                if (idx > 0) previousPrompt = promptList[idx - 1];
                nextPrompt = promptList[idx];
                promptList.InsertPromptAt(idx, newPrompt);
            }
            else
            {
                if (promptList.Count > 0)
                    previousPrompt = promptList[promptList.Count - 1];
                promptList.AppendPrompt(newPrompt);
            }

            if (nextPrompt != null)
                newPrompt.NextPrompt.DesignValue = nextPrompt.PromptName.DesignValue;

            if (previousPrompt != null)
                newPrompt.ExitPrompt.DesignValue = previousPrompt.ExitPrompt.DesignValue;

            // An exit that is still blank falls back to the first prompt. When the new prompt was
            // inserted at index 0, that first prompt is the new prompt itself.
            if (newPrompt.ExitPrompt.DesignValue.Trim().Length == 0)
                newPrompt.ExitPrompt.DesignValue = promptList[0].PromptName.DesignValue;

            // The selected prompt's exit is moved to the new prompt only when it was blank or
            // pointed at itself; an exit to any other prompt is kept.
            if (nextPrompt != null)
                if ((nextPrompt.ExitPrompt.DesignValue.Trim().Length == 0) ||
                    (nextPrompt.ExitPrompt.DesignValue == nextPrompt.PromptName.DesignValue))
                    nextPrompt.ExitPrompt.DesignValue = strNewPromptName;

            // The links are fixed only after every link above is set. The selection stays on the
            // same prompt, and its buttons and the windows are refreshed.
            FixUpNextPrompts();
            SelectedPromptChanged();
            UpdateChildStatus();
        }

        private void barbtnPromptInsertAfter_ItemClick(object sender, ItemClickEventArgs e)
        {
            InsertPromptAfter();
        }

        /// <summary>
        /// Inserts a new prompt right after the selected one. The selected prompt's next link moves
        /// to the new prompt, which inherits its exit prompt.
        /// </summary>
        public void InsertPromptAfter()
        {
            ITPrompt previousPrompt = null;
            ITPrompt nextPrompt = null;
            if (GlobalCore.SelectedPrompt == null) return;

            ITPromptList promptList = GlobalCore.Program.listPrompts;
            if (GlobalCore.SelectedPrompt.SubPrompt.DesignValue) promptList = GlobalCore.Program.listSubPrompts;

            string strNewPromptName = promptList.GetNewDefaultPromptName(GlobalCore.SelectedPrompt.SubPrompt.DesignValue);
            ITPrompt newPrompt = new ITMultiPrompt(GlobalCore.Program, GlobalCore.SelectedPrompt.SubPrompt.DesignValue);
            newPrompt.PromptName.DesignValue = strNewPromptName;

            var idx = promptList.IndexOf(GlobalCore.SelectedPrompt);
            // Only a selected prompt that has a successor takes the insert branch. The last
            // prompt, or one missing from the list, goes to the append branch, where the previous
            // prompt is the last in the list, which is the selected prompt when it is last.
            if ((idx >= 0) && (idx < promptList.Count - 1))
            {
                previousPrompt = promptList[idx];
                if (idx < promptList.Count - 1)
                    nextPrompt = promptList[idx + 1];
                promptList.InsertPromptAt(idx + 1, newPrompt);
            }
            else
            {
                if (promptList.Count > 0)
                    previousPrompt = promptList[promptList.Count - 1];
                promptList.AppendPrompt(newPrompt);
            }

            // Example: with A, B, C and A selected the result is A, new, B, C; the new prompt
            // continues to B and A now continues to the new prompt. When appended, the new prompt
            // takes over the previous prompt's next link, or points at itself when the list was
            // empty.
            if (nextPrompt != null)
                newPrompt.NextPrompt.DesignValue = nextPrompt.PromptName.DesignValue;
            else
            {
                if (previousPrompt != null)
                    newPrompt.NextPrompt.DesignValue = previousPrompt.NextPrompt.DesignValue;
                else
                    newPrompt.NextPrompt.DesignValue = newPrompt.PromptName.DesignValue;
            }

            if (previousPrompt != null)
                newPrompt.ExitPrompt.DesignValue = previousPrompt.ExitPrompt.DesignValue;

            if (previousPrompt != null)
                previousPrompt.NextPrompt.DesignValue = newPrompt.PromptName.DesignValue;

            // An exit that is still blank falls back to the first prompt in the list.
            if (newPrompt.ExitPrompt.DesignValue.Trim().Length == 0)
                newPrompt.ExitPrompt.DesignValue = promptList[0].PromptName.DesignValue;

            FixUpNextPrompts();
            SelectedPromptChanged();
            UpdateChildStatus();
        }

        private void barbtnPromptRename_ItemClick(object sender, ItemClickEventArgs e)
        {
            RenamePrompt(GlobalCore.SelectedPrompt);
        }

        /// <summary>
        /// Shows the rename dialog for Prompt, but only while GlobalCore.SelectedPrompt is set. On
        /// OK the tree node, buttons and windows are refreshed and true is returned; on cancel or
        /// error it returns false.
        /// </summary>
        public bool RenamePrompt(ITPrompt Prompt)
        {
            bool ret = false;

            try
            {
                if (GlobalCore.SelectedPrompt != null)
                    using (var frmRenamePrompt = new frmRenamePrompt(Prompt))
                    {
                        if (frmRenamePrompt.ShowDialog(this) == DialogResult.OK)
                        {
                            ret = true;

                            UpdateScriptTreePrompt(Prompt);
                            SelectedPromptChanged();
                            UpdateChildStatus();
                        }
                    }
            }
            catch (Exception xcp)
            {
                // Failures are logged and the method returns false.
                ErrorLogging.LogException(xcp);
            }

            return ret;
        }

        private void barbtnPromptMoveUp_ItemClick(object sender, ItemClickEventArgs e)
        {
            MovePromptUp();
        }

        public void MovePromptUp()
        {
            if (GlobalCore.SelectedPrompt == null) return;

            ITPromptList promptList = GlobalCore.Program.listPrompts;
            if (GlobalCore.SelectedPrompt.SubPrompt.DesignValue) promptList = GlobalCore.Program.listSubPrompts;

            // Example: with A, B, C and C selected, index 2 is swapped with index 1, giving A, C,
            // B, and then the next links are rebuilt. The first prompt, or one missing from the
            // list, does not move.
            var selectedPromptIdx = promptList.IndexOf(GlobalCore.SelectedPrompt);
            if (selectedPromptIdx > 0)
            {
                var selectedPrompt = promptList[selectedPromptIdx];
                promptList.SwapItems(selectedPromptIdx - 1, selectedPromptIdx);

                FixUpNextPrompts();

                SelectedPromptChanged();
                UpdateChildStatus();

                // After the refresh, the moved prompt is set as selected again and its tree node
                // is selected.
                GlobalCore.SelectedPrompt = selectedPrompt;

                ucScriptTree.SelectNode(selectedPrompt);
            }
        }

        private void barbtnPromptMoveDown_ItemClick(object sender, ItemClickEventArgs e)
        {
            MovePromptDown();
        }

        public void MovePromptDown()
        {
            if (GlobalCore.SelectedPrompt == null) return;

            ITPromptList promptList = GlobalCore.Program.listPrompts;
            if (GlobalCore.SelectedPrompt.SubPrompt.DesignValue) promptList = GlobalCore.Program.listSubPrompts;

            var selectedPromptIdx = promptList.IndexOf(GlobalCore.SelectedPrompt);
            // Nothing moves when the prompt is already last or is not in the list. Example: with
            // A, B, C and A selected, the swap gives B, A, C.
            if ((selectedPromptIdx >= 0) && (selectedPromptIdx < promptList.Count - 1))
            {
                promptList.SwapItems(selectedPromptIdx, selectedPromptIdx + 1);

                FixUpNextPrompts();

                SelectedPromptChanged();
                UpdateChildStatus();
            }
        }

        private void barbtnPromptRemove_ItemClick(object sender, ItemClickEventArgs e)
        {
            RemovePrompt(true);
        }

        #endregion
    }
}
