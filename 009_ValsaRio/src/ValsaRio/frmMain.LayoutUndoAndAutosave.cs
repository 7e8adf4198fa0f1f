/*
 * Handles much of the main designer window's ribbon and panel behaviour: adding new elements to
 * the selected multi-element prompt, choosing which ribbon groups and clipboard commands are
 * enabled for the current selection, and passing layout commands to the active prompt layout form
 * or report editor. It also keeps a single undo/redo history in _UndoList, with _UndoRedoIndex
 * pointing at the last applied record. An autosave writes the program to a per-session file, and a
 * startup check offers recovery of any leftover autosave files. Dock layout upgrades, error-report
 * settings, the find panel and script run commands are routed from here to other members of
 * frmMain.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using System.Threading;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraNavBar;
using DevExpress.Dialogs.Core.View;

using EvneNex;
using EvneNex.Prompts;
using EvneNex.Elements;

using NorsaTec;

namespace ValsaRio {
  public partial class frmMain : DevExpress.XtraBars.Ribbon.RibbonForm {

    private void navBarItemStatus_LinkClicked( object sender, NavBarLinkEventArgs e )
    {
      // Only prompts that are ITMultiPrompt can hold elements, so any other selection (or none)
      // makes the click do nothing.
      ITMultiPrompt MultiPrompt = GlobalCore.SelectedPrompt as ITMultiPrompt;
      if( MultiPrompt != null ) {
        ITElement NewStatusField = new ITStaticStatus( ITElement.ElementTypes.StatusIndicator, MultiPrompt );
        // The name is generated before the element is appended, so the generator only sees the
        // prompt's existing names and the new one doesn't collide with them.
        NewStatusField.ElementName.DesignValue = MultiPrompt.listElements.CreateNewElementName( "Status" );
        // Gives the new element an entry for each layout the prompt already has, before it joins
        // the element list.
        NewStatusField.UpdateLayouts( MultiPrompt.listPromptLayouts.GetLayoutNames() );
        MultiPrompt.listElements.AppendElement( NewStatusField );
        // After the append, the script tree is rebuilt, the document is marked changed and child
        // windows are refreshed. Only then is the new element selected in the layout form, so
        // selection happens once the element is visible everywhere.
        RefreshScriptTree();
        SetChangeFlag();
        UpdateChildStatus();
        SelectElement( NewStatusField );
      }
    }

    private void navBarItemSaveOnly_LinkClicked( object sender, NavBarLinkEventArgs e )
    {
      ITMultiPrompt MultiPrompt = GlobalCore.SelectedPrompt as ITMultiPrompt;
      if( MultiPrompt != null ) {
        // Same sequence as the status indicator handler; like that one, it does not call
        // PopulateStringTable.
        ITElement NewElement = new ITInputSaveonly( ITElement.ElementTypes.SaveOnly, MultiPrompt );
        NewElement.ElementName.DesignValue = MultiPrompt.listElements.CreateNewElementName( "SaveOnly" );
        NewElement.UpdateLayouts( MultiPrompt.listPromptLayouts.GetLayoutNames() );
        MultiPrompt.listElements.AppendElement( NewElement );
        RefreshScriptTree();
        SetChangeFlag();
        UpdateChildStatus();
        SelectElement( NewElement );
      }
    }

    private void navBarItemDigitalInk_LinkClicked( object sender, NavBarLinkEventArgs e )
    {
      ITMultiPrompt MultiPrompt = GlobalCore.SelectedPrompt as ITMultiPrompt;
      if( MultiPrompt != null ) {
        ITElement NewElement = new ITInputDigitalInk( ITElement.ElementTypes.DigitalInk, MultiPrompt );
        NewElement.ElementName.DesignValue = MultiPrompt.listElements.CreateNewElementName( "Ink" );
        NewElement.UpdateLayouts( MultiPrompt.listPromptLayouts.GetLayoutNames() );
        MultiPrompt.listElements.AppendElement( NewElement );
        // Unlike the status and save-only handlers, this element fills its string table, and only
        // after it has been appended to the prompt.
        NewElement.PopulateStringTable();
        RefreshScriptTree();
        SetChangeFlag();
        UpdateChildStatus();
        SelectElement( NewElement );
      }
    }

    private void navBarItemGPS_LinkClicked( object sender, NavBarLinkEventArgs e )
    {
      ITMultiPrompt MultiPrompt = GlobalCore.SelectedPrompt as ITMultiPrompt;
      if( MultiPrompt != null ) {
        // Follows the digital ink sequence, including the string table fill after the append.
        ITElement NewElement = new ITInputGPS( ITElement.ElementTypes.GPSLocation, MultiPrompt );
        NewElement.ElementName.DesignValue = MultiPrompt.listElements.CreateNewElementName( "GPS" );
        NewElement.UpdateLayouts( MultiPrompt.listPromptLayouts.GetLayoutNames() );
        MultiPrompt.listElements.AppendElement( NewElement );
        NewElement.PopulateStringTable();
        RefreshScriptTree();
        SetChangeFlag();
        UpdateChildStatus();
        SelectElement( NewElement );
      }
    }

    private void navBarItemPopup_LinkClicked( object sender, NavBarLinkEventArgs e )
    {
      ITMultiPrompt MultiPrompt = GlobalCore.SelectedPrompt as ITMultiPrompt;
      if( MultiPrompt != null ) {
        // Follows the digital ink sequence, including the string table fill after the append.
        ITElement NewElement = new ITStaticPopup( ITElement.ElementTypes.Popup, MultiPrompt );
        NewElement.ElementName.DesignValue = MultiPrompt.listElements.CreateNewElementName( "Popup" );
        NewElement.UpdateLayouts( MultiPrompt.listPromptLayouts.GetLayoutNames() );
        MultiPrompt.listElements.AppendElement( NewElement );
        NewElement.PopulateStringTable();
        RefreshScriptTree();
        SetChangeFlag();
        UpdateChildStatus();
        SelectElement( NewElement );
      }
    }

    private void navBarItemCalendar_LinkClicked( object sender, NavBarLinkEventArgs e )
    {
      ITMultiPrompt MultiPrompt = GlobalCore.SelectedPrompt as ITMultiPrompt;
      if( MultiPrompt != null ) {
        // Follows the digital ink sequence, including the string table fill after the append.
        ITElement NewElement = new ITInputCalendar( ITElement.ElementTypes.MonthCalendar, MultiPrompt );
        NewElement.ElementName.DesignValue = MultiPrompt.listElements.CreateNewElementName( "Calendar" );
        NewElement.UpdateLayouts( MultiPrompt.listPromptLayouts.GetLayoutNames() );
        MultiPrompt.listElements.AppendElement( NewElement );
        NewElement.PopulateStringTable();
        RefreshScriptTree();
        SetChangeFlag();
        UpdateChildStatus();
        SelectElement( NewElement );
      }
    }

    private void navBarItemDateTime_LinkClicked( object sender, NavBarLinkEventArgs e )
    {
      ITMultiPrompt MultiPrompt = GlobalCore.SelectedPrompt as ITMultiPrompt;
      if( MultiPrompt != null ) {
        // Follows the digital ink sequence, including the string table fill after the append.
        ITElement NewElement = new ITInputDateTimePicker( ITElement.ElementTypes.DateTimePicker, MultiPrompt );
        NewElement.ElementName.DesignValue = MultiPrompt.listElements.CreateNewElementName( "DateTime" );
        NewElement.UpdateLayouts( MultiPrompt.listPromptLayouts.GetLayoutNames() );
        MultiPrompt.listElements.AppendElement( NewElement );
        NewElement.PopulateStringTable();
        RefreshScriptTree();
        SetChangeFlag();
        UpdateChildStatus();
        SelectElement( NewElement );
      }
    }

    /// <summary>
    /// Shows at most one of the five contextual ribbon groups and hides the rest. None hides all
    /// five. A value not listed in the switch leaves the visibility unchanged.
    /// </summary>
    private void ShowHideRibbonPanels( PromptElementRibbonPanel ePanel )
    {
      switch( ePanel ) {
        case PromptElementRibbonPanel.None:
          ribbonPgGrpPrompts.Visible = false;
          ribbonPgGrpElement.Visible = false;
          ribbonPgGrpElements.Visible = false;
          ribbonPgGrpObject.Visible = false;
          ribbonPgGrpObjects.Visible = false;
          break;

        case PromptElementRibbonPanel.Prompt:
          ribbonPgGrpPrompts.Visible = true;
          ribbonPgGrpElement.Visible = false;
          ribbonPgGrpElements.Visible = false;
          ribbonPgGrpObject.Visible = false;
          ribbonPgGrpObjects.Visible = false;
          break;

        case PromptElementRibbonPanel.SingleElement:
          ribbonPgGrpPrompts.Visible = false;
          ribbonPgGrpElement.Visible = true;
          ribbonPgGrpElements.Visible = false;
          ribbonPgGrpObject.Visible = false;
          ribbonPgGrpObjects.Visible = false;
          break;

        case PromptElementRibbonPanel.MultiElement:
          ribbonPgGrpPrompts.Visible = false;
          ribbonPgGrpElement.Visible = false;
          ribbonPgGrpElements.Visible = true;
          ribbonPgGrpObject.Visible = false;
          ribbonPgGrpObjects.Visible = false;
          break;

        case PromptElementRibbonPanel.ReportSingleObject:
          ribbonPgGrpPrompts.Visible = false;
          ribbonPgGrpElement.Visible = false;
          ribbonPgGrpElements.Visible = false;
          ribbonPgGrpObject.Visible = true;
          ribbonPgGrpObjects.Visible = false;
          break;

        case PromptElementRibbonPanel.ReportMultipleObjects:
          ribbonPgGrpPrompts.Visible = false;
          ribbonPgGrpElement.Visible = false;
          ribbonPgGrpElements.Visible = false;
          ribbonPgGrpObject.Visible = false;
          ribbonPgGrpObjects.Visible = true;
          break;
      }
    }

    private void dockPanelFlowchart_Enter( object sender, EventArgs e )
    {
      // Focus on the flowchart means prompts are the cut/copy target, so paste is enabled only
      // when the clipboard holds data in the prompt list format.
      ShowHideRibbonPanels( PromptElementRibbonPanel.Prompt );
      EnableCutCopy( true );
      barbtnClipboardPaste.Enabled = Clipboard.ContainsData( strClipboardPromptList );
      // Flag read elsewhere in frmMain to decide whether cut/copy act on prompts.
      _bCutCopyPrompt = true;
    }

    private void dockPanelFlowchart_Leave( object sender, EventArgs e )
    {
      ShowHideRibbonPanels( PromptElementRibbonPanel.None );
      EnableCutCopy( false );
      // On leaving, paste is disabled outright rather than checked against the clipboard.
      barbtnClipboardPaste.Enabled = false;
      _bCutCopyPrompt = false;
    }

    private void dockPanelScriptTree_Enter( object sender, EventArgs e )
    {
      // Same behaviour as entering the flowchart panel; both panels work on prompts.
      ShowHideRibbonPanels( PromptElementRibbonPanel.Prompt );
      EnableCutCopy( true );
      barbtnClipboardPaste.Enabled = Clipboard.ContainsData( strClipboardPromptList );
      _bCutCopyPrompt = true;
    }

    private void dockPanelScriptTree_Leave( object sender, EventArgs e )
    {
      ShowHideRibbonPanels( PromptElementRibbonPanel.None );
      EnableCutCopy( false );
      barbtnClipboardPaste.Enabled = false;
      _bCutCopyPrompt = false;
    }

    public void LayoutNoneSelected()
    {
      ShowHideRibbonPanels( PromptElementRibbonPanel.None );
      EnableCutCopy( false );
      // With nothing selected in a layout, paste still stays available when the clipboard holds
      // elements, so they can be pasted into the empty layout.
      barbtnClipboardPaste.Enabled = Clipboard.ContainsData( strClipboardElementList );
    }

    public void LayoutPromptSelected()
    {
      ShowHideRibbonPanels( PromptElementRibbonPanel.Prompt );
      EnableCutCopy( true );
      // Selecting a prompt in the layout switches paste to the prompt clipboard format, unlike the
      // element-selection methods below.
      barbtnClipboardPaste.Enabled = Clipboard.ContainsData( strClipboardPromptList );
    }

    public void LayoutSingleElementSelected()
    {
      ShowHideRibbonPanels( PromptElementRibbonPanel.SingleElement );
      // Cut/copy stays disabled while elements are selected; only paste is driven by the element
      // clipboard format.
      EnableCutCopy( false );
      barbtnClipboardPaste.Enabled = Clipboard.ContainsData( strClipboardElementList );
    }

    public void LayoutMultipleElementsSelected()
    {
      ShowHideRibbonPanels( PromptElementRibbonPanel.MultiElement );
      EnableCutCopy( false );
      barbtnClipboardPaste.Enabled = Clipboard.ContainsData( strClipboardElementList );
    }

    private void barbtnCenterHorz_ItemClick( object sender, ItemClickEventArgs e )
    {
      RibbonOperation( RibbonOperations.CenterHorz );
    }

    private void barbtnCenterVert_ItemClick( object sender, ItemClickEventArgs e )
    {
      RibbonOperation( RibbonOperations.CenterVert );
    }

    private void barbtnFlowPosition_ItemClick( object sender, ItemClickEventArgs e )
    {
      RibbonOperation( RibbonOperations.FlowPosition );
    }

    private void barbtnFlowLayout_ItemClick( object sender, ItemClickEventArgs e )
    {
      RibbonOperation( RibbonOperations.FlowLayout );
    }

    private void barBtnAlignLeft_ItemClick( object sender, ItemClickEventArgs e )
    {
      RibbonOperation( RibbonOperations.AlignLeft );
    }

    private void barBtnAlignRight_ItemClick( object sender, ItemClickEventArgs e )
    {
      RibbonOperation( RibbonOperations.AlignRight );
    }

    private void barbtnAlignTop_ItemClick( object sender, ItemClickEventArgs e )
    {
      RibbonOperation( RibbonOperations.AlignTop );
    }

    private void barbtnAlignBottom_ItemClick( object sender, ItemClickEventArgs e )
    {
      RibbonOperation( RibbonOperations.AlignBottom );
    }

    private void barbtnAlignHorzCenter_ItemClick( object sender, ItemClickEventArgs e )
    {
      RibbonOperation( RibbonOperations.AlignHorzCenter );
    }

    private void barbtnAlignVertCenter_ItemClick( object sender, ItemClickEventArgs e )
    {
      RibbonOperation( RibbonOperations.AlignVertCenter );
    }

    private void barbtnAlignCenter_ItemClick( object sender, ItemClickEventArgs e )
    {
      RibbonOperation( RibbonOperations.AlignCenter );
    }

    private void barbtnSpaceEvenlyDown_ItemClick( object sender, ItemClickEventArgs e )
    {
      RibbonOperation( RibbonOperations.SpaceDown );
    }

    private void barbtnSameHeight_ItemClick( object sender, ItemClickEventArgs e )
    {
      RibbonOperation( RibbonOperations.SameHeight );
    }

    private void barbtnSameWidth_ItemClick( object sender, ItemClickEventArgs e )
    {
      RibbonOperation( RibbonOperations.SameWidth );
    }

    private void barbtnSameBoth_ItemClick( object sender, ItemClickEventArgs e )
    {
      RibbonOperation( RibbonOperations.SameBoth );
    }

    private void barbtnSpaceEvenlyAcross_ItemClick( object sender, ItemClickEventArgs e )
    {
      RibbonOperation( RibbonOperations.SpaceAcross );
    }

    /// <summary>
    /// The multi-selection flow buttons reuse the same operations as the single-selection flow
    /// buttons.
    /// </summary>
    private void barbtnMultiFlowPrompts_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      RibbonOperation( RibbonOperations.FlowPosition );
    }

    private void barbtnMultiFlowLayouts_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      RibbonOperation( RibbonOperations.FlowLayout );
    }

    /// <summary>
    /// Sends the operation to the layout form of the selected prompt if one is open. Only when
    /// there is none does the current report editor, if any, get it.
    /// </summary>
    public void RibbonOperation( RibbonOperations eOperation )
    {
      frmPromptLayout frm = FindPromptLayoutFormForPrompt( GlobalCore.SelectedPrompt );
      if( frm != null ) {
        frm.RibbonOperation( eOperation );
      }
      else {
        if( _CurrentReportEditor != null ) {
          _CurrentReportEditor.RibbonOperation( eOperation );
        }
      }
      // Runs even when neither a layout form nor a report editor received the operation, so the
      // change flag can be set with nothing changed.
      SetChangeFlag();
    }

    public void SelectElement(ITElement el)
    {
      // Selection only works when the selected prompt's layout form is open; otherwise the element
      // is not selected anywhere.
      frmPromptLayout frm = FindPromptLayoutFormForPrompt( GlobalCore.SelectedPrompt );
      if(frm != null)
      {
        frm.SelectElement(el);
      }
    }

    public void SelectNodeInScriptTree(object oObject)
    {
      ucScriptTree.SelectNode(oObject);
    }

    private void barButtonItemAbout_ItemClick( object sender, ItemClickEventArgs e )
    {
      using( frmAboutBox frmAbout = new frmAboutBox() ) {
        frmAbout.ShowDialog( this );
      }
    }

    private void barCheckItemSendToBugzScout_CheckedChanged( object sender, ItemClickEventArgs e )
    {
      // Stores the new checked state as text in the form settings and mirrors it into GlobalCore,
      // so the current session uses it right away.
      GlobalHelpers.PersistCustomFormSetting( RegSettings, RegErrorReportingSendToFogbugz, barCheckItemSendToBugzScout.Checked.ToString() );
      GlobalCore.ErrorReportingSendToFogbugz = barCheckItemSendToBugzScout.Checked;
    }

    private void barCheckItemShowErrorPopups_CheckedChanged( object sender, ItemClickEventArgs e )
    {
      GlobalHelpers.PersistCustomFormSetting( RegSettings, RegErrorReportingShowPopup, barCheckItemShowErrorPopups.Checked.ToString() );
      GlobalCore.ErrorReportingShowPopup = barCheckItemShowErrorPopups.Checked;
    }

    private void barbtnBuildForDeploy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // Child windows are saved first so their pending edits count toward _bChangesMade before the
      // user is asked.
      SaveChildChanges();
      if( _bChangesMade ) {
        // Default button is the third one (Cancel). Yes saves normally, No builds without saving,
        // and Cancel aborts the build.
        DialogResult dlgResult = XtraMessageBox.Show( Properties.Resources.Main_AskSaveMessage, Properties.Resources.Main_AskSaveMessageCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button3 );
        if( dlgResult == DialogResult.Yes ) {
          SaveProgram( false );
        }
        else {
          if( dlgResult == DialogResult.Cancel ) {
            return;
          }
        }
      }

      // Clears the contextual ribbon groups and selection-driven clipboard state before the modal
      // dialog opens.
      GlobalCore.MainForm.LayoutNoneSelected();

      using( XtraSaveFileDialog dlgSaveAs = new XtraSaveFileDialog() ) {
        dlgSaveAs.DefaultViewMode = ViewMode.List;
        dlgSaveAs.CheckPathExists = true;
        dlgSaveAs.DefaultExt = Properties.Resources.Main_ITBZ_DefaultExtension;
        dlgSaveAs.Filter = Properties.Resources.Main_ITBZ_FileFilter;
        dlgSaveAs.OverwritePrompt = true;
        // The dialog starts with the program's current file name; DefaultExt supplies the deploy
        // extension.
        dlgSaveAs.FileName = GlobalCore.Program.sProgramFileName;

        if( dlgSaveAs.ShowDialog( this ) == DialogResult.OK ) {

          string strErrMsg = "";
          // Passes true as the second argument, unlike the autosave, which passes false to the
          // same Save method.
          if( GlobalCore.Program.Save( dlgSaveAs.FileName, true, out strErrMsg ) ) {
            XtraMessageBox.Show( Properties.Resources.Main_ITBZ_Saved + "\r\n" + dlgSaveAs.FileName, Properties.Resources.Main_ITBZ_Saved_Title );
          }
          else {
            // Failure is both logged with the target path and shown to the user with the detail
            // message returned by Save.
            ErrorLogging.LogException( new Exception( Properties.Resources.Save_Error_ITBZ + "\r\n" + dlgSaveAs.FileName + "\r\n" + strErrMsg ) );

            frmErrorMessage.Show( Properties.Resources.Main_SaveProgramError, Properties.Resources.Main_SaveProgramErrorTitle, strErrMsg );
          }
        }
      }        
    }
    
    /// <summary>
    /// Selects the identifier in the function reference before making sure its panel is visible, so
    /// the panel opens already on that entry.
    /// </summary>
    public void SelectIdentifier(string strIdentifier)
    {
      ucFunctionReference1.SelectIdentifier(strIdentifier);
      if(dockPanelFunctionRef.Visibility != DockVisibility.Visible) {
          dockPanelFunctionRef.Show();
      }
    }

    public void InsertScriptText(string strText)
    {
      // Inserting does nothing when no script editor is active.
      if(_CurrentScriptEditor != null) {
        _CurrentScriptEditor.InsertScriptText(strText);
      }
    }

    public void SetActiveScriptEditor(frmScriptEditor Editor)
    {
      _CurrentScriptEditor = Editor;
    }

    private void frmMain_MdiChildActivate(object sender, EventArgs e)
    {
      // The as casts yield null when the active child is some other form type, so switching to a
      // non-editor child clears both current editor references.
      frmScriptEditor fScript = ActiveMdiChild as frmScriptEditor;
      if(GlobalCore.MainForm != null) {
        GlobalCore.MainForm.SetActiveScriptEditor(fScript);
      }

      frmReportEditor fReport = ActiveMdiChild as frmReportEditor;
      if(GlobalCore.MainForm != null) {
        GlobalCore.MainForm.SetActiveReportEditor(fReport);
      }
    }

    internal void SetActiveReportEditor(frmReportEditor fReport)
    {
      _CurrentReportEditor = fReport;
      // Activating a report editor clears the selected prompt and hides all contextual groups, so
      // ribbon operations then go to the report editor (see RibbonOperation).
      if(fReport != null) {
        GlobalCore.SelectedPrompt = null;
        ShowHideRibbonPanels(PromptElementRibbonPanel.None);
      }
    }

    private void TruncateUndoList()
    {
      // Remove any undo records that follow the current one because we're
      // adding something new. Starting from the end, remove items until we reach
      // one less that _UndoRedoIndex.
      if(_UndoList.Count > _UndoRedoIndex + 1) {
        // Example: with 5 records and index 2 after two undos, this removes 2 records starting at
        // 3, leaving records 0 to 2 so the new event becomes index 3.
        _UndoList.RemoveRange(_UndoRedoIndex + 1, _UndoList.Count - _UndoRedoIndex - 1);
      }
    }

    /// <summary>
    /// Entry point for every undoable change: recording after some undos discards the redo branch,
    /// and the new record becomes the current one.
    /// </summary>
    internal void RecordUndoEvent(ValsaRio.Undo.UndoBase listUndo)
    {
      try {
        TruncateUndoList();
        _UndoList.Add(listUndo);
        _UndoRedoIndex = _UndoList.Count - 1;
        SetUndoEnabledState();
      }
      catch(Exception ex) {
        // A failure while recording is logged and the edit itself goes ahead without an undo
        // record.
        ErrorLogging.LogException(ex);
      }
    }

    internal void RecordUndoProperty(ITProperty Property, object OldValue, object NewValue)
    {
      // object.Equals treats two nulls as equal, so setting a property to the value it already has
      // adds no history entry.
      if(!object.Equals(OldValue, NewValue)) {
        ValsaRio.Undo.UndoProperty undo = new ValsaRio.Undo.UndoProperty(Property, OldValue, NewValue);
        RecordUndoEvent(undo);
      }
    }

    public void HandleUndo()
    {
      try {
        // Does nothing while a local or remote script editor is the active child, so a universal
        // undo never fires while one of them is active.
        if(!(ActiveMdiChild is frmScriptEditor) && !(ActiveMdiChild is frmRemoteScriptEditor)) {
          // Universal undo is within range
          if(_UndoList.Count > 0 && _UndoRedoIndex >= 0 && _UndoRedoIndex < _UndoList.Count) {
            // Undoes the record at the index, then moves the index back one. At index 0 the index
            // becomes -1, which disables further undo.
            _UndoList[_UndoRedoIndex].PerformUndo();
            --_UndoRedoIndex;
            SetUndoEnabledState();
            UpdateChildStatus();

            // Changed a property or moved or deleted something, so refresh the tree and flowchart to reflect the change
            ucScriptTree.RefreshTree(false);
            ucFlowchart.RefreshFlowchart();
          }
        }
      }
      catch(Exception ex) {
        ErrorLogging.LogException(ex);
      }
    }

    public void HandleRedo()
    {
      try {
        // Universal redo is within range
        if(_UndoList.Count > 0 && _UndoRedoIndex < _UndoList.Count - 1) {
          // The index moves forward first, and then that record is redone. This mirrors
          // HandleUndo, which undoes first and then moves back.
          ++_UndoRedoIndex;
          _UndoList[_UndoRedoIndex].PerformRedo();
          SetUndoEnabledState();
          UpdateChildStatus();

          // Changed a property or moved or deleted something, so refresh the tree and flowchart to reflect the change
          ucScriptTree.RefreshTree(false);
          ucFlowchart.RefreshFlowchart();
        }
      }
      catch(Exception ex) {
        ErrorLogging.LogException(ex);
      }
    }

    private void barbtnUndo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      HandleUndo();
    }

    private void barbtnRedo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      HandleRedo();
    }

    private void ClearUndo()
    {
      _UndoList.Clear();
      // -1 means no record has been applied, which disables both undo and redo until something is
      // recorded.
      _UndoRedoIndex = -1;
      SetUndoEnabledState();
    }

    private void SetUndoEnabledState()
    {
      // Undo is enabled while the index points at a record; redo is enabled while there are
      // records after it.
      barbtnUndo.Enabled = (_UndoList.Count >= 0 && _UndoRedoIndex >= 0);
      barbtnRedo.Enabled = (_UndoList.Count >= 0 && _UndoRedoIndex < _UndoList.Count-1);
    }

    private void barbtnFind_ItemClick( object sender, DevExpress.XtraBars.ItemClickEventArgs e )
    {
      try {
        // Populate find window with selected text if the script editor is active
        if(_CurrentScriptEditor != null) {
          string strSelText = _CurrentScriptEditor.GetSelectedText();

          // Get the find control from the find panel
          ucFind.ucFind ucFind = dockPanelFind.Controls[0].Controls[0] as ucFind.ucFind;
          // An empty selection leaves the find text as it was and runs no search.
          if(ucFind != null && strSelText != "") {
            ucFind.SetFindText(strSelText);
            ucFind.Search();
          }
        }
      } catch { }
      // Make the find panel active
      dockPanelFind.Show();
    }

    public void FindSelected()
    {
      dockPanelFind.Show();
    }

    private void barbtnFlowchart_ItemClick( object sender, DevExpress.XtraBars.ItemClickEventArgs e )
    {
      // Toggles the panel: any state other than Visible (hidden or auto-hidden) shows it, and
      // Visible hides it.
      if( dockPanelFlowchart.Visibility != DockVisibility.Visible ) {
        dockPanelFlowchart.Show();
      }
      else {
        dockPanelFlowchart.Hide();
      }
    }

    private void barbtnScriptTree_ItemClick( object sender, DevExpress.XtraBars.ItemClickEventArgs e )
    {
      if( dockPanelScriptTree.Visibility != DockVisibility.Visible ) {
        dockPanelScriptTree.Show();
      }
      else {
        dockPanelScriptTree.Hide();
      }
    }

    private void barbtnScriptReference_ItemClick( object sender, DevExpress.XtraBars.ItemClickEventArgs e )
    {
      if( dockPanelFunctionRef.Visibility != DockVisibility.Visible ) {
        dockPanelFunctionRef.Show();
      }
      else {
        dockPanelFunctionRef.Hide();
      }
    }

    /// <summary>
    /// Runs when a saved dock layout is older than the current one, registering panels the old
    /// layout doesn't know. The checks are separate and not exclusive, so a layout from version 2
    /// gets the version-3 and version-4 panels too.
    /// </summary>
    private void dockManager_LayoutUpgrade( object sender, LayoutUpgradeEventArgs e )
    {
      // An empty previous version registers the find panel and keeps it hidden instead of docking
      // it.
      if( e.PreviousVersion == "" ) {
        dockPanelFind.Register( dockManager );
        dockPanelFind.Hide();
      }

      // Format Version 2 (Before data panel was added)

      if( GlobalHelpers.SafeInt( e.PreviousVersion ) < 2 ) {
        dockPanelData.Register( dockManager );        
        // Each newly registered panel is docked as a tab next to the output panel.
        dockPanelData.DockAsTab( dockPanelOutput );
      }

      // Format Version 3 (Before table/list panels were added)

      if( GlobalHelpers.SafeInt( e.PreviousVersion ) < 3 ) {
        dockPanelTable.Register( dockManager );
        dockPanelTable.DockAsTab( dockPanelOutput );
        dockPanelList.Register( dockManager );
        dockPanelList.DockAsTab( dockPanelOutput );
      }

      if( GlobalHelpers.SafeInt(e.PreviousVersion) < 4 ) {        
        dockPanelCollected.Register(dockManager);
        dockPanelCollected.DockAsTab(dockPanelOutput);
      }
    }

    public void ReportNoObjectsSelected()
    {
      ShowHideRibbonPanels( PromptElementRibbonPanel.None );
      EnableCutCopy( false );
      // Report selections use their own clipboard format, separate from prompt and element lists;
      // cut/copy stays disabled in all three report states.
      barbtnClipboardPaste.Enabled = Clipboard.ContainsData( strClipboardReportObjectList );
    }

    public void ReportSingleObjectSelected()
    {
      ShowHideRibbonPanels( PromptElementRibbonPanel.ReportSingleObject );
      EnableCutCopy( false );
      barbtnClipboardPaste.Enabled = Clipboard.ContainsData( strClipboardReportObjectList );
    }

    public void ReportMultipleObjectsSelected()
    {
      ShowHideRibbonPanels( PromptElementRibbonPanel.ReportMultipleObjects );
      EnableCutCopy( false );
      barbtnClipboardPaste.Enabled = Clipboard.ContainsData( strClipboardReportObjectList );
    }

    public void CollectedDataUpdated()
    {
      ucData.CollectedDataUpdated();
    }

    public void ValidationFileUpdated(string strValFile)
    {
      ucData.ValidationFileUpdated( strValFile );
    }

    public void ScriptTableUpdated( string strTableName )
    {
      // Refreshes all tables; the table name argument is not passed on.
      ucTable.UpdateTables();
    }

    public void ScriptListUpdated( string strListName )
    {
      ucList.UpdateLists( strListName );
    }

    public void ScriptCollectedUpdated(string prompt)
    {
      ucCollected.UpdateCollected(prompt);
    }

    public void ScriptCollectedUpdated(string prompt, string element)
    {
      // An empty string stands for no value in the three-argument overload.
      ScriptCollectedUpdated(prompt, element, "");
    }

    public void ScriptCollectedUpdated(string prompt, string element, string value)
    {
      ucCollected.UpdateCollected(prompt, element, value);
    }

    private void barbtnCollectDBFields_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // Check to see if already open
      if(!CheckForFormType(typeof(frmCollectedDBFields))) {
      frmCollectedDBFields frmCollectedDBFields = new frmCollectedDBFields();
      frmCollectedDBFields.MdiParent = this;
      frmCollectedDBFields.Text = Properties.Resources.Utilities_CollectedDBFields_Tab;
      frmCollectedDBFields.Show();
      }
    }

    /// <summary>
    /// The timer is disabled before the save runs, so a slow save cannot overlap the next tick.
    /// It is not re-enabled here.
    /// </summary>
    private void timerAutosave_Tick(object sender, EventArgs e)
    {
      // Perform the autosave on the UI thread so the program is not edited while it is saved
      timerAutosave.Enabled = false;
      AutoSaveThread(null);
    }

    /// <summary>
    /// Runs on the UI thread. Each session writes to its own file named by _AutosaveGuid, so
    /// two designers running at once never overwrite each other's autosave. Errors are logged,
    /// not shown, so a failed autosave never reaches the user.
    /// </summary>
    private void AutoSaveThread(object state)
    {
      try {
        // Uses the same folder and file name as RemoveAutosaveFile, so the file written here is
        // the one deleted there.
        string strAutoFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"PriroVo");
        string strFileName = Path.Combine(strAutoFolder, _AutosaveGuid.ToString() + ".autosave");

        if(!Directory.Exists(strAutoFolder)) {
          Directory.CreateDirectory(strAutoFolder);
        }

        string strErrorMessage = "";
        // The result and error message of the save are not checked; only exceptions reach the log
        // below.
        GlobalCore.Program.Save( strFileName, false, out strErrorMessage );
      }
      catch(Exception ex) {
        ErrorLogging.LogException(ex);
      }
    }

    private void RemoveAutosaveFile()
    {
      try {
        // Any error while deleting is ignored, so a locked or missing autosave file doesn't stop
        // the caller.
        string strAutoFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"PriroVo");
        string strFileName = Path.Combine(strAutoFolder, _AutosaveGuid.ToString() + ".autosave");
        if(File.Exists(strFileName)) {
          File.Delete(strFileName);
        }
      }
      catch { }
    }

    /// <summary>
    /// Returns true only when the user picked an autosave to recover and LoadProgram was called for
    /// it. Cancelling, having no files, or any exception returns false.
    /// </summary>
    private bool CheckAutosave()
    {
      bool bLoaded = false;
      try {
        string strAutoFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"PriroVo");

        // Find any autosaves in the folder.
        string[] strAutosavses = Directory.GetFiles(strAutoFolder, "*.autosave");
        if(strAutosavses.Length > 0) {
          // One or more autosaves found, show a dialog to select one to recover, or 'none' to delete them all
          using(frmAutosaveRecovery frmAuto = new frmAutosaveRecovery(strAutosavses)) {
            if(frmAuto.ShowDialog( this ) == DialogResult.OK) {
              // Loads the chosen autosave while keeping the program's original path, so later
              // saves go to the original file instead of the autosave.
              LoadProgram( frmAuto.OriginalPath, frmAuto.ProgramToRecover, false );
              // Delete the file no matter what the outcome, because we don't want to see it again
              try {
                // Only the recovered file is deleted; other autosaves shown in the dialog stay on
                // disk.
                File.Delete( frmAuto.ProgramToRecover );
              } catch { }
              bLoaded = true;
            }
          }
        }
      }
      catch {
      }
      return bLoaded;
    }
    
    private void HoldOpenFileOpen(string strFileName)
    {
      try {
        // Any stream held before is released first, so at most one file stays held at a time.
        HoldOpenFileClose();
        // FileShare.Read lets other processes read the file but not open it for writing while this
        // stream is open. If opening fails, the error is swallowed and _HoldOpenFile stays null.
        _HoldOpenFile = new FileStream(strFileName, FileMode.Open, FileAccess.ReadWrite, FileShare.Read);        
      } catch { }
    }

    private void HoldOpenFileClose()
    {
      try {
        if(_HoldOpenFile != null) {
          _HoldOpenFile.Dispose();
        }
        // Set to null even when nothing was held, so a later close is a harmless no-op.
        _HoldOpenFile = null;
      } catch { }
    }

      private void barbtnRun_ItemClick( object sender, ItemClickEventArgs e )
      {
          ScriptRun();
      }

      private void barbtnStep_ItemClick( object sender, ItemClickEventArgs e )
      {
          ScriptStepOver();
      }

      private void barbtnClearAllBreakpoints_ItemClick( object sender, ItemClickEventArgs e )
      {
          // Clears breakpoints in the program's shared breakpoint list, then refreshes child
          // windows so their margins show the change.
          GlobalCore.Program.listBreakpoints.ClearAllBreakpoints();
          UpdateChildStatus();
      }

  }
}
