/*
 * Runs a simulated device in a dialog. Load installs a simulator as the global hardware, restores
 * the saved battery, cradle, WiFi and phone values, builds the layout list from the distinct sizes
 * of all prompt layouts, and hands the program to the collect-data control. Choosing a layout
 * resizes that control and the form, updates the hardware's screen and client sizes, and repaints
 * the panel, whose Paint handler draws the active prompt through a display skin. Each public
 * Simulator* method can be called from any thread: off the UI thread it reposts itself with
 * BeginInvoke and returns at once, so the work runs later on the UI thread. Closing asks for
 * confirmation unless the close came from CloseSimulator or Shift+F5.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;

using EvneNex;
using EvneNex.ValidationFiles;
using EvneNex.PromptLayout;
using NorsaTec;
using EvneNex.Elements;
using LandaTro.ucCollectData;
using EvneNex.Prompts;
using NorsaTec.ITHardwareBase;

namespace ValsaRio
{
    public partial class frmSimulator : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Program under simulation, stored by the constructor. Load and the layout handler use it
        /// without a null check, so it must be set before Load runs.
        /// </summary>
        private ITProgramCore _progSimulator;
        /// <summary>
        /// Size of the form as designed, captured in Load before any layout is applied. The layout
        /// handler never makes the form smaller than this.
        /// </summary>
        private Size _szMinSize;
        /// <summary>
        /// When true, FormClosing asks the user to confirm. CloseSimulator and Shift+F5 clear it so
        /// that their closes skip the question.
        /// </summary>
        private bool _bPromptOnClose = true;
        /// <summary>
        /// Caller-supplied callback that Load invokes once, after the layout list is built and
        /// before the collect control is initialized.
        /// </summary>
        private ucDebugCollected.ucDebugCollected.LoadCollectedDelegate _loadCollectedDelegate;

        /// <summary>
        /// InitializeComponent runs first so the designer fields exist. Both arguments are only
        /// stored here; all wiring happens in Load.
        /// </summary>
        public frmSimulator(ITProgramCore Program, ucDebugCollected.ucDebugCollected.LoadCollectedDelegate loadCollectedDelegate)
        {
            InitializeComponent();
            _progSimulator = Program;
            _loadCollectedDelegate = loadCollectedDelegate;
        }

        private void Simulator_Load(object sender, EventArgs e)
        {
            // The symbology list is filled from the enum values and sorted. No item is selected
            // initially, so btnScan stays disabled until cbScanSymbology_EditValueChanged sees a
            // value.
            cbScanSymbology.Properties.Items.AddEnum(typeof(MfgBase.SymbologyHelpersBase.Symbologies));
            cbScanSymbology.Properties.Sorted = true;

            // Lets the collect control close this form through ShutdownDataCollection.
            ucCollect.delShutdown = new ucCollectData.ShutdownDataCollectionDelgate(ShutdownDataCollection);
            // Replaces the process-wide hardware with a simulator rooted in the program's folder.
            // This must happen before the option controls are set below, because their change
            // handlers only act when GlobalHardware is an ITHardwareSimulator.
            ITHardwareBase.GlobalHardware = new ITHardwareSimulator(Path.GetDirectoryName(_progSimulator.sProgramFullPath));
            ((VeldeZo.ITHardwarePC)ITHardwareBase.GlobalHardware).CollectForm = this;
            // Subscribing here lets the scan dropdown follow the simulated scanner's enabled
            // state. scan_EnabledChanged is the only code that re-enables btnScanPopup.
            if (ITHardwareBase.GlobalHardware.HardwareScanner as SimulatorScanner is SimulatorScanner scan)
            {
                scan.EnabledChanged += scan_EnabledChanged;
            }

            // Disable scan dropdown button until scanner is enabled
            btnScanPopup.Enabled = false;
            // btnScan becomes enabled only once a symbology is chosen in the popup.
            btnScan.Enabled = false;

            GenerateValidationFiles();

            // Captured after validation files are generated but before any layout is selected, so
            // it holds the designer size rather than a layout-driven size.
            _szMinSize = this.Size;

            // Initialize form values
            spinBattery.Value = GlobalHelpers.SafeInt(GlobalHelpers.GetCustomFormSetting(Name, "SimulatorBattery", "100"));
            // As with the battery line above, each assignment that changes a value raises that
            // control's handler. The handler pushes the value into the simulator hardware and
            // writes it back to the settings. The string defaults apply only when nothing is
            // stored.
            chkCradled.Checked = GlobalHelpers.SafeBool(GlobalHelpers.GetCustomFormSetting(Name, "SimulatorCradled", "false"));
            spinWiFi.Value = GlobalHelpers.SafeInt(GlobalHelpers.GetCustomFormSetting(Name, "SimulatorWiFiSignal", "90"));
            chkAssociated.Checked = GlobalHelpers.SafeBool(GlobalHelpers.GetCustomFormSetting(Name, "SimulatorAssociated", "true"));
            spinPhone.Value = GlobalHelpers.SafeInt(GlobalHelpers.GetCustomFormSetting(Name, "SimulatorPhoneSignal", "90"));
            chkRegistered.Checked = GlobalHelpers.SafeBool(GlobalHelpers.GetCustomFormSetting(Name, "SimulatorRegistered", "true"));

            // Initialize prompt layouts
            foreach (ITPrompt prompt in _progSimulator.listPrompts)
            {
                // Multi-prompt custom properties defined in user layout may not exist in the active layout.
                // Reset simulator properties to avoid (unwarranted) validation failures.
                if (prompt is ITMultiPrompt mp)
                {
                    // Only multi-prompts get this reset and clear; other prompt types keep their
                    // current state.
                    mp.ResetPropertiesForSimulator();
                    mp.PromptClear();
                }

                // Builds the layout combo from distinct design sizes. A layout whose width and
                // height exactly match an existing item is skipped, so two 240x320 layouts produce
                // one entry, created from the first layout that had that size.
                foreach (ITPromptLayout layout in prompt.listPromptLayouts)
                {
                    bool bFound = false;
                    // The reset runs on every layout of every prompt, including layouts whose size
                    // is already in the list.
                    layout.ResetPropertiesForSimulator();
                    Size szLayout = layout.LayoutSize.DesignValue;
                    foreach (ITPromptLayout.LayoutItem item in cbLayout.Properties.Items)
                    {
                        // Null items in the combo are skipped rather than compared.
                        if (item != null)
                        {
                            if (szLayout == item.szLayout)
                            {
                                bFound = true;
                                break;
                            }
                        }
                    }

                    if (!bFound)
                    {
                        // The display text is width, "x", height; for example, a 240 by 320 layout
                        // gives "240x320".
                        ITPromptLayout.LayoutItem newItem = new ITPromptLayout.LayoutItem(szLayout, szLayout.Width + "x" + szLayout.Height, layout.LayoutName.DesignValue);
                        cbLayout.Properties.Items.Add(newItem);
                    }
                }
            }

            // Called unconditionally, even when no layouts were collected.
            _loadCollectedDelegate();

            // Provider simulator program reference to the collect data control
            ucCollect.Initialize(_progSimulator);

            // 1 or more layouts defined by the user to simulate, show only program layouts incase OEM's were defined
            if (cbLayout.Properties.Items.Count > 0)
            {
                // Restores the last selection by comparing the stored text with each item's
                // strText. It falls back to the first item when nothing is stored or nothing
                // matches. Either assignment raises cbLayout_SelectedIndexChanged with a non-null
                // sender; with an empty list nothing is selected and no layout is applied.
                if (!String.IsNullOrWhiteSpace(_progSimulator.LastSimulatorLayout.DesignValue))
                {
                    bool bFound = false;
                    foreach (ITPromptLayout.LayoutItem layout in cbLayout.Properties.Items)
                    {
                        if (layout.strText == _progSimulator.LastSimulatorLayout.DesignValue)
                        {
                            cbLayout.SelectedItem = layout;
                            bFound = true;
                            break;
                        }
                    }

                    if (!bFound)
                    {
                        cbLayout.SelectedIndex = 0;
                    }
                }
                else
                {
                    cbLayout.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Restores the saved window position, starts data collection, and then applies the current
        /// layout once more.
        /// </summary>
        private void frmSimulator_Shown(object sender, EventArgs e)
        {
            Rectangle r = Screen.FromControl(this).WorkingArea;
            // The setting is stored as "X,Y" by FormClosing. The empty default splits into a
            // single element, which selects the centering branch.
            string[] simulatorLocation = GlobalHelpers.GetCustomFormSetting(Name, "SimulatorLocation", "").Split(',');
            if (simulatorLocation.Length > 1)
            {
                // If either part fails to parse, the location is left as the designer's
                // CenterScreen placement.
                if (int.TryParse(simulatorLocation[0], out int left) && int.TryParse(simulatorLocation[1], out int top))
                {
                    Location = new Point { X = left, Y = top };
                }
            }
            else
            {
                // Centers the form in the working area of its screen. For example, an area at 0,0
                // of 1920x1040 and a 277x335 form give X = 1643/2 = 821 and Y = 705/2 = 352 with
                // integer division. Math.Max keeps the form from starting above or left of the
                // area when the form is larger than the area.
                Location = new Point { X = Math.Max(r.X, r.X + (r.Width - this.Width) / 2), Y = Math.Max(r.Y, r.Y + (r.Height - this.Height) / 2) };
            }
            // Collection starts before the layout is re-applied, so the hardware screen and client
            // sizes are updated against a running collection.
            ucCollect.CollectData();
            // Passing a null sender applies the layout without calling ucCollect.LayoutChanged.
            cbLayout_SelectedIndexChanged(null, null);
        }

        // Deligate: Close the simulator
        public delegate void CloseSimulatorDelegate();
        /// <summary>
        /// Sets _bPromptOnClose to false before closing, so FormClosing skips the confirmation but
        /// still shuts down collection and saves the location.
        /// </summary>
        public void CloseSimulator()
        {
            if (InvokeRequired == true)
            {
                BeginInvoke(new CloseSimulatorDelegate(CloseSimulator));
                return;
            }

            _bPromptOnClose = false;
            this.Close();
        }

        // Deligate: Persist the program status
        public delegate void SimulatorPersistStateDelegate(string sFileName);
        /// <summary>
        /// When called off the UI thread, the method reposts itself with the file name and returns
        /// at once, so the caller does not wait for the state to be written.
        /// </summary>
        public void SimulatorPersistState(string sFileName)
        {
            if (InvokeRequired == true)
            {
                BeginInvoke(new SimulatorPersistStateDelegate(SimulatorPersistState), new Object[] { sFileName });
                return;
            }

            _progSimulator.ClientPersistProgramState(sFileName, false);        
        }

        // Deligate: Restore the program status
        public delegate void SimulatorRestoreStateDelegate(string sFileName);
        /// <summary>
        /// Restores through the program on the UI thread, following the same repost pattern as
        /// SimulatorPersistState.
        /// </summary>
        public void SimulatorRestoreState(string sFileName)
        {
            if (InvokeRequired == true)
            {
                BeginInvoke(new SimulatorRestoreStateDelegate(SimulatorRestoreState), new Object[] { sFileName });
                return;
            }

            _progSimulator.ClientReloadPersistedProgramState(sFileName, false);
        }

        // Deligate: Set a variable's response
        public delegate void SimulatorSetResponseDelegate(string strVariableName, string strValue);
        /// <summary>
        /// Marshals to the UI thread, then forwards the variable name and value unchanged to the
        /// program's SetResponse.
        /// </summary>
        public void SimulatorSetResponse(string strVariableName, string strValue)
        {
            if (InvokeRequired == true)
            {
                BeginInvoke(new SimulatorSetResponseDelegate(SimulatorSetResponse), new Object[] { strVariableName, strValue });
                return;
            }

            _progSimulator.SetResponse(strVariableName, strValue);
        }

        // Deligate: Set a variable's global value
        public delegate void SimulatorSetGlobalDelegate(string strVariableName, string strValue);
        /// <summary>
        /// Same repost pattern; the global is set through ClientSetGlobal on the UI thread.
        /// </summary>
        public void SimulatorSetGlobal(string strVariableName, string strValue)
        {
            if (InvokeRequired == true)
            {
                BeginInvoke(new SimulatorSetGlobalDelegate(SimulatorSetGlobal), new Object[] { strVariableName, strValue });
                return;
            }

            _progSimulator.ClientSetGlobal(strVariableName, strValue);
        }

        // Deligate: Set a list variable
        public delegate void SimulatorSetListDelegate(string strVariableName, string strKey, string strValue, bool bNotify);
        /// <summary>
        /// All four arguments, including bNotify, are boxed into the repost and forwarded
        /// unchanged.
        /// </summary>
        public void SimulatorSetList(string strVariableName, string strKey, string strValue, bool bNotify)
        {
            if (InvokeRequired == true)
            {
                BeginInvoke(new SimulatorSetListDelegate(SimulatorSetList), new Object[] { strVariableName, strKey, strValue, bNotify });
                return;
            }

            _progSimulator.ClientSetList(strVariableName, strKey, strValue, bNotify);
        }

        // Deligate: Goto a prompt
        public delegate void SimulatorGoToDelegate(string strPromptName);
        public void SimulatorGoTo(string strPromptName)
        {
            if (InvokeRequired == true)
            {
                BeginInvoke(new SimulatorGoToDelegate(SimulatorGoTo), new Object[] { strPromptName });
                return;
            }

            // Goes through the global program rather than the stored _progSimulator.
            GlobalCore.Program.ClientGoToPrompt(strPromptName, false);
        }

        // Deligate: Destroy the device control for an element
        public delegate void SimulatorRemoveElementDelegate(ITElement el);
        /// <summary>
        /// An element whose Control is null is left alone, so calling this for an element without a
        /// device control does nothing.
        /// </summary>
        public void SimulatorRemoveElement(ITElement el)
        {
            if (InvokeRequired == true)
            {
                BeginInvoke(new SimulatorRemoveElementDelegate(SimulatorRemoveElement), new Object[] { el });
                return;
            }

            if (el.Control != null)
            {
                el.DestroyControl();
            }
        }

        /// <summary>
        /// Confirmation is asked only when _bPromptOnClose is set and global hardware exists. Only
        /// a Cancel result keeps the form open; any other result lets it close.
        /// </summary>
        private void frmSimulator_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_bPromptOnClose == true)
            {
                if (ITHardwareBase.GlobalHardware != null)
                {
                    if (ITHardwareBase.GlobalHardware.NotifyMessage(Properties.Resources.Simulator_CloseConfirm, Properties.Resources.Simulator_CloseConfirmTitle, "Yes", "No") == (int)System.Windows.Forms.DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                }
            }

            // Runs only when the close goes ahead. It shuts down collection with both flags false,
            // clears the wait cursor, and saves the position that Shown reads back.
            if (e.Cancel == false)
            {
                ucCollect.ShutdownDataCollection(false, false);
                Application.UseWaitCursor = false;

                // The position is saved as "X,Y", which is the format frmSimulator_Shown splits
                // and parses.
                Point p = (sender as XtraForm).DesktopLocation;
                GlobalHelpers.PersistCustomFormSetting(Name, "SimulatorLocation", p.X + "," + p.Y);
            }
        }

        /// <summary>
        /// Applies the selected layout size. For example, a 240x320 layout with a 20 px caption, a
        /// 30 px command bar and scale 1 gives a control 240 wide and 270 tall, placed at top 20.
        /// With the panel 12 px from the left edge and 12 px from the right edge, the form width
        /// becomes max(240+12+12+2, minimum width) = 266 unless the minimum is larger.
        /// </summary>
        void cbLayout_SelectedIndexChanged(object sender, EventArgs e)
        {
            ITPromptLayout.LayoutItem li = cbLayout.SelectedItem as ITPromptLayout.LayoutItem;
            if (li != null)
            {
                SizeF LayoutScale = new SizeF(1.0f, 1.0f);

                // Setup titlebar height
                int iCaptionSize = GlobalCore.MainForm.SelectedDevice.DeviceCaptionHeight;
                int iCommandBarSize = GlobalCore.MainForm.SelectedDevice.DeviceTaskbarHeight;

                // Is there a layout containing and overriding full screen mode property
                if (_progSimulator.ClientActivePrompt != null)
                {
                    // Stored only while a prompt is active; Load reads it to restore the selection
                    // next time.
                    _progSimulator.LastSimulatorLayout.DesignValue = li.strText;

                    ITPromptLayout SelectedLayout = null;
                    Size szLayout = new Size(li.szLayout.Width, li.szLayout.Height);
                    if (_progSimulator.ClientActivePrompt.listPromptLayouts.DetermineLayoutFromScreenSize(szLayout, ref SelectedLayout, ref LayoutScale) == true)
                    {
                        ITGlobalEnums.FullScreenMode mode = SelectedLayout.FullScreenMode.DesignValue;
                        // The enum's default value means the layout sets no mode of its own, so
                        // the program-wide mode is used instead.
                        if (mode == default(ITGlobalEnums.FullScreenMode))
                        {
                            mode = _progSimulator.FullScreenMode.DesignValue;
                        }

                        // Normal and DisabledBars keep both bars, CaptionOnly removes the command
                        // bar, and Fullscreen removes both. Any other value keeps both.
                        switch (mode)
                        {
                            case ITGlobalEnums.FullScreenMode.Normal:
                                break;

                            case ITGlobalEnums.FullScreenMode.DisabledBars:
                                break;

                            case ITGlobalEnums.FullScreenMode.CaptionOnly:
                                iCommandBarSize = 0;
                                break;

                            case ITGlobalEnums.FullScreenMode.Fullscreen:
                                iCaptionSize = 0;
                                iCommandBarSize = 0;
                                break;
                        }
                    }
                }

                // Update titlebar scale if applicable
                ScaleFactor s = new ScaleFactor(LayoutScale.Width, LayoutScale.Height);
                // Bar heights are scaled by the factor the layout lookup returned. When no lookup
                // ran or none matched, the factor stays 1 by 1.
                iCaptionSize = s.ScaleX(iCaptionSize);
                iCommandBarSize = s.ScaleY(iCommandBarSize);

                // Setup simulator
                ucCollect.Width = li.szLayout.Width;
                // The control takes the layout height minus both bars and sits below the caption
                // area, so the bars are left as panel space above it.
                ucCollect.Height = li.szLayout.Height - iCaptionSize - iCommandBarSize;
                ucCollect.Top = iCaptionSize;
                // Note the argument order: height first, then width.
                ucCollect.SetScreenSize(li.szLayout.Height, li.szLayout.Width);

                // Set form width
                int ucLeft = ucCollect.Left + grpSimulator.Left;
                int iRight = this.Width - grpSimulator.Right;
                // The extra 2 px make room for the panel's single-pixel border on each side. The
                // same applies to the height below.
                this.Width = Math.Max(ucCollect.Width + ucLeft + iRight + 2, _szMinSize.Width);

                // Set form height
                int iTop = grpSimulator.Top;
                int iBottom = this.Height - grpSimulator.Bottom;
                // The form height uses the full layout height, bars included, plus the space
                // around the panel.
                this.Height = Math.Max(li.szLayout.Height + iTop + iBottom + 2, _szMinSize.Height);

                // Update hardware screen size
                if (ITHardwareBase.GlobalHardware != null)
                {
                    ITHardwareBase.GlobalHardware.ScreenWidth = li.szLayout.Width;
                    ITHardwareBase.GlobalHardware.ScreenHeight = li.szLayout.Height;

                    // Scanner client offset centers won't be correct until a transaction is active when setting this
                    ITHardwareBase.GlobalHardware.ClientWidth = ITHardwareBase.GlobalHardware.ScreenWidth;
                    // The client size matches the control size: the full width, and the screen
                    // height minus the scaled bars.
                    ITHardwareBase.GlobalHardware.ClientHeight = ITHardwareBase.GlobalHardware.ScreenHeight - iCaptionSize - iCommandBarSize;
                }

                // The sender is null only for the direct call from Shown, so applying the initial
                // layout does not notify the client.
                if (sender != null)
                {
                    // Notify the client that the layout has changed
                    ucCollect.LayoutChanged();
                }

                // Force repaint on the simulator
                grpSimulator.Invalidate();
            }
        }

        // Draw the current screen into the collect data window
        private void grpSimulator_Paint(object sender, PaintEventArgs e)
        {
            // Updates the prompt name label on every paint, then draws only if a layout matches
            // the control's current screen size. Otherwise the panel is left as its default paint
            // produced it.
            if (_progSimulator != null && _progSimulator.ClientActivePrompt != null)
            {
                lbPromptName.Text = _progSimulator.ClientActivePrompt.PromptName.DesignValue;

                PromptRenderer renderer = new PromptRenderer(_progSimulator.ClientActivePrompt);
                if (renderer != null)
                {
                    ITPromptLayout SelectedLayout = null;
                    SizeF scale = new SizeF(1f, 1f);
                    Size szScreen = ucCollect.GetScreenSize();

                    if (_progSimulator.ClientActivePrompt.listPromptLayouts.DetermineLayoutFromScreenSize(szScreen, ref SelectedLayout, ref scale) == true)
                    {
                        DisplaySkins.DisplaySkin skin = DisplaySkins.DisplaySkin.ClassFactory(GlobalCore.MainForm.SelectedDevice.DeviceScreenType, SelectedLayout, false);
                        skin.PromptName = _progSimulator.ClientActivePrompt.PromptName.DesignValue;
                        // Only the width factor is passed, as a percentage; for example, a scale
                        // of 1.25 gives 125.
                        skin.SetScale((int)(scale.Width * 100)); // Percentage
                        Rectangle StartingRectangle = new Rectangle(0, 0, szScreen.Width, szScreen.Height);
                        skin.OverrideScreenDimensions(StartingRectangle);
                        // The skin is rendered into an off-screen bitmap the size of the panel,
                        // then copied at 0,0. The bitmap and its Graphics are disposed after each
                        // paint.
                        using (Image regularSizeImage = new Bitmap(grpSimulator.Width, grpSimulator.Height))
                        {
                            using (Graphics graph = Graphics.FromImage(regularSizeImage))
                            {
                                skin.RenderSkin(graph);
                                e.Graphics.DrawImage(regularSizeImage, 0, 0);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The signature matches the collect control's shutdown delegate, and both arguments are
        /// ignored. Close goes through FormClosing, so the confirmation still appears unless
        /// _bPromptOnClose was cleared.
        /// </summary>
        public void ShutdownDataCollection(bool bUsePassword, bool bRestart)
        {
            this.Close();
        }

        /// <summary>
        /// Imports the program's validation files before simulation starts. Flat files are imported
        /// only when flagged to send with program load. A data source is imported only when its
        /// database file is missing and it is flagged. XML files are skipped. A failure in one file
        /// is reported through the debugger message, and the loop moves on to the next file.
        /// </summary>
        private void GenerateValidationFiles()
        {
            int iRejectedRecords = 0;

            try
            {
                foreach (ITValidationFile valfile in _progSimulator.listValFiles)
                {
                    try
                    {
                        switch (valfile.FileType.DesignValue)
                        {
                            case ITValidationFile.ValFileTypes.FixedWidth:
                            case ITValidationFile.ValFileTypes.Delimited:
                                if (valfile.SendWithProgramLoad.DesignValue == true)
                                {
                                    NorsaTec.SQLiteImport.SQLiteImportFlat si = new NorsaTec.SQLiteImport.SQLiteImportFlat();
                                    si.ImportFromCSV(GlobalCore.Program, valfile, "", null, "", out iRejectedRecords);
                                }
                                break;

                            case ITValidationFile.ValFileTypes.DataSource:
                                NorsaTec.SQLiteImport.SQLiteImportOleDB si2 = new NorsaTec.SQLiteImport.SQLiteImportOleDB();
                                // A data source whose database file already exists is not imported
                                // again.
                                if (File.Exists(si2.CreateDBFileName(GlobalCore.Program, valfile, null)) == false)
                                {
                                    if (valfile.SendWithProgramLoad.DesignValue == true)
                                    {
                                        // Get a database connection string
                                        string sConnection = ZalnoLor.OverrideINI.GetOverrideINIParameter("Program", "MasterConnection", "", GlobalCore.Program.sProgramFullPath);
                                        sConnection = ZalnoLor.OverrideINI.GetOverrideINIParameter(valfile.FileName.DesignValue, "DataSource", sConnection, GlobalCore.Program.sProgramFullPath);
                                        sConnection = ZalnoLor.ValidationFiles.DecryptDecodeConnectionString(GlobalCore.Program, sConnection);

                                        si2.ImportFromOleDB(GlobalCore.Program, valfile, "", sConnection, null, false, out iRejectedRecords);
                                    }
                                }
                                break;

                            case ITValidationFile.ValFileTypes.XML:
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        _progSimulator.ClientDebuggerMessage("Unable to generate " + valfile.FileName.DesignValue + ": " + ex.Message);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each option handler acts only while the global hardware is the simulator. It sets the
        /// matching simulator property and persists the value under the key Load reads back. Here
        /// Value 75 is stored as "75".
        /// </summary>
        private void spinBattery_EditValueChanged(object sender, EventArgs e)
        {
            if (ITHardwareBase.GlobalHardware is ITHardwareSimulator simulator)
            {
                simulator.SimulatorBatteryLevel = (int)spinBattery.Value;
                GlobalHelpers.PersistCustomFormSetting(Name, "SimulatorBattery", spinBattery.Value.ToString());
            }
        }

        private void chkCradled_CheckedChanged(object sender, EventArgs e)
        {
            if (ITHardwareBase.GlobalHardware is ITHardwareSimulator simulator)
            {
                simulator.SimulatorCradled = chkCradled.Checked;
                // A bool's ToString stores "True" or "False" under this key.
                GlobalHelpers.PersistCustomFormSetting(Name, "SimulatorCradled", chkCradled.Checked.ToString());
            }
        }

        private void scan_EnabledChanged(object sender, SimulatorScanner.EnabledChangedEventArgs e)
        {
            // This is the only place that re-enables the scan dropdown after Load disables it.
            btnScanPopup.Enabled = e.Enabled;
        }

        /// <summary>
        /// Sends the typed data with the chosen symbology to the simulated scanner, then hides the
        /// popup. If Scan throws, the exception is logged and the popup stays open.
        /// </summary>
        private void btnScan_Click(object sender, EventArgs e)
        {
            try
            {
                if (ITHardwareBase.GlobalHardware.HardwareScanner is SimulatorScanner scan)
                {
                    scan.Scan(tbScanData.Text, (MfgBase.SymbologyHelpersBase.Symbologies)cbScanSymbology.EditValue);
                }
                popupScan.HidePopup();
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }

        private void cbScanSymbology_EditValueChanged(object sender, EventArgs e)
        {
            // The scan button is enabled only while a symbology is selected.
            btnScan.Enabled = (cbScanSymbology.EditValue != null);
        }

        private void spinWiFi_EditValueChanged(object sender, EventArgs e)
        {
            if (ITHardwareBase.GlobalHardware is ITHardwareSimulator hardware)
            {
                // The spin editor is limited to whole numbers from 0 to 100, so the cast to int
                // loses nothing.
                hardware.SimulatorWiFiSignalStrength = (int)spinWiFi.Value;
                GlobalHelpers.PersistCustomFormSetting(Name, "SimulatorWiFiSignal", spinWiFi.Value.ToString());
            }
        }

        private void chkAssociated_CheckedChanged(object sender, EventArgs e)
        {
            if (ITHardwareBase.GlobalHardware is ITHardwareSimulator hardware)
            {
                hardware.SimulatorIsAssociated = chkAssociated.Checked;
                GlobalHelpers.PersistCustomFormSetting(Name, "SimulatorAssociated", chkAssociated.Checked.ToString());
            }
        }

        private void spinPhone_EditValueChanged(object sender, EventArgs e)
        {
            if (ITHardwareBase.GlobalHardware is ITHardwareSimulator hardware)
            {
                hardware.SimulatorPhoneSignalStrength = (int)spinPhone.Value;
                GlobalHelpers.PersistCustomFormSetting(Name, "SimulatorPhoneSignal", spinPhone.Value.ToString());
            }
        }

        private void chkRegistered_CheckedChanged(object sender, EventArgs e)
        {
            if (ITHardwareBase.GlobalHardware is ITHardwareSimulator hardware)
            {
                hardware.SimulatorIsRegistered = chkRegistered.Checked;
                GlobalHelpers.PersistCustomFormSetting(Name, "SimulatorRegistered", chkRegistered.Checked.ToString());
            }
        }

        /// <summary>
        /// Shift+F5 closes without confirmation. Returning true stops the key from being processed
        /// any further; every other key goes to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Shift | Keys.F5))
            {
                _bPromptOnClose = false;
                Close();
                return true;    // indicate that you handled this keystroke
            }
            // Call the base class
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Re-enters the currently active prompt by name through the global program. This assumes a
        /// prompt is active when the button is clicked.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // This also fixes pinned Grid State issue
            GlobalCore.Program.ClientGoToPrompt(GlobalCore.Program.ClientActivePrompt.PromptName.DesignValue, false);
        }
    }
}
