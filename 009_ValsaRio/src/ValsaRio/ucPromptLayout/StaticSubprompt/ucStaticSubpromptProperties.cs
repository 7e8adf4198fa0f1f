/*
 * Property panel for a static subprompt element in the prompt layout editor. The Load handler
 * fills the enum dropdowns and wires the function buttons, then UpdateStatus rebuilds the Basic
 * tab from the element's design values. While it does so, the _bFormLoading flag is raised so the
 * change handlers ignore the events fired by those programmatic updates. The change handlers write
 * the edited value back to the element, record undo for most properties, set the main form's
 * change flag and sometimes ask the parent form to refresh. The chosen child layout is stored per
 * master layout name in the element's MasterChildLayoutList, so each layout of the host prompt can
 * show a different child layout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EvneNex.Elements;
using EvneNex.Prompts;
using DevExpress.XtraTab;
using DevExpress.Utils;
using static EvneNex.ITGlobalEnums;
using EvneNex.PromptLayout;
using NorsaTec;

namespace ValsaRio.ucPromptLayout.StaticSubprompt
{
    public partial class ucStaticSubpromptProperties : ucPromptPropertiesBase
    {
        // Constructor

        public ucStaticSubpromptProperties(ITElement Element, ITPrompt Prompt, frmPromptLayout ParentForm) : base(Element, Prompt, ParentForm)
        {
            // InitializeComponent creates the scrollable control, so it has to run first. Using
            // its design size (382x333) as AutoScrollMinSize makes the panel show scrollbars
            // instead of clipping when the host makes it smaller.
            InitializeComponent();

            // Automatically set the scroll size of the scrollable control
            this.xtraScrollableControlSubprompt.AutoScrollMinSize = this.xtraScrollableControlSubprompt.Size;
        }

        #region Event handlers

        /// <summary>
        /// The enum items are added only here, once, because UpdateStatus does not clear these two
        /// lists and would pile up duplicates on each call. The loading flag stops the EditValue
        /// and SetProperty calls below from running the change handlers.
        /// </summary>
        private void ucStaticSubpromptProperties_Load(object sender, EventArgs e)
        {
            _bFormLoading = true;

            try
            {
                // When the element is not a static subprompt, the enum lists stay empty, but the
                // Position tab is still initialized below.
                ITStaticSubprompt statPrompt = _Element as ITStaticSubprompt;
                if (statPrompt != null)
                {
                    // Fill dropdown lists
                    cbScrollable.Properties.Items.AddEnum(typeof(ITStaticSubprompt.ScrollableSettings));
                    cbScrollable.EditValue = statPrompt.Scrollable.DesignValue;

                    cbScrollPosition.Properties.Items.AddEnum(typeof(ITStaticSubprompt.ScrollPositions));
                    cbScrollPosition.EditValue = statPrompt.ScrollPosition.DesignValue;

                    // Initialize function buttons
                    fnDisabled.SetProperty(statPrompt.ElementDisabled);
                    fnHidden.SetProperty(statPrompt.ElementHidden);
                    fnScrollPosition.SetProperty(statPrompt.ScrollPosition);
                }

                // The Position tab shares this panel's tooltip controller, so its function-button
                // tooltips also go through tooltipCtrl_BeforeShow.
                ucElementPosition.Initialize(_Element, _ParentForm, tooltipCtrl);
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so UpdateStatus still runs and the panel
                // shows whatever state it could load.
                ErrorLogging.LogException(ex);
            }

            UpdateStatus();

            _bFormLoading = false;
        }

        /// <summary>
        /// Rebuilds every Basic-tab control from the element's design values. Load,
        /// SelectedLayoutChanged and callers of this override use it. The child prompt list is
        /// cleared first, so repeated calls don't accumulate entries.
        /// </summary>
        public override void UpdateStatus()
        {
            _bFormLoading = true;

            try
            {
                // Initialize child prompt list with all subprompts
                cbChildPrompt.Properties.Items.Clear();
                // The names come from the global program's subprompts, while FillLayoutList
                // resolves the selected name through _Prompt.Program.
                foreach (ITPrompt prompt in GlobalCore.Program.listSubPrompts)
                {
                    cbChildPrompt.Properties.Items.Add(prompt.PromptName.DesignValue);
                }

                ITStaticSubprompt statPrompt = _Element as ITStaticSubprompt;
                if (statPrompt != null)
                {
                    tbElementName.Text = statPrompt.ElementName.DesignValue;
                    // This has to happen before FillLayoutList, which reads
                    // cbChildPrompt.SelectedItem to decide which prompt's layouts to list.
                    cbChildPrompt.SelectedItem = statPrompt.ChildPrompt.DesignValue;

                    FillLayoutList();

                    // Search layout settings for a setting with the same parent layout name
                    string sMasterLayoutName = GetMasterLayoutName();
                    // The lookup key is the name of the host layout currently selected in the
                    // parent form, or "" when there is no parent form or selected layout. A null
                    // result means no child layout was saved for that master layout, and index 0
                    // stays selected.
                    ITStaticSubpromptLayout subpromptLayout = statPrompt.MasterChildLayoutList.GetMasterChild(sMasterLayoutName);

                    // Default to first layout in the list
                    cbSelectLayout.SelectedIndex = 0;

                    // If we found a preference, set the list index to match
                    if (subpromptLayout != null)
                    {
                        // Items are matched on strLayoutName, not on the display text, which also
                        // contains the size. The first match wins, and if nothing matches, index 0
                        // from above is kept.
                        for (int i = 0; i < cbSelectLayout.Properties.Items.Count; i++)
                        {
                            if (cbSelectLayout.Properties.Items[i] is ITPromptLayout.LayoutItem layoutItem)
                            {
                                if (layoutItem.strLayoutName == subpromptLayout.ChildLayoutName.DesignValue)
                                {
                                    cbSelectLayout.SelectedIndex = i;
                                    break;
                                }
                            }
                        }
                    }

                    // The image list holds two images keyed FunctionButton_16 and
                    // FunctionChecked_16. GlobalCore picks the index from each property, so the
                    // icon reflects the property's script state.
                    fnDisabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(statPrompt.ElementDisabled);
                    fnHidden.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(statPrompt.ElementHidden);
                    fnScrollPosition.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(statPrompt.ScrollPosition);

                    chkHidden.Checked = statPrompt.ElementHidden.DesignValue;
                    chkDisabled.Checked = statPrompt.ElementDisabled.DesignValue;

                    // The go-to-child button is shown only when a child prompt name is set, since
                    // btnGoToChild_Click looks the prompt up by that name.
                    btnGoToChild.Visible = (statPrompt.ChildPrompt.DesignValue != "");
                }

                // This runs even when the element is not a static subprompt, so the Position tab
                // is always refreshed.
                ucElementPosition.SelectedLayoutChanged();

                bool bEditingInformation = false;
                btnChangePromptName.Enabled = !bEditingInformation;
                cbChildPrompt.Enabled = !bEditingInformation;
                cbSelectLayout.Enabled = !bEditingInformation;
                cbScrollable.Enabled = !bEditingInformation;
                cbScrollPosition.Enabled = !bEditingInformation;
                chkHidden.Enabled = !bEditingInformation;
                chkDisabled.Enabled = !bEditingInformation;
            }
            catch (Exception ex)
            {
                // The flag is cleared after the catch as well, so a failure here does not leave
                // every change handler silenced.
                ErrorLogging.LogException(ex);
            }

            _bFormLoading = false;
        }

        /// <summary>
        /// Re-reads the parent form's selected layout into _Layout. The Basic tab is rebuilt only
        /// when a layout is selected, because the child-layout choice is keyed by that layout's
        /// name. When it is rebuilt, the Position tab is notified twice, once inside UpdateStatus
        /// and once at the end.
        /// </summary>
        public override void SelectedLayoutChanged()
        {
            if (_ParentForm != null)
            {
                _Layout = _ParentForm.GetCurrentlySelectedLayout();
                if (_Layout != null)
                {
                    UpdateStatus();
                }
            }

            ucElementPosition.SelectedLayoutChanged();
        }

        /// <summary>
        /// Refreshes only the Position tab and leaves the Basic tab's values as they are.
        /// </summary>
        public override void SignalLayoutRefresh()
        {
            ucElementPosition.SelectedLayoutChanged();
        }

        /// <summary>
        /// For function buttons, the tooltip content comes from the button's GetToolTip. A null
        /// result suppresses the tooltip entirely rather than showing an empty one. Other objects
        /// shown by this controller are left untouched.
        /// </summary>
        private void tooltipCtrl_BeforeShow(object sender, ToolTipControllerShowEventArgs e)
        {
            PropertyScriptToolTipButton ctl = e.SelectedObject as PropertyScriptToolTipButton;
            if (ctl != null)
            {
                SuperToolTip tt = ctl.GetToolTip();
                if (tt == null)
                {
                    e.Show = false;
                    return;
                }

                e.SuperTip = tt;
            }
        }

        /// <summary>
        /// The name box is read-only, so this dialog is the only way to rename the element here. On
        /// OK the box is re-read from the element rather than from the dialog, and no undo step is
        /// recorded.
        /// </summary>
        private void btnChangePromptName_Click(object sender, EventArgs e)
        {
            if (_bFormLoading)
            {
                return;
            }

            if (_Element is ITStaticSubprompt statPrompt)
            {
                frmRenameElement frm = new frmRenameElement(statPrompt);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    tbElementName.Text = statPrompt.ElementName.DesignValue;

                    if (GlobalCore.MainForm != null)
                    {
                        GlobalCore.MainForm.SetChangeFlag();
                    }
                }
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Returns "" when there is no parent form or no selected layout. As a side effect it
        /// refreshes _Layout from the parent form.
        /// </summary>
        private string GetMasterLayoutName()
        {
            string sMasterLayoutName = "";

            if (_ParentForm != null)
            {
                _Layout = _ParentForm.GetCurrentlySelectedLayout();
                if (_Layout != null)
                {
                    sMasterLayoutName = _Layout.LayoutName.DesignValue;
                }
            }

            return sMasterLayoutName;
        }

        /// <summary>
        /// Lists the selected child prompt's layouts, keeping only the first layout of each size.
        /// For example, if two layouts are both 800x600, only the first appears. The list is
        /// emptied and left empty when no child is selected or no prompt has that name. Index 0 is
        /// selected only when nothing is selected after filling.
        /// </summary>
        private void FillLayoutList()
        {
            try
            {
                cbSelectLayout.Properties.Items.Clear();

                // If valid prompt selected, selected child prompt and fill list
                if (cbChildPrompt.SelectedItem is string sPromptName)
                {
                    // A name that isn't found leaves the layout list empty.
                    ITPrompt childPrompt = _Prompt.Program.listSubPrompts.FindPromptByName(sPromptName);
                    if (childPrompt != null)
                    {
                        // Fill layout names
                        foreach (ITPromptLayout layout in childPrompt.listPromptLayouts)
                        {
                            bool bLayoutFound = false;
                            Size szLayout = layout.LayoutSize.DesignValue;

                            // Every entry added below is a LayoutItem, so this cast holds. The
                            // null check skips any null entry.
                            foreach (ITPromptLayout.LayoutItem existingLayoutItem in cbSelectLayout.Properties.Items)
                            {
                                if (existingLayoutItem != null)
                                {
                                    if (szLayout == existingLayoutItem.szLayout)
                                    {
                                        bLayoutFound = true;
                                        break;
                                    }
                                }
                            }

                            if (!bLayoutFound)
                            {
                                // Display text is the layout's display name followed by the
                                // default size-based name in parentheses. The stored layout name
                                // is kept separately in the item for matching and saving.
                                string sLayoutDisplayName = layout.LayoutDisplayName.DesignValue + " (" + ITPromptLayout.DefaultLayoutDisplayName(szLayout.Width, szLayout.Height) + ")";
                                ITPromptLayout.LayoutItem item = new ITPromptLayout.LayoutItem(szLayout, sLayoutDisplayName, layout.LayoutName.DesignValue);
                                cbSelectLayout.Properties.Items.Add(item);
                            }
                        }
                    }
                }

                // Default selection to the first item
                if (cbSelectLayout.Properties.Items.Count > 0 && cbSelectLayout.SelectedIndex < 0)
                {
                    cbSelectLayout.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        #endregion

        /// <summary>
        /// This records no undo step for the child prompt name. With _bFormLoading false, any
        /// selection that FillLayoutList or the next assignment makes on cbSelectLayout runs its
        /// handler, which saves that layout as the child layout for the current master layout. The
        /// parent form's UpdateStatus then rebuilds it, which in turn calls this panel's
        /// UpdateStatus with loading guarded.
        /// </summary>
        private void cbChildPrompt_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
            {
                return;
            }

            if (_Element is ITStaticSubprompt statPrompt)
            {
                if (cbChildPrompt.SelectedItem is string sChildPromptName)
                {
                    statPrompt.ChildPrompt.DesignValue = sChildPromptName;
                }

                FillLayoutList();

                // Default selection to the first item
                cbSelectLayout.SelectedIndex = 0;

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }

                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// The undo entry is recorded with the old design value before the write. Recording it
        /// afterwards would capture the new value as both old and new.
        /// </summary>
        private void chkHidden_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
            {
                return;
            }

            if (_Element is ITStaticSubprompt statPrompt)
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(statPrompt.ElementHidden, statPrompt.ElementHidden.DesignValue, chkHidden.Checked);
                }

                statPrompt.ElementHidden.DesignValue = chkHidden.Checked;
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }
            }
        }

        /// <summary>
        /// No loading guard is needed because the click is raised only by the user. Opens a script
        /// editor for the Hidden property instead of changing its design value.
        /// </summary>
        private void fnHidden_Click(object sender, EventArgs e)
        {
            if (_Element is ITStaticSubprompt statPrompt)
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(statPrompt.ElementHidden, ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }

        /// <summary>
        /// Mirrors chkHidden_CheckedChanged for the Disabled property, with undo recorded before
        /// the write.
        /// </summary>
        private void chkDisabled_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
            {
                return;
            }

            if (_Element is ITStaticSubprompt statPrompt)
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(statPrompt.ElementDisabled, statPrompt.ElementDisabled.DesignValue, chkDisabled.Checked);
                }

                statPrompt.ElementDisabled.DesignValue = chkDisabled.Checked;
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }
            }
        }

        /// <summary>
        /// Opens a script editor for the Disabled property, as fnHidden_Click does for Hidden.
        /// </summary>
        private void fnDisabled_Click(object sender, EventArgs e)
        {
            if (_Element is ITStaticSubprompt statPrompt)
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(statPrompt.ElementDisabled, ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }

        /// <summary>
        /// Finds or creates the entry for the current master layout, records undo and writes both
        /// names, then stores the entry with SetMasterChild. For example, with master layout "Main"
        /// and a chosen item whose strLayoutName is "Small", the element maps "Main" to "Small". If
        /// the selected item is not a LayoutItem, only the master name is written.
        /// </summary>
        private void cbSelectLayout_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
            {
                return;
            }

            if (_Element is ITStaticSubprompt statPrompt)
            {
                string sMasterLayoutName = GetMasterLayoutName();
                ITStaticSubpromptLayout subPromptLayout = statPrompt.MasterChildLayoutList.GetMasterChild(sMasterLayoutName);
                if (subPromptLayout == null)
                {
                    subPromptLayout = new ITStaticSubpromptLayout(statPrompt);
                }

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(subPromptLayout.MasterLayoutName, subPromptLayout.MasterLayoutName.DesignValue, sMasterLayoutName);
                }
                subPromptLayout.MasterLayoutName.DesignValue = sMasterLayoutName;

                if (cbSelectLayout.SelectedItem is ITPromptLayout.LayoutItem layoutItem)
                {
                    if (GlobalCore.MainForm != null)
                    {
                        GlobalCore.MainForm.RecordUndoProperty(subPromptLayout.ChildLayoutName, subPromptLayout.ChildLayoutName.DesignValue, layoutItem.strLayoutName);
                    }
                    subPromptLayout.ChildLayoutName.DesignValue = layoutItem.strLayoutName;
                }

                statPrompt.MasterChildLayoutList.SetMasterChild(sMasterLayoutName, subPromptLayout);
                // The layout canvas is redrawn so the subprompt shows the newly chosen child
                // layout.
                _ParentForm.RefreshDisplay();

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }
            }
        }

        /// <summary>
        /// EditValue holds the enum value added by AddEnum in Load, so the cast matches the
        /// property's type. The undo step is recorded before the write.
        /// </summary>
        private void cbScrollable_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
            {
                return;
            }

            if (_Element is ITStaticSubprompt statPrompt)
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(statPrompt.Scrollable, statPrompt.Scrollable.DesignValue, (ITStaticSubprompt.ScrollableSettings)cbScrollable.EditValue);
                }
                statPrompt.Scrollable.DesignValue = (ITStaticSubprompt.ScrollableSettings)cbScrollable.EditValue;
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }

                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Unlike Scrollable, no undo step is recorded for a scroll position change.
        /// </summary>
        private void cbScrollPosition_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
            {
                return;
            }

            if (_Element is ITStaticSubprompt statPrompt)
            {
                statPrompt.ScrollPosition.DesignValue = (ITStaticSubprompt.ScrollPositions)cbScrollPosition.EditValue;
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }

                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens a script editor for the ScrollPosition property, as the other function buttons do
        /// for theirs.
        /// </summary>
        private void fnScrollPosition_Click(object sender, EventArgs e)
        {
            if (_Element is ITStaticSubprompt statPrompt)
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(statPrompt.ScrollPosition, ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }

        /// <summary>
        /// Makes the named child prompt the selected prompt, notifies the main form, and opens a
        /// layout form for it. Nothing happens when no subprompt has that name.
        /// </summary>
        private void btnGoToChild_Click(object sender, EventArgs e)
        {
            ITStaticSubprompt element = _Element as ITStaticSubprompt;

            ITPrompt subPrompt = GlobalCore.Program.listSubPrompts.FindPromptByName(element.ChildPrompt.DesignValue);
            if (subPrompt != null)
            {
                GlobalCore.SelectedPrompt = subPrompt;

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SelectedPromptChanged();
                }

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddPromptLayoutForm(GlobalCore.SelectedPrompt);
                }
            }
        }
    }
}
