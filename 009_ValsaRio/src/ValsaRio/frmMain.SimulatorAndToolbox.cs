/*
 * Lets the main designer form remove and add prompts, run the program in the simulator with its
 * debuggers, and drop new toolbox elements onto the selected multi-prompt. Pressing simulate saves
 * the program, builds a SimulatorDebug that is added to _listDebuggers and attached to the
 * program, then starts a Simulator that calls SimulatorClosed when it ends. Breakpoints arrive
 * through BreakpointHit, which moves to the UI thread and sets _bSimulatorBroken, _lastDebugger
 * and the debug panels. The Script* commands act on those debuggers and recompute the broken flag.
 * The Simulator* setters send a value straight to the program while broken, and to the running
 * simulator otherwise.
 */
using Veldevik.Editor;
using Veldevik.Syntax;
using Veldevik.Syntax.Parsers.Advanced;
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraNavBar;
using NorsaTec;
using EvneNex;
using EvneNex.Elements;
using EvneNex.Prompts;
using ValsaRio.ucDebugCollected;
using ValsaRio.Undo;
using TalnoVik;
using ValsaRio.Properties;

namespace ValsaRio
{
    /// <summary>
    /// The main designer form.
    /// </summary>
    public partial class frmMain : RibbonForm
    {
        /// <summary>
        /// Remove the currently selected prompt from the program.
        /// </summary>
        /// <param name="bConfirmPrompt">True to prompt before delete.</param>
        public void RemovePrompt(bool bConfirmPrompt)
        {
            // iBaseIndex is the count a list must exceed before a prompt may be removed: 1 for the
            // main list, so its last prompt can never be deleted, and 0 for the sub-prompt list,
            // which may be emptied. For example, a main list of one prompt gives 1 <= 1 and
            // returns at once.
            int iBaseIndex = 1;
            ITPrompt promptPrevious = null;
            ITPrompt promptNext = null;

            // With nothing selected there is nothing to remove, so no dialog is shown and no undo
            // entry is recorded.
            if (GlobalCore.SelectedPrompt == null)
            {
                return;
            }

            // The selected prompt's SubPrompt flag decides which list it is looked up in and
            // removed from.
            ITPromptList plst = GlobalCore.Program.listPrompts;
            if (GlobalCore.SelectedPrompt.SubPrompt.DesignValue)
            {
                plst = GlobalCore.Program.listSubPrompts;
                iBaseIndex = 0;
            }

            // This check runs before the confirmation dialog, so a prompt that may not be removed
            // never asks the user.
            if (plst.Count <= iBaseIndex)
            {
                return;
            }

            if (bConfirmPrompt)
            {
                // Only an explicit No cancels. The dialog offers only Yes and No, so any other
                // result goes on to delete.
                if (XtraMessageBox.Show(Resources.Prompt_AskRemove, Resources.Prompt_AskRemoveTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }

            // If the selected prompt is not in the chosen list, IndexOf gives -1 and the whole
            // removal is skipped, including the undo record.
            int iIndex = plst.IndexOf(GlobalCore.SelectedPrompt);
            if (iIndex >= 0)
            {
                // Neighbours exist only inside the list bounds. Removing the first or the last
                // prompt leaves one of them null, so the relinking below is skipped.
                if (iIndex > 0) promptPrevious = plst[iIndex - 1];
                if (iIndex < (plst.Count - 1)) promptNext = plst[iIndex + 1];
                // The links are patched around the gap. For A, B, C with B removed: if
                // A.NextPrompt names B (compared case-insensitively) it becomes C, and if
                // C.ExitPrompt names B it becomes A. Links that point elsewhere are left alone.
                if (promptNext != null && promptPrevious != null)
                {
                    if (String.Compare(promptPrevious.NextPrompt.DesignValue, GlobalCore.SelectedPrompt.PromptName.DesignValue, true) == 0)
                    {
                        promptPrevious.NextPrompt.DesignValue = promptNext.PromptName.DesignValue;
                    }
                    if (String.Compare(promptNext.ExitPrompt.DesignValue, GlobalCore.SelectedPrompt.PromptName.DesignValue, true) == 0)
                    {
                        promptNext.ExitPrompt.DesignValue = promptPrevious.PromptName.DesignValue;
                    }
                }

                // The undo action captures the list, the prompt and its index before anything
                // changes. It is recorded before the child forms are closed and the string table
                // entries are dropped.
                UndoDeletePrompt undoAction = new UndoDeletePrompt(plst, GlobalCore.SelectedPrompt, iIndex);
                RecordUndoEvent(undoAction);
                CloseAllChildFormsForPrompt(GlobalCore.SelectedPrompt);
                GlobalCore.SelectedPrompt.RemovePromptFromStringTable();
                // RemoveAt uses the index found earlier, so the selection must not change between
                // the lookup and this call.
                plst.RemoveAt(iIndex);
                // The main list's NextPrompt chain is rebuilt even when a sub-prompt was removed.
                // For a sub-prompt list, only the neighbour patching above updates the links.
                FixUpNextPrompts();
                SelectedPromptChanged();
                UpdateChildStatus();
            }
        }

        /// <summary>
        /// Make all the prompts point to the correct next prompt.
        /// </summary>
        private void FixUpNextPrompts()
        {
            try
            {
                // Each prompt's NextPrompt is set to the name of the prompt after it, and the last
                // prompt is left as it is. For [P1, P2, P3] this sets P1 to P2 and P2 to P3, and
                // P3 is unchanged. An empty list or a single prompt runs no iterations.
                for (int iCount = 0; iCount < GlobalCore.Program.listPrompts.Count - 1; iCount++)
                {
                    GlobalCore.Program.listPrompts[iCount].NextPrompt.DesignValue = GlobalCore.Program.listPrompts[iCount + 1].PromptName.DesignValue;
                }
            }
            catch (Exception e)
            {
                // A failure part way through is only logged. Links assigned before the exception
                // stay changed, and the caller carries on.
                ErrorLogging.LogException(e);
            }
        }

        /// <summary>
        /// Insert a new sub prompt into the end of the list box.
        /// </summary>
        public void InsertSubPrompt()
        {
            // The new name is taken from the sub-prompt list itself, so it is chosen against the
            // names already in that list.
            string sNewSubPromptName = GlobalCore.Program.listSubPrompts.GetNewDefaultPromptName(true);
            ITPrompt newPrompt = new ITMultiPrompt(GlobalCore.Program, true)
            {
                PromptName = { DesignValue = sNewSubPromptName }
            };
            // The prompt is appended at the end of the sub-prompt list. The selection refresh and
            // child status update then show it in the designer.
            GlobalCore.Program.listSubPrompts.AppendPrompt(newPrompt);
            SelectedPromptChanged();
            UpdateChildStatus();
        }

        /// <summary>
        /// Simulate the currently loaded program.
        /// </summary>
        /// <param name="sender">Sender control.</param>
        /// <param name="e">A type of event.</param>
        private void barbtnDeviceSimulate_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Pending edits in child editors are flushed first, so _bChangesMade reflects them
            // before the save question is asked.
            SaveChildChanges();

            if (_bChangesMade)
            {
                // Cancel is the default button. Yes saves before simulating, No simulates without
                // saving, and Cancel aborts with nothing changed.
                var result = XtraMessageBox.Show(
                    Resources.Main_AskSaveMessage,
                    Resources.Main_AskSaveMessageCaption,
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button3);
                if (result == DialogResult.Yes)
                {
                    SaveProgram(false);
                }
                else if (result == DialogResult.Cancel)
                {
                    return;
                }
            }

            // The layout selection is cleared before the simulator starts.
            GlobalCore.MainForm.LayoutNoneSelected();

            // First, if there is an open one, close it
            if (_sim != null) _sim.CloseSimulator();
            // The simulator needs a program file on disk. A program that was never saved stops
            // here, after any previous simulator has already been closed.
            if (!File.Exists(GlobalCore.Program.sProgramFullPath))
            {
                XtraMessageBox.Show(
                    Resources.SimulatorProgramNotSaved,
                    Resources.SimulatorProgramNotSaved_Title);
                return;
            }
            // The debugger's output messages go to the output panel and its breakpoints to
            // BreakpointHit. It is kept in _listDebuggers so the Script* commands and line lookups
            // can find it.
            SimulatorDebug debug = new SimulatorDebug();
            debug.SetOutputMessageDelegate(ucOutput.AddOutputMessage);
            debug.SetBreakpointHitDelegate(BreakpointHit);
            _listDebuggers.Add(debug);

            // The collected panel is initialised before the simulator receives
            // ucCollected.LoadCollected as a callback.
            ucCollected.Initialize(GlobalCore.Program);

            GlobalCore.Program.SetDebugger(debug);
            // SimulatorClosed is passed as the close callback. That callback restores the UI and
            // clears _sim.
            _sim = new Simulator(GlobalCore.Program, SimulatorClosed, ucCollected.LoadCollected);

            // The simulate button stays disabled until SimulatorClosed enables it again, so two
            // simulators cannot be launched from here at once.
            barbtnDeviceSimulate.Enabled = false;
            ribbonPageGroupDebug.Visible = true;

            ucOutput.ClearOutputMessages();
            ucData.FillValidationFileList(GlobalCore.Program);
            ucTable.Initialize(GlobalCore.Program);
            ucList.Initialize(GlobalCore.Program);

            // Each dock panel is shown in its own try block. A panel that throws is skipped
            // silently and does not stop the ones after it.
            try { dockPanelData.Show(); }
            catch { }
            try { dockPanelAutomatic.Show(); }
            catch { }
            try { dockPanelImmediate.Show(); }
            catch { }
            try { dockPanelWatch.Show(); }
            catch { }
            try { dockPanelTable.Show(); }
            catch { }
            try { dockPanelList.Show(); }
            catch { }
            try { dockPanelCollected.Show(); }
            catch { }
            try { dockPanelOutput.Show(); }
            catch { }

            // A new run starts out of break mode, whatever state the previous run left behind.
            _bSimulatorBroken = false;

            UpdateChildStatus();
            UpdateDebugButtons();
        }

        /// <summary>
        /// Let the main form know that the simulator has been closed.
        /// THREAD SAFE
        /// </summary>
        public void SimulatorClosed()
        {
            try
            {
                // This may be called from the simulator's thread. In that case the call is sent
                // synchronously to the UI thread, and only while a simulator is still recorded.
                // Any exception from Invoke is swallowed.
                if (InvokeRequired)
                {
                    if (_sim != null) // In case the user is messing with us
                    {
                        try
                        {
                            Invoke(new SimulatorClosedDelegate(SimulatorClosed));
                        }
                        catch { }
                    }
                    return;
                }
                // These are the UI-thread steps: the toolbox and settings buttons are re-enabled
                // and the debug ribbon group and panels are hidden.
                barbtnDeviceSimulate.Enabled = true;
                dockPanelToolbox.Enabled = true;
                barbtnProgramSettings.Enabled = true;
                barbtnGPS.Enabled = true;
                barbtnValidationFiles.Enabled = true;
                barbtnSupportFiles.Enabled = true;
                barcustomDeviceType.Enabled = true;
                barcustomLanguage.Enabled = true;
                ribbonPageGroupDebug.Visible = false;
                dockPanelAutomatic.Hide();
                dockPanelImmediate.Hide();
                dockPanelWatch.Hide();
                dockPanelOutput.Hide();
                dockPanelTable.Hide();
                dockPanelList.Hide();
                // The collected and data panels are hidden only when they are currently visible.
                // The other panels are hidden unconditionally.
                if (dockPanelCollected.Visibility == DockVisibility.Visible) dockPanelCollected.Hide();
                if (dockPanelData.Visibility == DockVisibility.Visible) dockPanelData.Hide();
                ucData.ClearValidationFileList();

                // Clearing _sim makes IsSimulatorActive return false and turns the Simulator*
                // forwarders into no-ops. _listDebuggers is not cleared here.
                _sim = null;
                _bSimulatorBroken = false;

                UpdateChildStatus();
            }
            catch (Exception e)
            {
                // Any failure while restoring the UI is logged rather than passed back to the
                // simulator that called in.
                ErrorLogging.LogException(e);
            }
        }

        /// <summary>
        /// Is the current simulator active?
        /// </summary>
        /// <returns>True if the simulator is active.</returns>
        public bool IsSimulatorActive()
        {
            // With no simulator this returns false. Otherwise the simulator's own answer is
            // returned.
            bool bResult = false;
            if (_sim != null)
            {
                bResult = _sim.IsSimulatorActive();
            }
            return bResult;
        }

        /// <summary>
        /// Is the simulator on break line?
        /// </summary>
        /// <returns>True is the simulator is on a breakpoint.</returns>
        public bool IsSimulatorBroken()
        {
            // The flag is set by BreakpointHit and recomputed by ScriptRun and ScriptStepOver. It
            // is cleared when a simulation starts, when the simulator closes and when ScriptStop
            // runs.
            return _bSimulatorBroken;
        }

        /// <summary>
        /// Create a new debugger. Used by the simulator.
        /// </summary>
        /// <returns>A new debugger.</returns>
        public TalnoVikDebug NewDebugger()
        {
            // This is wired the same way as the debugger made for simulate, except that Program is
            // set on the debugger itself. It is not added to _listDebuggers here; BreakpointHit
            // adds it on its first breakpoint.
            SimulatorDebug debug = new SimulatorDebug();
            debug.SetOutputMessageDelegate(ucOutput.AddOutputMessage);
            debug.SetBreakpointHitDelegate(BreakpointHit);
            debug.Program = GlobalCore.Program;

            return debug;
        }

        /// <summary>
        /// Remove a debugger from the list of debuggers.
        /// </summary>
        /// <param name="debug">The debugger to remove.</param>
        public void RemoveDebugger(TalnoVikDebug debug)
        {
            // List.Remove does nothing if the debugger was never registered.
            _listDebuggers.Remove(debug);
        }

        /// <summary>
        /// A breakpoint has been hit.
        /// </summary>
        /// <param name="se">The script that was running.</param>
        /// <param name="debug">The debugger hit the breakpoint.</param>
        /// <param name="LineNumber">The line number that was hit/</param>
        private void BreakpointHit(TalnoVik.TalnoVik se, TalnoVikDebug debug, int LineNumber)
        {
            try
            {
                // Breakpoints are reported from the script's thread. Invoke sends the call
                // synchronously to the UI thread, so the reporting thread waits until the UI work
                // below finishes.
                if (InvokeRequired)
                {
                    Invoke(new TalnoVikDebug.BreakpointHitDelegate(BreakpointHit), se, debug, LineNumber);
                    return;
                }
                // The debugger is marked as breaking on the next line.
                // GetCurrentExecutionLineForProperty and the broken-state scan in ScriptRun and
                // ScriptStepOver rely on this. It also becomes the fallback for GetActiveDebugger.
                _bSimulatorBroken = true;
                debug.SetEngine(se);

                debug.BreakOnNextLine = true;
                _lastDebugger = debug;
                // Debuggers handed out by NewDebugger first enter the list here, and the Contains
                // check stops them from being added twice.
                if (!_listDebuggers.Contains(debug)) _listDebuggers.Add(debug);

                // A script editor is opened for the property that was running, so the broken line
                // can be shown.
                AddScriptEditorForm(se.Property, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);

                UpdateChildStatus();
                // The automatic, immediate and watch panels are enabled against this engine. The
                // automatic and watch lists are filled from its global and local variables.
                ucAutomatic.Enable(se);
                ucImmediate.Enable(se);
                ucWatch.Enable(se);
                ucAutomatic.UpdateAutomaticList(se.GlobalVariables, se.LocalVariables);
                ucWatch.UpdateWatchList(se.GlobalVariables, se.LocalVariables);
                ucTable.UpdateTables();
                ucList.UpdateLists();
                UpdateDebugButtons();
            }
            catch (Exception e)
            {
                // Exceptions are logged so that a failure in the UI does not travel back into the
                // script thread.
                ErrorLogging.LogException(e);
            }
        }

        /// <summary>
        /// What line are we on for a particular property.
        /// </summary>
        /// <param name="prop">The property.</param>
        /// <returns>Line number or -1.</returns>
        public int GetCurrentExecutionLineForProperty(ITProperty prop)
        {
            int iResult = -1;
            foreach (TalnoVikDebug debug in _listDebuggers)
            {
                if (prop.Equals(debug.CurrentProperty) && debug.BreakOnNextLine)
                {
                    iResult = debug.Engine.GetCurrentLine() - 1;
                }
            }
            return iResult;
        }

        /// <summary>
        /// Get the debugger for the currently selected script editor.
        /// </summary>
        /// <returns>The debugger.</returns>
        public TalnoVikDebug GetActiveDebugger()
        {
            if (_CurrentScriptEditor != null)
            {
                // The debugger whose current property is the one open in the focused script editor
                // is preferred. Debuggers with no current property are excluded.
                foreach (TalnoVikDebug debug in _listDebuggers)
                {
                    if (_CurrentScriptEditor.Property.Equals(debug.CurrentProperty) &&
                        debug.CurrentProperty != null)
                    {
                        return debug;
                    }
                }
            }
            // The fallback is the debugger that last hit a breakpoint, but only while it still has
            // a current property. Otherwise the result is null and the callers do nothing.
            if (_lastDebugger != null && _lastDebugger.CurrentProperty != null)
            {
                return _lastDebugger;
            }
            return null;
        }

        /// <summary>
        /// Run running scripts. THESE ARE LOCAL SCRIPTS.
        /// </summary>
        public void ScriptRun()
        {
            // Only the active debugger is resumed. Others stopped at breakpoints stay where they
            // are.
            var debug = GetActiveDebugger();
            if (debug != null)
            {
                debug.Run();
            }

            bool bBroken = false;
            // Break mode is recomputed across all debuggers: it stays set if any of them is still
            // flagged to break on the next line.
            foreach (TalnoVikDebug v in _listDebuggers)
            {
                if (v.BreakOnNextLine) bBroken = true;
            }
            _bSimulatorBroken = bBroken;
            if (!bBroken)
            {
                // With nothing broken, the immediate and watch panels are disabled. The automatic
                // panel is left as it is.
                ucImmediate.Disable();
                ucWatch.Disable();
            }

            UpdateChildStatus();
            UpdateDebugButtons();
        }

        /// <summary>
        /// Step over code from a breakpoint.
        /// </summary>
        public void ScriptStepOver()
        {
            // This follows the same pattern as ScriptRun: step only the active debugger, then
            // recompute break mode from every debugger's BreakOnNextLine.
            var debug = GetActiveDebugger();
            if (debug != null)
            {
                debug.StepOver();
            }
            bool bBroken = false;
            foreach (TalnoVikDebug v in _listDebuggers)
            {
                if (v.BreakOnNextLine) bBroken = true;
            }
            _bSimulatorBroken = bBroken;
            if (!bBroken)
            {
                ucImmediate.Disable();
                ucWatch.Disable();
            }
            UpdateChildStatus();
            UpdateDebugButtons();
        }

        /// <summary>
        /// Pause all running scripts.
        /// </summary>
        public void ScriptPause()
        {
            // Pause reaches every known debugger, not just the active one. The broken flag is left
            // to be set when a breakpoint is reported.
            foreach (TalnoVikDebug v in _listDebuggers)
            {
                v.Pause();
            }
            UpdateChildStatus();
            UpdateDebugButtons();
        }

        /// <summary>
        /// Stop all running scripts.
        /// </summary>
        public void ScriptStop()
        {
            // The debuggers are stopped before the simulator is closed. The list is cleared
            // afterwards, so later commands find no debugger until a new one registers.
            foreach (TalnoVikDebug v in _listDebuggers)
            {
                v.Stop();
            }
            UpdateChildStatus();
            if (_sim != null) _sim.CloseSimulator();
            _listDebuggers.Clear();
            _bSimulatorBroken = false;
        }

        /// <summary>
        /// Persists the simulator state.
        /// </summary>
        /// <param name="sFileName">The filename.</param>
        public void SimulatorPersistState(string sFileName)
        {
            // While at a breakpoint the program state is saved directly from the program.
            // Otherwise the simulator does it, and with no simulator nothing happens.
            if (_bSimulatorBroken)
            {
                GlobalCore.Program.ClientPersistProgramState(sFileName, false);
                return;
            }
            if (_sim != null)
            {
                _sim.SimulatorPersistState(sFileName);
            }
        }

        /// <summary>
        /// Restores the simulator state.
        /// </summary>
        /// <param name="sFileName">The filename.</param>
        public void SimulatorRestoreState(string sFileName)
        {
            // This mirrors SimulatorPersistState: at a breakpoint the program reloads the state
            // itself, otherwise the running simulator does, and with no simulator nothing happens.
            if (_bSimulatorBroken)
            {
                GlobalCore.Program.ClientReloadPersistedProgramState(sFileName, false);
                return;
            }
            if (_sim != null)
            {
                _sim.SimulatorRestoreState(sFileName);
            }
        }

        /// <summary>
        /// Set a response for the simulator.
        /// </summary>
        /// <param name="strVariableName">The response variable.</param>
        /// <param name="strValue">The response value.</param>
        public void SimulatorSetResponse(string strVariableName, string strValue)
        {
            // At a breakpoint the response is written into the program directly. Otherwise it is
            // forwarded to the simulator, or dropped if none is running.
            if (_bSimulatorBroken)
            {
                GlobalCore.Program.SetResponse(strVariableName, strValue);
                return;
            }
            if (_sim != null)
            {
                _sim.SimulatorSetResponse(strVariableName, strValue);
            }
        }

        /// <summary>
        /// Set a global in the simulator.
        /// </summary>
        /// <param name="strVariableName">The global variable.</param>
        /// <param name="strValue">The global value.</param>
        public void SimulatorSetGlobal(string strVariableName, string strValue)
        {
            // The global goes to the program while broken, or to the simulator otherwise. It is
            // ignored when neither condition holds.
            if (_bSimulatorBroken)
            {
                GlobalCore.Program.ClientSetGlobal(strVariableName, strValue);
                return;
            }
            if (_sim != null)
            {
                _sim.SimulatorSetGlobal(strVariableName, strValue);
            }
        }

        /// <summary>
        /// Set a list value.
        /// </summary>
        /// <param name="strListName">The list name.</param>
        /// <param name="strKey">The key.</param>
        /// <param name="strValue">The value.</param>
        public void SimulatorSetList(string strListName, string strKey, string strValue)
        {
            // The list entry is set the same way, on the program while broken or on the simulator
            // otherwise. The same false argument is passed on both paths.
            if (_bSimulatorBroken)
            {
                GlobalCore.Program.ClientSetList(strListName, strKey, strValue, false);
                return;
            }
            if (_sim != null)
            {
                _sim.SimulatorSetList(strListName, strKey, strValue, false);
            }
        }

        /// <summary>
        /// This is a goto command for the simulator.
        /// </summary>
        /// <param name="strPromptName">The name of the prompt.</param>
        public void SimulatorGoTo(string strPromptName)
        {
            // Unlike the setters above, there is no break-mode path. The jump happens only through
            // a running simulator.
            if (_sim != null)
            {
                _sim.SimulatorGoTo(strPromptName);
            }
        }

        /// <summary>
        /// Remove an element from the simulator.
        /// </summary>
        /// <param name="el">The element to remove.</param>
        public void SimulatorRemoveElement(ITElement el)
        {
            // Element removal is forwarded only to a running simulator. Without one it does
            // nothing, even in break mode.
            if (_sim != null)
            {
                _sim.SimulatorRemoveElement(el);
            }
        }

        /// <summary>
        /// Update the watch list and automatic list.
        /// </summary>
        public void UpdateWatchAndAutomatic()
        {
            ucWatch.RefreshWatchList();
            ucAutomatic.RefreshAutomaticList();
        }

        /// <summary>
        /// Set the text in the status bar for element size and element position.
        /// </summary>
        /// <param name="szSize">The Size object of the element.</param>
        /// <param name="ptPosition">The Position object of the element.</param>
        public void SetStatusElementSizeAndPosition(Size szSize, Point ptPosition)
        {
            // Size.IsEmpty is true only when width and height are both zero, and Point.IsEmpty
            // only when X and Y are both zero. So Size(120,30) shows "[120,30]" and Size(0,30)
            // shows "[0,30]", while an element at Point(0,0) shows a blank position.
            string sSizeText = "";
            string sPosText = "";
            if (szSize.IsEmpty) sSizeText = "";
            else
            {
                sSizeText = "[" + szSize.Width.ToString() + "," + szSize.Height.ToString() + "]";
            }
            barStatusElementSize.Caption = sSizeText;

            if (ptPosition.IsEmpty) sPosText = "";
            else
            {
                sPosText = "(" + ptPosition.X.ToString() + "," + ptPosition.Y.ToString() + ")";
            }
            barStatusElementPos.Caption = sPosText;
        }

         private void barbtnValidationFiles_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A new validation files window is opened as an MDI child only when CheckForFormType
            // returns false for that form type.
            if (!CheckForFormType(typeof(frmValidationFiles)))
            {
                var aForm = new frmValidationFiles { MdiParent = this };
                aForm.Show();
            }
        }

