/*
 * Edits the row appearance of an input list view element for whichever prompt layout the parent
 * form has selected. Initialize stores the element and parent form, shares the tooltip controller
 * with the function buttons, and fills the editors through SelectedLayoutChanged. When a row
 * editor changes, its handler finds the element layout and the row layout with the same name,
 * records an undo entry, writes the new design value, sets the change flag, and has the parent
 * form refresh its display and status. The _bFormLoading flag is shared between loading and these
 * handlers, so values written into editors by code are not stored back as user edits. The function
 * button beside each editor opens a script editor on the same property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using EvneNex;
using NorsaTec;
using static EvneNex.ITGlobalEnums;
using EvneNex.Elements;
using EvneNex.PromptLayout;

namespace ValsaRio.ucPromptLayout.InputListview
{
    /// <summary>
    /// A property page that is bound to one element and parent form at a time. It holds no state of
    /// its own about the layout; every handler looks up the current layout again when it runs.
    /// </summary>
    public class ucInputListviewRow : ucPromptPropertiesBase
    {
        /// <summary>
        /// Owns the components created with it, including the ilFunction image list, and is
        /// disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Docked to fill the page, so all four groups and the OS default checkbox scroll together
        /// when the page is shorter than 462 pixels.
        /// </summary>
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        /// <summary>
        /// Holds the row height editor. It is not one of the groups that chkOSDefaultStyle
        /// disables.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl groupControl1;
        /// <summary>
        /// Builds the controls and wires their events. Until an element and a parent form are set,
        /// GetElementLayout returns null, so the change handlers and script buttons do nothing.
        /// </summary>
        public ucInputListviewRow()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Element is cast with "as", so an element that is not an ITInputListview leaves _Element
        /// null. In that case every lookup fails and the editors keep their designer defaults.
        /// </summary>
        public void Initialize(EvneNex.Elements.ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
        {
            _Element = Element as ITInputListview;
            _ParentForm = ParentForm;
            //---------------------------------------------
            fnRowHeight.ToolTipController = TTC;
            // Every function button, including fnOSDefaultStyle, uses the tooltip controller
            // passed in by the caller.
            fnBackgroundColor.ToolTipController = TTC;
            fnSelectedColor.ToolTipController = TTC;
            fnDisabledColor.ToolTipController = TTC;
            fnTopGradient.ToolTipController = TTC;
            fnBottomGradient.ToolTipController = TTC;
            fnGradientRangeTop.ToolTipController = TTC;
            fnGradientRangeBottom.ToolTipController = TTC;
            fnRowSeparatorColor.ToolTipController = TTC;
            fnRowSeparatorThickness.ToolTipController = TTC;
            fnOSDefaultStyle.ToolTipController = TTC;
            //---------------------------------------------
            rangeGradientRange.Properties.Maximum = 100;
            // The 0 to 100 bounds are set before SelectedLayoutChanged assigns the stored gradient
            // values, so those values are placed against these bounds rather than the designer
            // defaults.
            rangeGradientRange.Properties.Minimum = 0;
            //---------------------------------------------
            SelectedLayoutChanged();
        }
        /// <summary>
        /// SelectedLayoutChanged clears _bFormLoading itself once it finds a row layout. Because of
        /// that, this outer setting only holds across the paths where no row layout is found, and
        /// the flag is false again when Load returns.
        /// </summary>
        private void ucInputListviewRow_Load(object sender, EventArgs e)
        {
            _bFormLoading = true;
            SelectedLayoutChanged();
            _bFormLoading = false;
        }
        #region "Loading Stuff"
        /// <summary>
        /// Asks the parent form for the prompt layout it has selected, then finds this element's
        /// layout by that layout's design name. It returns null when the parent form or element is
        /// missing, when nothing is selected, or when the lookup yields no ITElementLayout.
        /// </summary>
        private ITElementLayout GetElementLayout()
        {
            ITElementLayout uLayout = null;
            if (_ParentForm != null && _Element != null)
            {
                ITPromptLayout Layout = _ParentForm.GetCurrentlySelectedLayout();
                //------------------------------------
                if (Layout != null) { uLayout = _Element.listElementLayouts.GetLayoutByName(Layout.LayoutName.DesignValue) as ITElementLayout; }
            }
            return uLayout;
        }
        /// <summary>
        /// Row layouts are a separate list on the list view, keyed by the same names as the element
        /// layouts. For example, if the selected prompt layout is named "Portrait", the element
        /// layout "Portrait" leads to the row layout "Portrait".
        /// </summary>
        private ITInputListviewRowLayout GetRowLayout(string strLayoutName)
        {
            ITInputListviewRowLayout uLayout = null;
            // The "as" cast is what provides the null check here. When _Element is null, the
            // method returns null without touching listRowLayouts.
            ITInputListview uITListview = _Element as ITInputListview;
            if (uITListview != null) 
            { 
                uLayout = uITListview.listRowLayouts.GetLayoutByName(strLayoutName) as ITInputListviewRowLayout; 
            }
            return uLayout;
        }
        /// <summary>
        /// Reloads the editors from the model before the base status update runs, so the page shows
        /// the current design values for the selected layout.
        /// </summary>
        public override void UpdateStatus()
        {
            SelectedLayoutChanged();
            //--------------------------------
            base.UpdateStatus();
        }
        /// <summary>
        /// Copies the design values of the selected layout's row layout into the editors and
        /// updates each function button's icon and property. The flag is held true throughout, so
        /// the EditValueChanged handlers fired by these assignments return without recording undo
        /// or writing back. If no element layout is found, nothing runs, including the enabling
        /// code at the end.
        /// </summary>
        public override void SelectedLayoutChanged()
        {
            ITElementLayout uLayout = GetElementLayout();
            if (uLayout != null)
            {
                ITInputListviewRowLayout uRowLayout = GetRowLayout(uLayout.LayoutName.DesignValue);
                if (uRowLayout != null)
                {
                    _bFormLoading = true;
                    //------------------------------------
                    // Row Layout
                    //------------------------------------
                    spinRowHeight.Value = uRowLayout.RowHeight.DesignValue;
                    //------------------------------------
                    // Row Background
                    //------------------------------------
                    colorBackgroundColor.EditValue = uRowLayout.BackgroundColor.DesignValue;
                    // Each ZColorPickEdit takes the stored Color directly as EditValue. The change
                    // handlers depend on this, because they cast EditValue back to Color.
                    colorSelectedColor.EditValue = uRowLayout.SelectedColor.DesignValue;
                    colorDisabledColor.EditValue = uRowLayout.DisabledColor.DesignValue;
                    //------------------------------------
                    // Background Gradient
                    //------------------------------------
                    colorTopGradient.EditValue = uRowLayout.TopGradientColor.DesignValue;
                    colorBottomGradient.EditValue = uRowLayout.BottomGradientColor.DesignValue;
                    // TrackBarRange is built as (bottom, top), so Minimum holds
                    // GradientRangeBottom and Maximum holds GradientRangeTop. For example, Bottom
                    // 20 and Top 80 put the thumbs at 20 and 80, and
                    // rangeGradientRange_EditValueChanged maps Maximum back to Top.
                    rangeGradientRange.Value = new DevExpress.XtraEditors.Repository.TrackBarRange(uRowLayout.GradientRangeBottom.DesignValue, uRowLayout.GradientRangeTop.DesignValue);
                    //------------------------------------
                    // Row Separator
                    //------------------------------------
                    colorRowSeparator.EditValue = uRowLayout.RowSeparatorColor.DesignValue;
                    // The thickness is stored as an int in EditValue, and
                    // trackRowSeparatorThickness_EditValueChanged unboxes it as int.
                    trackRowSeparatorThickness.EditValue = uRowLayout.RowSeparatorThickness.DesignValue;
                    //------------------------------------
                    fnRowHeight.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(uRowLayout.RowHeight);
                    // The index returned by GlobalCore.GetFunctionButtonImageIndex selects an
                    // image from ilFunction, whose two entries are keyed FunctionButton_16 and
                    // FunctionChecked_16.
                    fnBackgroundColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(uRowLayout.BackgroundColor);
                    fnSelectedColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(uRowLayout.SelectedColor);
                    fnDisabledColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(uRowLayout.DisabledColor);
                    fnTopGradient.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(uRowLayout.TopGradientColor);
                    fnBottomGradient.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(uRowLayout.BottomGradientColor);
                    fnGradientRangeTop.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(uRowLayout.GradientRangeTop);
                    fnGradientRangeBottom.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(uRowLayout.GradientRangeBottom);
                    fnRowSeparatorColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(uRowLayout.RowSeparatorColor);
                    fnRowSeparatorThickness.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(uRowLayout.RowSeparatorThickness);
                    //------------------------------------
                    fnRowHeight.SetProperty(uRowLayout.RowHeight);
                    // Each button is handed the same property object that its Click handler later
                    // opens in the script editor.
                    fnBackgroundColor.SetProperty(uRowLayout.BackgroundColor);
                    fnSelectedColor.SetProperty(uRowLayout.SelectedColor);
                    fnDisabledColor.SetProperty(uRowLayout.DisabledColor);
                    fnTopGradient.SetProperty(uRowLayout.TopGradientColor);
                    fnBottomGradient.SetProperty(uRowLayout.BottomGradientColor);
                    fnGradientRangeTop.SetProperty(uRowLayout.GradientRangeTop);
                    fnGradientRangeBottom.SetProperty(uRowLayout.GradientRangeBottom);
                    fnRowSeparatorColor.SetProperty(uRowLayout.RowSeparatorColor);
                    fnRowSeparatorThickness.SetProperty(uRowLayout.RowSeparatorThickness);
                    // OSDefaultStyle belongs to the list view itself, not to a row layout, so it
                    // reads the same whichever layout is selected.
                    ITInputListview uInputListview = _Element as ITInputListview;
                    if (uInputListview != null)
                    {
                        fnOSDefaultStyle.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(uInputListview.OSDefaultStyle);
                        fnOSDefaultStyle.SetProperty(uInputListview.OSDefaultStyle);
                        // Setting Checked raises CheckedChanged, which sets the groups' Enabled
                        // state and then returns before writing, because the flag is still true.
                        // If the value is unchanged, no event fires and the groups keep the state
                        // set last time.
                        chkOSDefaultStyle.Checked = uInputListview.OSDefaultStyle.DesignValue;
                    }
                    //------------------------------------
                    // Remove the Web -> Transparent Color, as it can't be made "transparent" when filling areas
                    //------------------------------------
                    colorTopGradient.RemoveColorByName("Web", "Transparent");
                    colorBottomGradient.RemoveColorByName("Web", "Transparent");
                    colorRowSeparator.RemoveColorByName("Web", "Transparent");
                    colorDisabledColor.RemoveColorByName("Web", "Transparent");
                    colorSelectedColor.RemoveColorByName("Web", "Transparent");
                    colorBackgroundColor.RemoveColorByName("Web", "Transparent");
                    //------------------------------------
                    _bFormLoading = false;
                    //------------------------------------
                    colorBackgroundColor.Properties.CustomColors = NorsaTec.GlobalHelpers.LoadCustomColors();
                    // The custom palettes are assigned after the flag is cleared.
                    // GlobalHelpers.LoadCustomColors is called once for each of the six color
                    // editors.
                    colorSelectedColor.Properties.CustomColors = NorsaTec.GlobalHelpers.LoadCustomColors();
                    colorDisabledColor.Properties.CustomColors = NorsaTec.GlobalHelpers.LoadCustomColors();
                    colorTopGradient.Properties.CustomColors = NorsaTec.GlobalHelpers.LoadCustomColors();
                    colorBottomGradient.Properties.CustomColors = NorsaTec.GlobalHelpers.LoadCustomColors();
                    colorRowSeparator.Properties.CustomColors = NorsaTec.GlobalHelpers.LoadCustomColors();
                }
                // bIsReadOnly is always false here, so these lines always enable the nine editors.
                // They run whenever an element layout exists, even if no row layout matched.
                // chkOSDefaultStyle and the function buttons are not in this list.
                bool bIsReadOnly = false;
                //---------------------------------------------
                spinRowHeight.Enabled = !bIsReadOnly;
                colorBackgroundColor.Enabled = !bIsReadOnly;
                colorSelectedColor.Enabled = !bIsReadOnly;
                colorDisabledColor.Enabled = !bIsReadOnly;
                colorTopGradient.Enabled = !bIsReadOnly;
                colorBottomGradient.Enabled = !bIsReadOnly;
                rangeGradientRange.Enabled = !bIsReadOnly;
                colorRowSeparator.Enabled = !bIsReadOnly;
                trackRowSeparatorThickness.Enabled = !bIsReadOnly;
            }
        }
        #endregion
        //-----------------------------
        #region "Events"
        //-----------------------------
        //-----------------------------
        private void spinRowHeight_EditValueChanged(object sender, EventArgs e)
        {
            // All row handlers follow the same sequence: skip while loading, resolve the layouts,
            // record undo, assign, set the change flag, then refresh. The cast to int matches the
            // spin settings (IsFloatValue false, mask N00, MaxValue 999), so a Value of 24 is
            // stored as 24.
            if (!_bFormLoading)
            {
                ITElementLayout uLayout = GetElementLayout();
                if (uLayout != null)
                {
                    ITInputListviewRowLayout uRowLayout = GetRowLayout(uLayout.LayoutName.DesignValue);
                    if (uRowLayout != null)
                    {
                        // The undo entry reads the old DesignValue, so it must be recorded before
                        // the assignment below overwrites it.
                        if (GlobalCore.MainForm != null) { GlobalCore.MainForm.RecordUndoProperty(uRowLayout.RowHeight, uRowLayout.RowHeight.DesignValue, (int)spinRowHeight.Value); }
                        uRowLayout.RowHeight.DesignValue = (int)spinRowHeight.Value;
                        //------------------
                        if (GlobalCore.MainForm != null) { GlobalCore.MainForm.SetChangeFlag(); }
                        // _ParentForm needs no null check here, because GetElementLayout returns
                        // null whenever _ParentForm is null.
                        _ParentForm.RefreshDisplay();
                        _ParentForm.UpdateStatus();
                    }
                }
            }

        }

        /// <summary>
        /// No loading check is needed, because a click never comes from SelectedLayoutChanged. It
        /// opens a script editor on RowHeight in DRAVEVEXScriptLanguage for the selected layout's
        /// row layout.
        /// </summary>
        private void fnRowHeight_Click(object sender, EventArgs e)
        {
            ITElementLayout uLayout = GetElementLayout();
            if (uLayout != null)
            {
                ITInputListviewRowLayout uRowLayout = GetRowLayout(uLayout.LayoutName.DesignValue);
                if (uRowLayout != null)
                {
                    if (GlobalCore.MainForm != null) { GlobalCore.MainForm.AddScriptEditorForm(uRowLayout.RowHeight, ScriptLanguage.DRAVEVEXScriptLanguage); }
                }
            }
        }
        //-----------------------------

        private void colorBackgroundColor_EditValueChanged(object sender, EventArgs e)
        {
            // EditValue must hold a Color for the unboxing cast. The designer starts it at
            // Color.Empty, and SelectedLayoutChanged replaces that with the stored color.
            if (!_bFormLoading)
            {
                ITElementLayout uLayout = GetElementLayout();
                if (uLayout != null)
                {
                    ITInputListviewRowLayout uRowLayout = GetRowLayout(uLayout.LayoutName.DesignValue);
                    if (uRowLayout != null)
                    {
                        if (GlobalCore.MainForm != null) { GlobalCore.MainForm.RecordUndoProperty(uRowLayout.BackgroundColor, uRowLayout.BackgroundColor.DesignValue, (Color)colorBackgroundColor.EditValue); }
                        uRowLayout.BackgroundColor.DesignValue = (Color)colorBackgroundColor.EditValue;
                        //------------------
                        if (GlobalCore.MainForm != null) { GlobalCore.MainForm.SetChangeFlag(); }
                        _ParentForm.RefreshDisplay();
                        _ParentForm.UpdateStatus();
                    }
                }
            }
        }

        /// <summary>
        /// Targets BackgroundColor of the row layout that matches the layout selected at the time
        /// of the click.
        /// </summary>
        private void fnBackgroundColor_Click(object sender, EventArgs e)
        {
            ITElementLayout uLayout = GetElementLayout();
            if (uLayout != null)
            {
                ITInputListviewRowLayout uRowLayout = GetRowLayout(uLayout.LayoutName.DesignValue);
                if (uRowLayout != null)
                {
                    if (GlobalCore.MainForm != null) { GlobalCore.MainForm.AddScriptEditorForm(uRowLayout.BackgroundColor, ScriptLanguage.DRAVEVEXScriptLanguage); }
                }
            }
        }
        //-----------------------------

        private void colorSelectedColor_EditValueChanged(object sender, EventArgs e)
        {
            // Writes SelectedColor only on the row layout of the currently selected layout. Other
            // layouts keep their own value.
            if (!_bFormLoading)
            {
                ITElementLayout uLayout = GetElementLayout();
                if (uLayout != null)
                {
                    ITInputListviewRowLayout uRowLayout = GetRowLayout(uLayout.LayoutName.DesignValue);
                    if (uRowLayout != null)
                    {
                        if (GlobalCore.MainForm != null) { GlobalCore.MainForm.RecordUndoProperty(uRowLayout.SelectedColor, uRowLayout.SelectedColor.DesignValue, (Color)colorSelectedColor.EditValue); }
                        uRowLayout.SelectedColor.DesignValue = (Color)colorSelectedColor.EditValue;
                        //------------------
                        if (GlobalCore.MainForm != null) { GlobalCore.MainForm.SetChangeFlag(); }
                        _ParentForm.RefreshDisplay();
                        _ParentForm.UpdateStatus();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the script editor on SelectedColor. Its icon is refreshed in
        /// SelectedLayoutChanged, not here.
        /// </summary>
        private void fnSelectedColor_Click(object sender, EventArgs e)
        {
            ITElementLayout uLayout = GetElementLayout();
            if (uLayout != null)
            {
                ITInputListviewRowLayout uRowLayout = GetRowLayout(uLayout.LayoutName.DesignValue);
                if (uRowLayout != null)
                {
                    if (GlobalCore.MainForm != null) { GlobalCore.MainForm.AddScriptEditorForm(uRowLayout.SelectedColor, ScriptLanguage.DRAVEVEXScriptLanguage); }
                }
            }
        }
        //-----------------------------

        private void colorDisabledColor_EditValueChanged(object sender, EventArgs e)
        {
            // Same sequence as the background handler, applied to DisabledColor.
            if (!_bFormLoading)
            {
                ITElementLayout uLayout = GetElementLayout();
                if (uLayout != null)
                {
                    ITInputListviewRowLayout uRowLayout = GetRowLayout(uLayout.LayoutName.DesignValue);
                    if (uRowLayout != null)
                    {
                        if (GlobalCore.MainForm != null) { GlobalCore.MainForm.RecordUndoProperty(uRowLayout.DisabledColor, uRowLayout.DisabledColor.DesignValue, (Color)colorDisabledColor.EditValue); }
                        uRowLayout.DisabledColor.DesignValue = (Color)colorDisabledColor.EditValue;
                        //------------------
                        if (GlobalCore.MainForm != null) { GlobalCore.MainForm.SetChangeFlag(); }
                        _ParentForm.RefreshDisplay();
                        _ParentForm.UpdateStatus();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the script editor on DisabledColor of the matching row layout.
        /// </summary>
        private void fnDisabledColor_Click(object sender, EventArgs e)
        {
            ITElementLayout uLayout = GetElementLayout();
            if (uLayout != null)
            {
                ITInputListviewRowLayout uRowLayout = GetRowLayout(uLayout.LayoutName.DesignValue);
                if (uRowLayout != null)
                {
                    if (GlobalCore.MainForm != null) { GlobalCore.MainForm.AddScriptEditorForm(uRowLayout.DisabledColor, ScriptLanguage.DRAVEVEXScriptLanguage); }
                }
            }
        }
        //-----------------------------

        private void colorTopGradient_EditValueChanged(object sender, EventArgs e)
        {
            // Updates TopGradientColor. The editor's palette has no Web Transparent entry, because
            // SelectedLayoutChanged removes it on each load.
            if (!_bFormLoading)
            {
                ITElementLayout uLayout = GetElementLayout();
                if (uLayout != null)
                {
                    ITInputListviewRowLayout uRowLayout = GetRowLayout(uLayout.LayoutName.DesignValue);
                    if (uRowLayout != null)
                    {
                        if (GlobalCore.MainForm != null) { GlobalCore.MainForm.RecordUndoProperty(uRowLayout.TopGradientColor, uRowLayout.TopGradientColor.DesignValue, (Color)colorTopGradient.EditValue); }
                        uRowLayout.TopGradientColor.DesignValue = (Color)colorTopGradient.EditValue;
                        //------------------
                        if (GlobalCore.MainForm != null) { GlobalCore.MainForm.SetChangeFlag(); }
                        _ParentForm.RefreshDisplay();
                        _ParentForm.UpdateStatus();
                    }
                }
            }

        }

        /// <summary>
        /// Opens the script editor on TopGradientColor.
        /// </summary>
        private void fnTopGradient_Click(object sender, EventArgs e)
        {
            ITElementLayout uLayout = GetElementLayout();
            if (uLayout != null)
            {
                ITInputListviewRowLayout uRowLayout = GetRowLayout(uLayout.LayoutName.DesignValue);
                if (uRowLayout != null)
                {
                    if (GlobalCore.MainForm != null) { GlobalCore.MainForm.AddScriptEditorForm(uRowLayout.TopGradientColor, ScriptLanguage.DRAVEVEXScriptLanguage); }
                }
            }
        }
        //-----------------------------

        private void colorBottomGradient_EditValueChanged(object sender, EventArgs e)
        {
            // Updates BottomGradientColor with the same undo, change flag and refresh sequence.
            if (!_bFormLoading)
            {
                ITElementLayout uLayout = GetElementLayout();
                if (uLayout != null)
                {
                    ITInputListviewRowLayout uRowLayout = GetRowLayout(uLayout.LayoutName.DesignValue);
                    if (uRowLayout != null)
                    {
                        if (GlobalCore.MainForm != null) { GlobalCore.MainForm.RecordUndoProperty(uRowLayout.BottomGradientColor, uRowLayout.BottomGradientColor.DesignValue, (Color)colorBottomGradient.EditValue); }
                        uRowLayout.BottomGradientColor.DesignValue = (Color)colorBottomGradient.EditValue;
                        //------------------
                        if (GlobalCore.MainForm != null) { GlobalCore.MainForm.SetChangeFlag(); }
                        _ParentForm.RefreshDisplay();
                        _ParentForm.UpdateStatus();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the script editor on BottomGradientColor.
        /// </summary>
        private void fnBottomGradient_Click(object sender, EventArgs e)
        {
            ITElementLayout uLayout = GetElementLayout();
            if (uLayout != null)
            {
                ITInputListviewRowLayout uRowLayout = GetRowLayout(uLayout.LayoutName.DesignValue);
                if (uRowLayout != null)
                {
                    if (GlobalCore.MainForm != null) { GlobalCore.MainForm.AddScriptEditorForm(uRowLayout.BottomGradientColor, ScriptLanguage.DRAVEVEXScriptLanguage); }
                }
            }
        }
        //-----------------------------

        private void rangeGradientRange_EditValueChanged(object sender, EventArgs e)
        {
            // One slider drives two properties, so both get an undo entry and both are written on
            // every change, even when only one thumb moved. For example, moving the bottom thumb
            // from 20 to 30 records Top 80 to 80 and Bottom 20 to 30, then writes Top 80 and
            // Bottom 30.
            if (!_bFormLoading)
            {
                ITElementLayout uLayout = GetElementLayout();
                if (uLayout != null)
                {
                    ITInputListviewRowLayout uRowLayout = GetRowLayout(uLayout.LayoutName.DesignValue);
                    if (uRowLayout != null)
                    {
                        if (GlobalCore.MainForm != null) { GlobalCore.MainForm.RecordUndoProperty(uRowLayout.GradientRangeTop, uRowLayout.GradientRangeTop.DesignValue, rangeGradientRange.Value.Maximum); }
                        if (GlobalCore.MainForm != null) { GlobalCore.MainForm.RecordUndoProperty(uRowLayout.GradientRangeBottom, uRowLayout.GradientRangeBottom.DesignValue, rangeGradientRange.Value.Minimum); }
                        uRowLayout.GradientRangeTop.DesignValue = rangeGradientRange.Value.Maximum;
                        uRowLayout.GradientRangeBottom.DesignValue = rangeGradientRange.Value.Minimum;
                        //------------------
                        if (GlobalCore.MainForm != null) { GlobalCore.MainForm.SetChangeFlag(); }
                        _ParentForm.RefreshDisplay();
                        _ParentForm.UpdateStatus();
                    }
                }
            }
        }

        /// <summary>
        /// Although the slider edits both ends together, each end has its own script property and
        /// button. This one targets GradientRangeTop, the slider's Maximum.
        /// </summary>
        private void fnGradientRangeTop_Click(object sender, EventArgs e)
        {
            ITElementLayout uLayout = GetElementLayout();
            if (uLayout != null)
            {
                ITInputListviewRowLayout uRowLayout = GetRowLayout(uLayout.LayoutName.DesignValue);
                if (uRowLayout != null)
                {
                    if (GlobalCore.MainForm != null) { GlobalCore.MainForm.AddScriptEditorForm(uRowLayout.GradientRangeTop, ScriptLanguage.DRAVEVEXScriptLanguage); }
                }
            }
        }

        /// <summary>
        /// Targets GradientRangeBottom, which is the slider's Minimum.
        /// </summary>
        private void fnGradientRangeBottom_Click(object sender, EventArgs e)
        {
            ITElementLayout uLayout = GetElementLayout();
            if (uLayout != null)
            {
                ITInputListviewRowLayout uRowLayout = GetRowLayout(uLayout.LayoutName.DesignValue);
                if (uRowLayout != null)
                {
                    if (GlobalCore.MainForm != null) { GlobalCore.MainForm.AddScriptEditorForm(uRowLayout.GradientRangeBottom, ScriptLanguage.DRAVEVEXScriptLanguage); }
                }
            }
        }
        //-----------------------------

        private void colorRowSeparator_EditValueChanged(object sender, EventArgs e)
        {
            // Updates RowSeparatorColor, with the same Color precondition on EditValue as the
            // other color handlers.
            if (!_bFormLoading)
            {
                ITElementLayout uLayout = GetElementLayout();
                if (uLayout != null)
                {
                    ITInputListviewRowLayout uRowLayout = GetRowLayout(uLayout.LayoutName.DesignValue);
                    if (uRowLayout != null)
                    {
                        if (GlobalCore.MainForm != null) { GlobalCore.MainForm.RecordUndoProperty(uRowLayout.RowSeparatorColor, uRowLayout.RowSeparatorColor.DesignValue, (Color)colorRowSeparator.EditValue); }
                        uRowLayout.RowSeparatorColor.DesignValue = (Color)colorRowSeparator.EditValue;
                        //------------------
                        if (GlobalCore.MainForm != null) { GlobalCore.MainForm.SetChangeFlag(); }
                        _ParentForm.RefreshDisplay();
                        _ParentForm.UpdateStatus();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the script editor on RowSeparatorColor.
        /// </summary>
        private void fnRowSeparatorColor_Click(object sender, EventArgs e)
        {
            ITElementLayout uLayout = GetElementLayout();
            if (uLayout != null)
            {
                ITInputListviewRowLayout uRowLayout = GetRowLayout(uLayout.LayoutName.DesignValue);
                if (uRowLayout != null)
                {
                    if (GlobalCore.MainForm != null) { GlobalCore.MainForm.AddScriptEditorForm(uRowLayout.RowSeparatorColor, ScriptLanguage.DRAVEVEXScriptLanguage); }
                }
            }
        }
        //-----------------------------

        private void trackRowSeparatorThickness_EditValueChanged(object sender, EventArgs e)
        {
            // The designer starts EditValue as null, so the int unboxing here relies on
            // SelectedLayoutChanged having loaded the stored thickness first.
            if (!_bFormLoading)
            {
                ITElementLayout uLayout = GetElementLayout();
                if (uLayout != null)
                {
                    ITInputListviewRowLayout uRowLayout = GetRowLayout(uLayout.LayoutName.DesignValue);
                    if (uRowLayout != null)
                    {
                        if (GlobalCore.MainForm != null) { GlobalCore.MainForm.RecordUndoProperty(uRowLayout.RowSeparatorThickness, uRowLayout.RowSeparatorThickness.DesignValue, (int)trackRowSeparatorThickness.EditValue); }
                        uRowLayout.RowSeparatorThickness.DesignValue = (int)trackRowSeparatorThickness.EditValue;
                        //------------------
                        if (GlobalCore.MainForm != null) { GlobalCore.MainForm.SetChangeFlag(); }
                        _ParentForm.RefreshDisplay();
                        _ParentForm.UpdateStatus();
                    }
                }
            }

        }

        /// <summary>
        /// Opens the script editor on RowSeparatorThickness.
        /// </summary>
        private void fnRowSeparatorThickness_Click(object sender, EventArgs e)
        {
            ITElementLayout uLayout = GetElementLayout();
            if (uLayout != null)
            {
                ITInputListviewRowLayout uRowLayout = GetRowLayout(uLayout.LayoutName.DesignValue);
                if (uRowLayout != null)
                {
                    if (GlobalCore.MainForm != null) { GlobalCore.MainForm.AddScriptEditorForm(uRowLayout.RowSeparatorThickness, ScriptLanguage.DRAVEVEXScriptLanguage); }
                }
            }
        }

        /// <summary>
        /// The three groups are enabled or disabled before the loading check, so this also applies
        /// when SelectedLayoutChanged sets the box. No layout lookup happens, because the value
        /// lives on the list view. Unlike the row handlers, this one calls only UpdateStatus and
        /// not RefreshDisplay.
        /// </summary>
        private void chkOSDefaultStyle_CheckedChanged(object sender, EventArgs e)
        {
            grpBackground.Enabled = !chkOSDefaultStyle.Checked;
            grpRowBackground.Enabled = !chkOSDefaultStyle.Checked;
            grpSeparator.Enabled = !chkOSDefaultStyle.Checked;
            if (_bFormLoading) { return; }
            ITInputListview uInputListview = _Element as ITInputListview;
            if (uInputListview != null)
            {
                if (GlobalCore.MainForm != null) { GlobalCore.MainForm.RecordUndoProperty(uInputListview.OSDefaultStyle, uInputListview.OSDefaultStyle.DesignValue, chkOSDefaultStyle.Checked); }
                uInputListview.OSDefaultStyle.DesignValue = chkOSDefaultStyle.Checked;
                //------------------
                if (GlobalCore.MainForm != null) { GlobalCore.MainForm.SetChangeFlag(); }
                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Works directly on the list view property, so it needs no selected layout and does
        /// nothing only when _Element is null.
        /// </summary>
        private void fnOSDefaultStyle_Click(object sender, EventArgs e)
        {
            ITInputListview uInputListview = _Element as ITInputListview;
            if (uInputListview != null)
            {
                if (GlobalCore.MainForm != null) { GlobalCore.MainForm.AddScriptEditorForm(uInputListview.OSDefaultStyle, ScriptLanguage.DRAVEVEXScriptLanguage); }
            }
        }
        //-----------------------------
        #endregion
        //-----------------------------
        //-----------------------------
        protected override void Dispose(bool disposing)
        {
            // components owns the ilFunction image list created with it. The child controls are
            // disposed through the base call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The groups are stacked in the scrollable control from top to bottom: Row Layout at y 3,
        /// Row Background at 70, Background Gradient at 183, Row Separator at 335, and the OS
        /// default checkbox row at 438. Every EditValueChanged, CheckedChanged and Click handler
        /// used above is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputListviewRow));
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.fnOSDefaultStyle = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.chkOSDefaultStyle = new DevExpress.XtraEditors.CheckEdit();
            this.grpBackground = new DevExpress.XtraEditors.GroupControl();
            this.colorTopGradient = new ValsaRio.ZColorPickEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.fnTopGradient = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.colorBottomGradient = new ValsaRio.ZColorPickEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.fnBottomGradient = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.rangeGradientRange = new DevExpress.XtraEditors.RangeTrackBarControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.fnGradientRangeBottom = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.fnGradientRangeTop = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.grpSeparator = new DevExpress.XtraEditors.GroupControl();
            this.trackRowSeparatorThickness = new DevExpress.XtraEditors.TrackBarControl();
            this.fnRowSeparatorThickness = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.fnRowSeparatorColor = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.colorRowSeparator = new ValsaRio.ZColorPickEdit();
            this.grpRowBackground = new DevExpress.XtraEditors.GroupControl();
            this.fnDisabledColor = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.colorDisabledColor = new ValsaRio.ZColorPickEdit();
            this.fnSelectedColor = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.colorSelectedColor = new ValsaRio.ZColorPickEdit();
            this.fnBackgroundColor = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.colorBackgroundColor = new ValsaRio.ZColorPickEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.fnRowHeight = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.spinRowHeight = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.xtraScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkOSDefaultStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpBackground)).BeginInit();
            this.grpBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorTopGradient.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBottomGradient.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rangeGradientRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rangeGradientRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSeparator)).BeginInit();
            this.grpSeparator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackRowSeparatorThickness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackRowSeparatorThickness.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorRowSeparator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpRowBackground)).BeginInit();
            this.grpRowBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorDisabledColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectedColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinRowHeight.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.fnOSDefaultStyle);
            this.xtraScrollableControl1.Controls.Add(this.labelControl18);
            this.xtraScrollableControl1.Controls.Add(this.chkOSDefaultStyle);
            this.xtraScrollableControl1.Controls.Add(this.grpBackground);
            this.xtraScrollableControl1.Controls.Add(this.grpSeparator);
            this.xtraScrollableControl1.Controls.Add(this.grpRowBackground);
            this.xtraScrollableControl1.Controls.Add(this.groupControl1);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(339, 462);
            this.xtraScrollableControl1.TabIndex = 0;
            // 
            // fnOSDefaultStyle
            // 
            this.fnOSDefaultStyle.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.fnOSDefaultStyle.ImageIndex = 0;
            this.fnOSDefaultStyle.ImageList = this.ilFunction;
            this.fnOSDefaultStyle.Location = new System.Drawing.Point(140, 438);
            this.fnOSDefaultStyle.Name = "fnOSDefaultStyle";
            this.fnOSDefaultStyle.Size = new System.Drawing.Size(22, 20);
            this.fnOSDefaultStyle.TabIndex = 33;
            this.fnOSDefaultStyle.TabStop = false;
            this.fnOSDefaultStyle.Click += new System.EventHandler(this.fnOSDefaultStyle_Click);
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(10, 441);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(104, 13);
            this.labelControl18.TabIndex = 31;
            this.labelControl18.Text = "Use OS Default Style:";
            // 
            // chkOSDefaultStyle
            // 
            this.chkOSDefaultStyle.Location = new System.Drawing.Point(120, 438);
            this.chkOSDefaultStyle.Name = "chkOSDefaultStyle";
            this.chkOSDefaultStyle.Properties.Caption = "";
            this.chkOSDefaultStyle.Size = new System.Drawing.Size(26, 19);
            this.chkOSDefaultStyle.TabIndex = 30;
            this.chkOSDefaultStyle.CheckedChanged += new System.EventHandler(this.chkOSDefaultStyle_CheckedChanged);
            // 
            // grpBackground
            // 
            this.grpBackground.Controls.Add(this.colorTopGradient);
            this.grpBackground.Controls.Add(this.labelControl3);
            this.grpBackground.Controls.Add(this.fnTopGradient);
            this.grpBackground.Controls.Add(this.colorBottomGradient);
            this.grpBackground.Controls.Add(this.labelControl4);
            this.grpBackground.Controls.Add(this.fnBottomGradient);
            this.grpBackground.Controls.Add(this.labelControl8);
            this.grpBackground.Controls.Add(this.rangeGradientRange);
            this.grpBackground.Controls.Add(this.labelControl7);
            this.grpBackground.Controls.Add(this.labelControl5);
            this.grpBackground.Controls.Add(this.fnGradientRangeBottom);
            this.grpBackground.Controls.Add(this.fnGradientRangeTop);
            this.grpBackground.Location = new System.Drawing.Point(3, 183);
            this.grpBackground.Name = "grpBackground";
            this.grpBackground.Size = new System.Drawing.Size(331, 146);
            this.grpBackground.TabIndex = 3;
            this.grpBackground.Text = "Background Gradient";
            // 
            // colorTopGradient
            // 
            this.colorTopGradient.EditValue = System.Drawing.Color.Empty;
            this.colorTopGradient.Location = new System.Drawing.Point(124, 26);
            this.colorTopGradient.Name = "colorTopGradient";
            this.colorTopGradient.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorTopGradient.Properties.ShowSystemColors = false;
            this.colorTopGradient.Size = new System.Drawing.Size(112, 20);
            this.colorTopGradient.TabIndex = 19;
            this.colorTopGradient.EditValueChanged += new System.EventHandler(this.colorTopGradient_EditValueChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(22, 29);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(66, 13);
            this.labelControl3.TabIndex = 20;
            this.labelControl3.Text = "Top Gradient:";
            // 
            // fnTopGradient
            // 
            this.fnTopGradient.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.fnTopGradient.ImageIndex = 0;
            this.fnTopGradient.ImageList = this.ilFunction;
            this.fnTopGradient.Location = new System.Drawing.Point(304, 26);
            this.fnTopGradient.Name = "fnTopGradient";
            this.fnTopGradient.Size = new System.Drawing.Size(22, 20);
            this.fnTopGradient.TabIndex = 21;
            this.fnTopGradient.TabStop = false;
            this.fnTopGradient.Click += new System.EventHandler(this.fnTopGradient_Click);
            // 
            // ilFunction
            // 
            this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // colorBottomGradient
            // 
            this.colorBottomGradient.EditValue = System.Drawing.Color.Empty;
            this.colorBottomGradient.Location = new System.Drawing.Point(124, 52);
            this.colorBottomGradient.Name = "colorBottomGradient";
            this.colorBottomGradient.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorBottomGradient.Properties.ShowSystemColors = false;
            this.colorBottomGradient.Size = new System.Drawing.Size(112, 20);
            this.colorBottomGradient.TabIndex = 22;
            this.colorBottomGradient.EditValueChanged += new System.EventHandler(this.colorBottomGradient_EditValueChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(22, 55);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(82, 13);
            this.labelControl4.TabIndex = 23;
            this.labelControl4.Text = "Bottom Gradient:";
            // 
            // fnBottomGradient
            // 
            this.fnBottomGradient.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.fnBottomGradient.ImageIndex = 0;
            this.fnBottomGradient.ImageList = this.ilFunction;
            this.fnBottomGradient.Location = new System.Drawing.Point(304, 52);
            this.fnBottomGradient.Name = "fnBottomGradient";
            this.fnBottomGradient.Size = new System.Drawing.Size(22, 20);
            this.fnBottomGradient.TabIndex = 24;
            this.fnBottomGradient.TabStop = false;
            this.fnBottomGradient.Click += new System.EventHandler(this.fnBottomGradient_Click);
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(175, 120);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(34, 13);
            this.labelControl8.TabIndex = 30;
            this.labelControl8.Text = "Bottom";
            // 
            // rangeGradientRange
            // 
            this.rangeGradientRange.EditValue = new DevExpress.XtraEditors.Repository.TrackBarRange(0, 0);
            this.rangeGradientRange.Location = new System.Drawing.Point(124, 78);
            this.rangeGradientRange.Name = "rangeGradientRange";
            this.rangeGradientRange.Properties.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.rangeGradientRange.Properties.ShowValueToolTip = true;
            this.rangeGradientRange.Size = new System.Drawing.Size(45, 62);
            this.rangeGradientRange.TabIndex = 25;
            this.rangeGradientRange.EditValueChanged += new System.EventHandler(this.rangeGradientRange_EditValueChanged);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(175, 85);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(18, 13);
            this.labelControl7.TabIndex = 29;
            this.labelControl7.Text = "Top";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(22, 85);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(79, 13);
            this.labelControl5.TabIndex = 26;
            this.labelControl5.Text = "Gradient Range:";
            // 
            // fnGradientRangeBottom
            // 
            this.fnGradientRangeBottom.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.fnGradientRangeBottom.ImageIndex = 0;
            this.fnGradientRangeBottom.ImageList = this.ilFunction;
            this.fnGradientRangeBottom.Location = new System.Drawing.Point(304, 117);
            this.fnGradientRangeBottom.Name = "fnGradientRangeBottom";
            this.fnGradientRangeBottom.Size = new System.Drawing.Size(22, 20);
            this.fnGradientRangeBottom.TabIndex = 28;
            this.fnGradientRangeBottom.TabStop = false;
            this.fnGradientRangeBottom.Click += new System.EventHandler(this.fnGradientRangeBottom_Click);
            // 
            // fnGradientRangeTop
            // 
            this.fnGradientRangeTop.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.fnGradientRangeTop.ImageIndex = 0;
            this.fnGradientRangeTop.ImageList = this.ilFunction;
            this.fnGradientRangeTop.Location = new System.Drawing.Point(304, 81);
            this.fnGradientRangeTop.Name = "fnGradientRangeTop";
            this.fnGradientRangeTop.Size = new System.Drawing.Size(22, 20);
            this.fnGradientRangeTop.TabIndex = 27;
            this.fnGradientRangeTop.TabStop = false;
            this.fnGradientRangeTop.Click += new System.EventHandler(this.fnGradientRangeTop_Click);
            // 
            // grpSeparator
            // 
            this.grpSeparator.Controls.Add(this.trackRowSeparatorThickness);
            this.grpSeparator.Controls.Add(this.fnRowSeparatorThickness);
            this.grpSeparator.Controls.Add(this.labelControl11);
            this.grpSeparator.Controls.Add(this.fnRowSeparatorColor);
            this.grpSeparator.Controls.Add(this.labelControl6);
            this.grpSeparator.Controls.Add(this.colorRowSeparator);
            this.grpSeparator.Location = new System.Drawing.Point(3, 335);
            this.grpSeparator.Name = "grpSeparator";
            this.grpSeparator.Size = new System.Drawing.Size(331, 100);
            this.grpSeparator.TabIndex = 2;
            this.grpSeparator.Text = "Row Separator";
            // 
            // trackRowSeparatorThickness
            // 
            this.trackRowSeparatorThickness.EditValue = null;
            this.trackRowSeparatorThickness.Location = new System.Drawing.Point(124, 50);
            this.trackRowSeparatorThickness.Name = "trackRowSeparatorThickness";
            this.trackRowSeparatorThickness.Properties.ShowValueToolTip = true;
            this.trackRowSeparatorThickness.Size = new System.Drawing.Size(112, 45);
            this.trackRowSeparatorThickness.TabIndex = 30;
            this.trackRowSeparatorThickness.EditValueChanged += new System.EventHandler(this.trackRowSeparatorThickness_EditValueChanged);
            // 
            // fnRowSeparatorThickness
            // 
            this.fnRowSeparatorThickness.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.fnRowSeparatorThickness.ImageIndex = 0;
            this.fnRowSeparatorThickness.ImageList = this.ilFunction;
            this.fnRowSeparatorThickness.Location = new System.Drawing.Point(304, 54);
            this.fnRowSeparatorThickness.Name = "fnRowSeparatorThickness";
            this.fnRowSeparatorThickness.Size = new System.Drawing.Size(22, 20);
            this.fnRowSeparatorThickness.TabIndex = 29;
            this.fnRowSeparatorThickness.TabStop = false;
            this.fnRowSeparatorThickness.Click += new System.EventHandler(this.fnRowSeparatorThickness_Click);
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(22, 54);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(50, 13);
            this.labelControl11.TabIndex = 28;
            this.labelControl11.Text = "Thickness:";
            // 
            // fnRowSeparatorColor
            // 
            this.fnRowSeparatorColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.fnRowSeparatorColor.ImageIndex = 0;
            this.fnRowSeparatorColor.ImageList = this.ilFunction;
            this.fnRowSeparatorColor.Location = new System.Drawing.Point(304, 24);
            this.fnRowSeparatorColor.Name = "fnRowSeparatorColor";
            this.fnRowSeparatorColor.Size = new System.Drawing.Size(22, 20);
            this.fnRowSeparatorColor.TabIndex = 27;
            this.fnRowSeparatorColor.TabStop = false;
            this.fnRowSeparatorColor.Click += new System.EventHandler(this.fnRowSeparatorColor_Click);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(22, 27);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(29, 13);
            this.labelControl6.TabIndex = 26;
            this.labelControl6.Text = "Color:";
            // 
            // colorRowSeparator
            // 
            this.colorRowSeparator.EditValue = System.Drawing.Color.Empty;
            this.colorRowSeparator.Location = new System.Drawing.Point(124, 24);
            this.colorRowSeparator.Name = "colorRowSeparator";
            this.colorRowSeparator.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorRowSeparator.Properties.ShowSystemColors = false;
            this.colorRowSeparator.Size = new System.Drawing.Size(112, 20);
            this.colorRowSeparator.TabIndex = 25;
            this.colorRowSeparator.EditValueChanged += new System.EventHandler(this.colorRowSeparator_EditValueChanged);
            // 
            // grpRowBackground
            // 
            this.grpRowBackground.Controls.Add(this.fnDisabledColor);
            this.grpRowBackground.Controls.Add(this.labelControl10);
            this.grpRowBackground.Controls.Add(this.colorDisabledColor);
            this.grpRowBackground.Controls.Add(this.fnSelectedColor);
            this.grpRowBackground.Controls.Add(this.labelControl9);
            this.grpRowBackground.Controls.Add(this.colorSelectedColor);
            this.grpRowBackground.Controls.Add(this.fnBackgroundColor);
            this.grpRowBackground.Controls.Add(this.labelControl1);
            this.grpRowBackground.Controls.Add(this.colorBackgroundColor);
            this.grpRowBackground.Location = new System.Drawing.Point(3, 70);
            this.grpRowBackground.Name = "grpRowBackground";
            this.grpRowBackground.Size = new System.Drawing.Size(331, 107);
            this.grpRowBackground.TabIndex = 1;
            this.grpRowBackground.Text = "Row Background";
            // 
            // fnDisabledColor
            // 
            this.fnDisabledColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.fnDisabledColor.ImageIndex = 0;
            this.fnDisabledColor.ImageList = this.ilFunction;
            this.fnDisabledColor.Location = new System.Drawing.Point(304, 76);
            this.fnDisabledColor.Name = "fnDisabledColor";
            this.fnDisabledColor.Size = new System.Drawing.Size(22, 20);
            this.fnDisabledColor.TabIndex = 36;
            this.fnDisabledColor.TabStop = false;
            this.fnDisabledColor.Click += new System.EventHandler(this.fnDisabledColor_Click);
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(22, 79);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(44, 13);
            this.labelControl10.TabIndex = 35;
            this.labelControl10.Text = "Disabled:";
            // 
            // colorDisabledColor
            // 
            this.colorDisabledColor.EditValue = System.Drawing.Color.Empty;
            this.colorDisabledColor.Location = new System.Drawing.Point(124, 76);
            this.colorDisabledColor.Name = "colorDisabledColor";
            this.colorDisabledColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorDisabledColor.Properties.ShowSystemColors = false;
            this.colorDisabledColor.Size = new System.Drawing.Size(112, 20);
            this.colorDisabledColor.TabIndex = 34;
            this.colorDisabledColor.EditValueChanged += new System.EventHandler(this.colorDisabledColor_EditValueChanged);
            // 
            // fnSelectedColor
            // 
            this.fnSelectedColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.fnSelectedColor.ImageIndex = 0;
            this.fnSelectedColor.ImageList = this.ilFunction;
            this.fnSelectedColor.Location = new System.Drawing.Point(304, 50);
            this.fnSelectedColor.Name = "fnSelectedColor";
            this.fnSelectedColor.Size = new System.Drawing.Size(22, 20);
            this.fnSelectedColor.TabIndex = 33;
            this.fnSelectedColor.TabStop = false;
            this.fnSelectedColor.Click += new System.EventHandler(this.fnSelectedColor_Click);
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(22, 53);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(45, 13);
            this.labelControl9.TabIndex = 32;
            this.labelControl9.Text = "Selected:";
            // 
            // colorSelectedColor
            // 
            this.colorSelectedColor.EditValue = System.Drawing.Color.Empty;
            this.colorSelectedColor.Location = new System.Drawing.Point(124, 50);
            this.colorSelectedColor.Name = "colorSelectedColor";
            this.colorSelectedColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorSelectedColor.Properties.ShowSystemColors = false;
            this.colorSelectedColor.Size = new System.Drawing.Size(112, 20);
            this.colorSelectedColor.TabIndex = 31;
            this.colorSelectedColor.EditValueChanged += new System.EventHandler(this.colorSelectedColor_EditValueChanged);
            // 
            // fnBackgroundColor
            // 
            this.fnBackgroundColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.fnBackgroundColor.ImageIndex = 0;
            this.fnBackgroundColor.ImageList = this.ilFunction;
            this.fnBackgroundColor.Location = new System.Drawing.Point(304, 24);
            this.fnBackgroundColor.Name = "fnBackgroundColor";
            this.fnBackgroundColor.Size = new System.Drawing.Size(22, 20);
            this.fnBackgroundColor.TabIndex = 18;
            this.fnBackgroundColor.TabStop = false;
            this.fnBackgroundColor.Click += new System.EventHandler(this.fnBackgroundColor_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(22, 27);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 13);
            this.labelControl1.TabIndex = 17;
            this.labelControl1.Text = "Background:";
            // 
            // colorBackgroundColor
            // 
            this.colorBackgroundColor.EditValue = System.Drawing.Color.Empty;
            this.colorBackgroundColor.Location = new System.Drawing.Point(124, 24);
            this.colorBackgroundColor.Name = "colorBackgroundColor";
            this.colorBackgroundColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorBackgroundColor.Properties.ShowSystemColors = false;
            this.colorBackgroundColor.Size = new System.Drawing.Size(112, 20);
            this.colorBackgroundColor.TabIndex = 16;
            this.colorBackgroundColor.EditValueChanged += new System.EventHandler(this.colorBackgroundColor_EditValueChanged);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.fnRowHeight);
            this.groupControl1.Controls.Add(this.spinRowHeight);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Location = new System.Drawing.Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(331, 61);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Row Layout";
            // 
            // fnRowHeight
            // 
            this.fnRowHeight.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.fnRowHeight.ImageIndex = 0;
            this.fnRowHeight.ImageList = this.ilFunction;
            this.fnRowHeight.Location = new System.Drawing.Point(304, 28);
            this.fnRowHeight.Name = "fnRowHeight";
            this.fnRowHeight.Size = new System.Drawing.Size(22, 20);
            this.fnRowHeight.TabIndex = 35;
            this.fnRowHeight.TabStop = false;
            this.fnRowHeight.Click += new System.EventHandler(this.fnRowHeight_Click);
            // 
            // spinRowHeight
            // 
            this.spinRowHeight.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinRowHeight.Location = new System.Drawing.Point(124, 28);
            this.spinRowHeight.Name = "spinRowHeight";
            this.spinRowHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinRowHeight.Properties.IsFloatValue = false;
            this.spinRowHeight.Properties.Mask.EditMask = "N00";
            this.spinRowHeight.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.spinRowHeight.Size = new System.Drawing.Size(54, 20);
            this.spinRowHeight.TabIndex = 34;
            this.spinRowHeight.EditValueChanged += new System.EventHandler(this.spinRowHeight_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(22, 31);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(59, 13);
            this.labelControl2.TabIndex = 33;
            this.labelControl2.Text = "Row Height:";
            // 
            // ucInputListviewRow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraScrollableControl1);
            this.Name = "ucInputListviewRow";
            this.Size = new System.Drawing.Size(339, 462);
            this.Load += new System.EventHandler(this.ucInputListviewRow_Load);
            this.xtraScrollableControl1.ResumeLayout(false);
            this.xtraScrollableControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkOSDefaultStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpBackground)).EndInit();
            this.grpBackground.ResumeLayout(false);
            this.grpBackground.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorTopGradient.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBottomGradient.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rangeGradientRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rangeGradientRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSeparator)).EndInit();
            this.grpSeparator.ResumeLayout(false);
            this.grpSeparator.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackRowSeparatorThickness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackRowSeparatorThickness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorRowSeparator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpRowBackground)).EndInit();
            this.grpRowBackground.ResumeLayout(false);
            this.grpRowBackground.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorDisabledColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectedColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinRowHeight.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Holds the two function button images, index 0 FunctionButton_16 and index 1
        /// FunctionChecked_16. Every PropertyScriptToolTipButton on the page shares it.
        /// </summary>
        private System.Windows.Forms.ImageList ilFunction;
        /// <summary>
        /// Opens the RowHeight script and shows its state icon.
        /// </summary>
        private PropertyScriptToolTipButton fnRowHeight;
        /// <summary>
        /// Integer-only editor with a maximum of 999, cast to int when written to RowHeight.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinRowHeight;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        /// <summary>
        /// Disabled together with grpRowBackground and grpBackground whenever chkOSDefaultStyle is
        /// checked.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl grpSeparator;
        /// <summary>
        /// Contains the background, selected and disabled color editors and their function buttons.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl grpRowBackground;
        private PropertyScriptToolTipButton fnBackgroundColor;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Bound to BackgroundColor. System colors are hidden, and Web Transparent is removed on
        /// each load.
        /// </summary>
        private ZColorPickEdit colorBackgroundColor;
        private PropertyScriptToolTipButton fnGradientRangeTop;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        /// <summary>
        /// Vertical dual-thumb slider limited to 0 to 100 by Initialize. Minimum maps to
        /// GradientRangeBottom and Maximum to GradientRangeTop.
        /// </summary>
        private DevExpress.XtraEditors.RangeTrackBarControl rangeGradientRange;
        private PropertyScriptToolTipButton fnBottomGradient;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private ZColorPickEdit colorBottomGradient;
        private PropertyScriptToolTipButton fnTopGradient;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private ZColorPickEdit colorTopGradient;
        private PropertyScriptToolTipButton fnRowSeparatorColor;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private ZColorPickEdit colorRowSeparator;
        /// <summary>
        /// Its int EditValue maps to RowSeparatorThickness.
        /// </summary>
        private DevExpress.XtraEditors.TrackBarControl trackRowSeparatorThickness;
        private PropertyScriptToolTipButton fnRowSeparatorThickness;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        /// <summary>
        /// Opens the GradientRangeBottom script, and sits beside the "Bottom" label.
        /// </summary>
        private PropertyScriptToolTipButton fnGradientRangeBottom;
        private PropertyScriptToolTipButton fnSelectedColor;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private ZColorPickEdit colorSelectedColor;
        private PropertyScriptToolTipButton fnDisabledColor;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private ZColorPickEdit colorDisabledColor;
        /// <summary>
        /// Holds both gradient colors and the gradient range slider.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl grpBackground;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        /// <summary>
        /// Mirrors OSDefaultStyle on the list view and switches the three appearance groups off
        /// when checked.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkOSDefaultStyle;
        /// <summary>
        /// Opens the OSDefaultStyle script. Its icon is refreshed only when a row layout was found
        /// during load.
        /// </summary>
        private PropertyScriptToolTipButton fnOSDefaultStyle;
    }
}
