using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraNavBar;
using NorsaTec;
using EvneNex;
using EvneNex.Elements;
using EvneNex.Prompts;
using EvneNex.RemoteScripts;
using EvneNex.Reports;
using EvneNex.ValidationFiles;
using ValsaRio.Properties;
using ValsaRio.ucDeviceTree;
using ValsaRio.ucFlowchart;
using ValsaRio.ucScriptTree;

namespace ValsaRio
{
    public partial class frmMain : RibbonForm
    {
        #region "Windows Funcs"

        /// <summary>
        /// Closes every script editor, docked or floating, whose property belongs to the given
        /// element. Editors with no property or a non-element parent stay open.
        /// </summary>
        public void CloseScriptWindowsForElement(ITElement el)
        {
            // MdiChildren is a snapshot array, so closing a form inside this loop does not disturb
            // the iteration.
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

            // Walk backwards because closing a floating form can take its document out of
            // FloatDocuments; counting down keeps the remaining indexes valid.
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
        /// Closes each designer window showing this prompt. Windows live either as MDI children or
        /// as floating documents, so both sets are searched.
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

            // Counts down for the same reason as the element case: a closed form may leave
            // FloatDocuments.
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
        /// Pushes pending edits from every open designer window, docked or floating, into the
        /// program model.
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
        /// Any edit marks the program dirty and arms the autosave timer.
        /// </summary>
        public void SetChangeFlag()
        {
            _bChangesMade = true;
            timerAutosave.Enabled = true;
        }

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
        /// Recomputes which prompt commands apply to the current selection. This assumes a prompt
        /// is selected; SelectedPrompt is dereferenced without a null check.
        /// </summary>
        public void SelectedPromptChanged()
        {
            ucScriptTree.RefreshTree(false);
            ucFlowchart.RefreshFlowchart();

            bool firstPrompt = false;
            bool lastPrompt = false;

            ITPromptList promptList = GlobalCore.Program.listPrompts;
            // Sub-prompts live in their own list, so positions and counts come from that list.
            if (GlobalCore.SelectedPrompt.SubPrompt.DesignValue) promptList = GlobalCore.Program.listSubPrompts;

            int selectedPromptIdx = promptList.IndexOf(GlobalCore.SelectedPrompt);
            // With one prompt the index is both 0 and Count-1, so both move buttons end up
            // disabled.
            if (selectedPromptIdx == 0)
                firstPrompt = true;
            if (selectedPromptIdx == promptList.Count - 1)
                lastPrompt = true;

            barbtnPromptMoveDown.Enabled = !lastPrompt;
            barbtnPromptMoveUp.Enabled = !firstPrompt;

            // A main program must keep at least one prompt, while the sub-prompt list may be
            // emptied. Example: one main prompt gives 1 > 1, false, so remove is disabled.
            int nMinPromptCount = GlobalCore.SelectedPrompt.SubPrompt.DesignValue ? 0 : 1;

            barbtnPromptRemove.Enabled = promptList.Count > nMinPromptCount;
            barbtnPromptRename.Enabled = promptList.Count > 0;
        }

        public void EnableElementToolbar(bool bEnable)
        {
            // Turns every static and input element item in both nav bars on or off together.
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
            // Paste is offered only when the clipboard holds data in the element-list format.
            barbtnClipboardPaste.Enabled = Clipboard.ContainsData(strClipboardElementList);
        }

        public void EnableClipboardCutCopyForElements(bool bEnable)
        {
            barbtnClipboardCopy.Enabled = bEnable;
            barbtnClipboardCut.Enabled = bEnable;
        }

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
        /// Returns the layout window for this prompt, or null when none is open or prompt is null.
        /// MDI children are searched before floating documents, and the first match wins.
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
        /// Only one layout window per prompt: an existing one is brought forward instead of opening
        /// a duplicate.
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
        /// Matching is left to the editor's IsMatchingProperty; the first docked match wins over
        /// any floating one.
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
        /// Returns the editor shown to the user, either reused or newly created. When an editor is
        /// reused, the language argument is ignored.
        /// </summary>
        public frmScriptEditor AddScriptEditorForm(ITProperty prop, ITGlobalEnums.ScriptLanguage lang)
        {
            frmScriptEditor ret = FindScriptEditorFormForProperty(prop);

            if (ret != null)
            {
                ret.Activate();
            }
            else
            {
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
        /// Same lookup order as the other editor searches: docked MDI children first, then floating
        /// documents.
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
        /// A script that is already open is activated; ScriptType only matters when a new editor is
        /// created.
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
        /// Finds the query window for a validation file through the form's IsMatchingValFile check.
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
        /// The index window is tracked separately from the query window, so one validation file can
        /// have one of each open.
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

        internal void CloseAllChildFormsForReport(ITReport report)
        {
            frmReportEditor frm = FindReportEditorFormForReport(report);

            if (frm != null)
            {
                frm.Close();
            }
        }

        /// <summary>
        /// Matches on report equality against the form's Report. A null report would throw, since
        /// Equals is called on it.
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

        /// <summary>
        /// Device definitions load from the startup folder when it holds a Clients directory,
        /// otherwise from the current working directory.
        /// </summary>
        private void LoadDeviceConfig()
        {
            var programStartDir = Application.StartupPath;

            if (!System.IO.Directory.Exists(programStartDir + "\\Clients"))
                programStartDir = Environment.CurrentDirectory;

            _listDeviceCfg.LoadDeviceConfigList(programStartDir);
            ucDeviceTree.FillDeviceTree(ref _listDeviceCfg);

            // The last chosen device type is kept as a per-form setting. An empty or non-numeric
            // value goes through SafeInt.
            var defaultDeviceType = GlobalHelpers.GetCustomFormSetting(Name, "DefaultDeviceType", "");

            var type = GlobalHelpers.SafeInt(defaultDeviceType);
            // The program's device type is set from the stored value even when no matching device
            // is found below.
            GlobalCore.Program.DeviceType.DesignValue = type;

            _selectedDevice = _listDeviceCfg.GetDeviceFromDeviceType(GlobalHelpers.SafeInt(defaultDeviceType));

            // Falls back to device type 0 when the stored type is not in the loaded configuration.
            if (_selectedDevice == null) _selectedDevice = _listDeviceCfg.GetDeviceFromDeviceType(0);

            ucDeviceTree.SelectDevice(_selectedDevice);
        }

        private void repositoryDeviceType_QueryDisplayText(object sender, DevExpress.XtraEditors.Controls.QueryDisplayTextEventArgs e)
        {
            if (_selectedDevice != null)
                e.DisplayText = _selectedDevice.DeviceName;
        }

        /// <summary>
        /// Fires when the device drop-down closes. A valid pick updates the program and is saved as
        /// the new default; with no pick, type 0 is reselected and the program's device type is
        /// left unchanged.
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
            // Both branches mark the program as changed, but unlike SetChangeFlag this does not
            // start autosave.
            _bChangesMade = true;
        }

        #endregion

        #region "Prompt Functions"

        private void barbtnPromptInsertBefore_ItemClick(object sender, ItemClickEventArgs e)
        {
            InsertPromptBefore();
        }

        /// <summary>
        /// Inserts a new prompt in front of the selected one and wires its next and exit links. It
        /// creates the prompt as a sub-prompt when the selection is a sub-prompt.
        /// </summary>
        public void InsertPromptBefore()
        {
            ITPrompt previousPrompt = null;
            ITPrompt nextPrompt = null;
            if (GlobalCore.SelectedPrompt == null) return;

            ITPromptList promptList = GlobalCore.Program.listPrompts;
            if (GlobalCore.SelectedPrompt.SubPrompt.DesignValue) promptList = GlobalCore.Program.listSubPrompts;

            // The default name is generated before insertion, so it is unique against the current
            // list.
            string strNewPromptName = promptList.GetNewDefaultPromptName(GlobalCore.SelectedPrompt.SubPrompt.DesignValue);
            ITPrompt newPrompt = new ITMultiPrompt(GlobalCore.Program, GlobalCore.SelectedPrompt.SubPrompt.DesignValue);
            newPrompt.PromptName.DesignValue = strNewPromptName;

            var idx = promptList.IndexOf(GlobalCore.SelectedPrompt);
            if (idx >= 0)
            {
                if (idx > 0) previousPrompt = promptList[idx - 1];
                // The selected prompt becomes the new prompt's successor. After the insert it sits
                // at idx+1.
                nextPrompt = promptList[idx];
                promptList.InsertPromptAt(idx, newPrompt);
            }
            else
            {
                // If the selection is not in the list, the new prompt is appended and the last
                // prompt becomes its predecessor.
                if (promptList.Count > 0)
                    previousPrompt = promptList[promptList.Count - 1];
                promptList.AppendPrompt(newPrompt);
            }

            if (nextPrompt != null)
                newPrompt.NextPrompt.DesignValue = nextPrompt.PromptName.DesignValue;

            // Inherit the predecessor's exit target; the first prompt in the list has none, so the
            // fallback below applies.
            if (previousPrompt != null)
                newPrompt.ExitPrompt.DesignValue = previousPrompt.ExitPrompt.DesignValue;

            // An empty exit target falls back to the first prompt in the list. Example: inserting
            // before index 0 makes the new prompt the head, so it exits to itself.
            if (newPrompt.ExitPrompt.DesignValue.Trim().Length == 0)
                newPrompt.ExitPrompt.DesignValue = promptList[0].PromptName.DesignValue;

            // A successor whose exit was blank, or pointed at itself, now exits to the new prompt
            // instead.
            if (nextPrompt != null)
                if ((nextPrompt.ExitPrompt.DesignValue.Trim().Length == 0) ||
                    (nextPrompt.ExitPrompt.DesignValue == nextPrompt.PromptName.DesignValue))
                    nextPrompt.ExitPrompt.DesignValue = strNewPromptName;

            // Next-prompt links are rebuilt after every change in position; this runs before the
            // refresh so the tree and flowchart show the final links.
            FixUpNextPrompts();
            SelectedPromptChanged();
            UpdateChildStatus();
        }

        private void barbtnPromptInsertAfter_ItemClick(object sender, ItemClickEventArgs e)
        {
            InsertPromptAfter();
        }

        /// <summary>
        /// Inserts a new prompt after the selected one. When the selection is last or not found,
        /// the new prompt is appended.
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
            if ((idx >= 0) && (idx < promptList.Count - 1))
            {
                previousPrompt = promptList[idx];
                if (idx < promptList.Count - 1)
                    nextPrompt = promptList[promptList.Count - 1];
                // The new prompt takes position idx+1, directly after the selection.
                promptList.InsertPromptAt(idx + 1, newPrompt);
            }
            else
            {
                if (promptList.Count > 0)
                    previousPrompt = promptList[promptList.Count - 1];
                promptList.AppendPrompt(newPrompt);
            }

            if (nextPrompt != null)
                newPrompt.NextPrompt.DesignValue = nextPrompt.PromptName.DesignValue;
            else
            {
                // When appending, the new prompt inherits where the previous last prompt went.
                // With an empty list it points to itself.
                if (previousPrompt != null)
                    newPrompt.NextPrompt.DesignValue = previousPrompt.NextPrompt.DesignValue;
                else
                    newPrompt.NextPrompt.DesignValue = newPrompt.PromptName.DesignValue;
            }

            if (previousPrompt != null)
                newPrompt.ExitPrompt.DesignValue = previousPrompt.ExitPrompt.DesignValue;

            // The predecessor now flows into the new prompt. This must come after the inheritance
            // above, or the new prompt would copy its own name.
            if (previousPrompt != null)
                previousPrompt.NextPrompt.DesignValue = newPrompt.PromptName.DesignValue;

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
        /// Opens the rename dialog and returns true only when the user confirms with OK. Exceptions
        /// are logged and reported as false. The dialog only opens when some prompt is selected,
        /// whatever prompt is passed in.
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

                            SelectedPromptChanged();
                            UpdateChildStatus();
                        }
                    }
            }
            catch (Exception xcp)
            {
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

            // A prompt at index 0, or one not found (-1), is left in place.
            var selectedPromptIdx = promptList.IndexOf(GlobalCore.SelectedPrompt);
            if (selectedPromptIdx > 0)
            {
                // The prompt is captured before the swap, so the selection can be restored to it
                // after the refreshes.
                var selectedPrompt = promptList[selectedPromptIdx];
                promptList.SwapItems(selectedPromptIdx - 1, selectedPromptIdx);

                FixUpNextPrompts();

                SelectedPromptChanged();
                UpdateChildStatus();

                // The selection is set again after the refresh so the moved prompt stays selected
                // and highlighted in the script tree.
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
            // Only moves when a following prompt exists; the last prompt stays put.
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