        private void barbtnSupportFiles_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same guard as for validation files: a support files window is created only when
            // CheckForFormType returns false for its type.
            if (!CheckForFormType(typeof(frmSupportFiles)))
            {
                var aForm = new frmSupportFiles { MdiParent = this };
                aForm.Show();
            }
        }

        /// <summary>
        /// Update element layouts.
        /// </summary>
        public void UpdateElementLayouts()
        {
            // Only a multi-prompt has layouts and elements. For any other selection nothing is
            // updated and the child status is not refreshed.
            if (GlobalCore.SelectedPrompt is ITMultiPrompt prompt)
            {
                // Every element gets the full set of the prompt's layout names, so elements stay
                // in step after layouts are added or removed.
                var slLayoutNames = prompt.listPromptLayouts.GetLayoutNames();
                foreach (ITElement obj in prompt.listElements)
                {
                    obj.UpdateLayouts(slLayoutNames);
                }
                UpdateChildStatus();
            }
        }
        private void navBarItemButton_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // Every toolbox handler below follows this pattern and does nothing unless the
            // selected prompt is a multi-prompt. A unique name is built from a prefix, the
            // prompt's layouts are applied, the element is appended, the script tree is refreshed,
            // the program is marked changed, and the new element is selected.
            if (GlobalCore.SelectedPrompt is ITMultiPrompt prompt)
            {
                ITElement newElement = new ITInputButton(ITElement.ElementTypes.ActionButton, prompt);
                newElement.ElementName.DesignValue = prompt.listElements.CreateNewElementName("Button");
                // For a button, the initial value is its own name, so "Button" plus whatever
                // CreateNewElementName appends.
                newElement.ElementValue.DesignValue = newElement.ElementName.DesignValue;
                newElement.UpdateLayouts(prompt.listPromptLayouts.GetLayoutNames());
                prompt.listElements.AppendElement(newElement);
                // The string table is filled after the element is appended. Only some element
                // types below make this call.
                newElement.PopulateStringTable();
                RefreshScriptTree();
                SetChangeFlag();
                UpdateChildStatus();
                SelectElement(newElement);
            }
        }

        private void navBarItemImgCapture_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            if (GlobalCore.SelectedPrompt is ITMultiPrompt prompt)
            {
                // The image capture element takes its name as its value, like the button, but no
                // string table entries are created for it.
                ITElement newElement = new ITInputImageCapture(ITElement.ElementTypes.ImageCapture, prompt);
                newElement.ElementName.DesignValue = prompt.listElements.CreateNewElementName("ImgCap");
                newElement.ElementValue.DesignValue = newElement.ElementName.DesignValue;
                newElement.UpdateLayouts(prompt.listPromptLayouts.GetLayoutNames());
                prompt.listElements.AppendElement(newElement);
                RefreshScriptTree();
                SetChangeFlag();
                UpdateChildStatus();
                SelectElement(newElement);
            }
        }

        private void navBarItemTextbox_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            if (GlobalCore.SelectedPrompt is ITMultiPrompt prompt)
            {
                // The text box keeps its default value rather than its name, but it does get
                // string table entries.
                ITElement newElement = new ITInputText(ITElement.ElementTypes.TextBox, prompt);
                newElement.ElementName.DesignValue = prompt.listElements.CreateNewElementName("Text");
                newElement.UpdateLayouts(prompt.listPromptLayouts.GetLayoutNames());
                prompt.listElements.AppendElement(newElement);
                newElement.PopulateStringTable();
                RefreshScriptTree();
                SetChangeFlag();
                UpdateChildStatus();
                SelectElement(newElement);
            }
        }

        private void navBarItemLabel_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            if (GlobalCore.SelectedPrompt is ITMultiPrompt prompt)
            {
                // The label gets its name as its value and also gets string table entries, so it
                // matches the button handler step for step.
                ITElement newElement = new ITStaticText(ITElement.ElementTypes.Text, prompt);
                newElement.ElementName.DesignValue = prompt.listElements.CreateNewElementName("Label");
                newElement.ElementValue.DesignValue = newElement.ElementName.DesignValue;
                newElement.UpdateLayouts(prompt.listPromptLayouts.GetLayoutNames());
                prompt.listElements.AppendElement(newElement);
                newElement.PopulateStringTable();
                RefreshScriptTree();
                SetChangeFlag();
                UpdateChildStatus();
                SelectElement(newElement);
            }
        }

        private void navBarItemTimer_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            if (GlobalCore.SelectedPrompt is ITMultiPrompt prompt)
            {
                // The timer is only named and given layouts: no value is assigned and no string
                // table entries are created.
                ITElement newElement = new ITStaticTimer(ITElement.ElementTypes.Timer, prompt);
                newElement.ElementName.DesignValue = prompt.listElements.CreateNewElementName("Timer");
                newElement.UpdateLayouts(prompt.listPromptLayouts.GetLayoutNames());
                prompt.listElements.AppendElement(newElement);
                RefreshScriptTree();
                SetChangeFlag();
                UpdateChildStatus();
                SelectElement(newElement);
            }
        }

        private void navBarItemTask_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            if (GlobalCore.SelectedPrompt is ITMultiPrompt prompt)
            {
                // The background task element follows the same minimal steps as the timer.
                ITElement newElement = new ITStaticBackground(ITElement.ElementTypes.BackgroundTask, prompt);
                newElement.ElementName.DesignValue = prompt.listElements.CreateNewElementName("Background");
                newElement.UpdateLayouts(prompt.listPromptLayouts.GetLayoutNames());
                prompt.listElements.AppendElement(newElement);
                RefreshScriptTree();
                SetChangeFlag();
                UpdateChildStatus();
                SelectElement(newElement);
            }
        }

        private void navBarItemImage_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            if (GlobalCore.SelectedPrompt is ITMultiPrompt prompt)
            {
                // The image element gets a name and layouts only.
                ITElement newElement = new ITStaticImage(ITElement.ElementTypes.Image, prompt);
                newElement.ElementName.DesignValue = prompt.listElements.CreateNewElementName("Image");
                newElement.UpdateLayouts(prompt.listPromptLayouts.GetLayoutNames());
                prompt.listElements.AppendElement(newElement);
                RefreshScriptTree();
                SetChangeFlag();
                UpdateChildStatus();
                SelectElement(newElement);
            }
        }

        private void navBarItemShape_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            if (GlobalCore.SelectedPrompt is ITMultiPrompt prompt)
            {
                // The shape element gets a name and layouts only.
                ITElement newElement = new ITStaticShape(ITElement.ElementTypes.Shape, prompt);
                newElement.ElementName.DesignValue = prompt.listElements.CreateNewElementName("Shape");
                newElement.UpdateLayouts(prompt.listPromptLayouts.GetLayoutNames());
                prompt.listElements.AppendElement(newElement);
                RefreshScriptTree();
                SetChangeFlag();
                UpdateChildStatus();
                SelectElement(newElement);
            }
        }

        private void navBarItemListview_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            if (GlobalCore.SelectedPrompt is ITMultiPrompt prompt)
            {
                // The list view is added with a name and layouts only.
                ITElement newElement = new ITInputListview(ITElement.ElementTypes.Listview, prompt);
                newElement.ElementName.DesignValue = prompt.listElements.CreateNewElementName("Listview");
                newElement.UpdateLayouts(prompt.listPromptLayouts.GetLayoutNames());
                prompt.listElements.AppendElement(newElement);
                RefreshScriptTree();
                SetChangeFlag();
                UpdateChildStatus();
                SelectElement(newElement);
            }
        }

        private void navBarItemGridview_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            if (GlobalCore.SelectedPrompt is ITMultiPrompt prompt)
            {
                // The grid view is added with a name and layouts only.
                ITElement newElement = new ITInputGridview(ITElement.ElementTypes.Gridview, prompt);
                newElement.ElementName.DesignValue = prompt.listElements.CreateNewElementName("Gridview");
                newElement.UpdateLayouts(prompt.listPromptLayouts.GetLayoutNames());
                prompt.listElements.AppendElement(newElement);
                RefreshScriptTree();
                SetChangeFlag();
                UpdateChildStatus();
                SelectElement(newElement);
            }
        }

        private void navBarItemCombobox_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            if (GlobalCore.SelectedPrompt is ITMultiPrompt prompt)
            {
                // The combo box is added with a name and layouts only.
                ITElement newElement = new ITInputCombobox(ITElement.ElementTypes.ComboBox, prompt);
                newElement.ElementName.DesignValue = prompt.listElements.CreateNewElementName("Combobox");
                newElement.UpdateLayouts(prompt.listPromptLayouts.GetLayoutNames());
                prompt.listElements.AppendElement(newElement);
                RefreshScriptTree();
                SetChangeFlag();
                UpdateChildStatus();
                SelectElement(newElement);
            }
        }

        private void navBarItemListbox_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            if (GlobalCore.SelectedPrompt is ITMultiPrompt prompt)
            {
                // The list box is added with a name and layouts only.
                ITElement newElement = new ITInputListbox(ITElement.ElementTypes.ListBox, prompt);
                newElement.ElementName.DesignValue = prompt.listElements.CreateNewElementName("Listbox");
                newElement.UpdateLayouts(prompt.listPromptLayouts.GetLayoutNames());
                prompt.listElements.AppendElement(newElement);
                RefreshScriptTree();
                SetChangeFlag();
                UpdateChildStatus();
                SelectElement(newElement);
            }
        }

        private void navBarItemCheckbox_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            if (GlobalCore.SelectedPrompt is ITMultiPrompt prompt)
            {
                // The check box keeps its default value but gets string table entries, like the
                // text box.
                ITElement newElement = new ITInputCheckbox(ITElement.ElementTypes.CheckBox, prompt);
                newElement.ElementName.DesignValue = prompt.listElements.CreateNewElementName("Checkbox");
                newElement.UpdateLayouts(prompt.listPromptLayouts.GetLayoutNames());
                prompt.listElements.AppendElement(newElement);
                newElement.PopulateStringTable();
                RefreshScriptTree();
                SetChangeFlag();
                UpdateChildStatus();
                SelectElement(newElement);
            }
        }

        private void navBarItemRadioButton_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            if (GlobalCore.SelectedPrompt is ITMultiPrompt prompt)
            {
                ITElement newElement = new ITInputRadiobutton(ITElement.ElementTypes.RadioButton, prompt);
                newElement.ElementName.DesignValue = prompt.listElements.CreateNewElementName("Radiobutton");
                // The cast returns the radio button just created, so it can be given a first item
                // before it joins the prompt.
                ITInputRadiobutton newDesignP = newElement as ITInputRadiobutton;
                if (newDesignP != null)
                {
                    // The first item, "Option1", is linked to its parent radio button and appended
                    // to its button list. Its layouts are set after it is appended, from the same
                    // prompt layout names as the parent's.
                    ITInputRadiobuttonItem newItem = new ITInputRadiobuttonItem(ITElement.ElementTypes.RadioButtonItem, prompt);
                    newItem.SetRadioButton(newDesignP);
                    newItem.ElementName.DesignValue = "Option1";
                    newDesignP.listButtons.AppendElement(newItem);
                    newItem.UpdateLayouts(prompt.listPromptLayouts.GetLayoutNames());
                }
                newElement.UpdateLayouts(prompt.listPromptLayouts.GetLayoutNames());
                prompt.listElements.AppendElement(newElement);
                // The string table is populated after both the radio button and its first item
                // exist.
                newElement.PopulateStringTable();
                RefreshScriptTree();
                SetChangeFlag();
                UpdateChildStatus();
                SelectElement(newElement);
            }
        }

        private void navBarItemSubprompt_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            if (GlobalCore.SelectedPrompt is ITMultiPrompt prompt)
            {
                // The sub-prompt element gets a name and layouts only.
                ITElement newElement = new ITStaticSubprompt(ITElement.ElementTypes.Subprompt, prompt);
                newElement.ElementName.DesignValue = prompt.listElements.CreateNewElementName("Subprompt");
                newElement.UpdateLayouts(prompt.listPromptLayouts.GetLayoutNames());
                prompt.listElements.AppendElement(newElement);
                RefreshScriptTree();
                SetChangeFlag();
                UpdateChildStatus();
                SelectElement(newElement);
            }
        }

        private void navBarItemTextlist_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            if (GlobalCore.SelectedPrompt is ITMultiPrompt prompt)
            {
                // The text list gets a name and layouts and, like the label, string table entries.
                ITElement newElement = new ITStaticTextlist(ITElement.ElementTypes.TextList, prompt);
                newElement.ElementName.DesignValue = prompt.listElements.CreateNewElementName("Textlist");
                newElement.UpdateLayouts(prompt.listPromptLayouts.GetLayoutNames());
                prompt.listElements.AppendElement(newElement);
                newElement.PopulateStringTable();
                RefreshScriptTree();
                SetChangeFlag();
                UpdateChildStatus();
                SelectElement(newElement);
            }
        }
    }
}
