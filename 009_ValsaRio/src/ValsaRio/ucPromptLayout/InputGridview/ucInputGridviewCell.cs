/*
 * Provides a WinForms property panel for editing how the cells of an input gridview element look
 * in the layout that is currently selected in the parent prompt layout form. Each time the
 * selection changes or a status update arrives, SelectedLayoutChanged finds the element layout
 * that matches the selected prompt layout. It then finds the cell layout with the same name and
 * copies that cell layout's design values into the editors. Each editor's change handler reverses
 * the trip: it looks the cell layout up again, records an undo entry, writes the new design value,
 * sets the main form's change flag and asks the parent form to redraw and refresh. The shared
 * _bFormLoading flag stops those handlers from writing while the editors are being filled from the
 * model. The fn buttons next to the editors open a script editor for the same property.
 */
using System;
using System.Drawing;
using DevExpress.XtraEditors;
using EvneNex.Elements;
using EvneNex.PromptLayout;

namespace ValsaRio.ucPromptLayout.InputGridview
{
    /// <summary>
    /// Edits the cell-level properties of one ITInputGridview element. Most values live in
    /// per-layout cell layouts; only OSDefaultStyle sits on the gridview itself.
    /// </summary>
    public class ucInputGridviewCell : ucPromptPropertiesBase
    {
        /// <summary>
        /// Owns the components created with it, such as ilFunction, and Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        /// <summary>
        /// Holds two images, at index 0 and index 1. Every fn button draws from this list, and
        /// SelectedLayoutChanged picks the index for each button per property.
        /// </summary>
        private System.Windows.Forms.ImageList ilFunction;
        /// <summary>
        /// Each PropertyScriptToolTipButton is paired with the editor next to it. Its click handler
        /// opens the script editor for the matching property, and SelectedLayoutChanged binds it to
        /// that property through SetProperty.
        /// </summary>
        private PropertyScriptToolTipButton fnCellHeight;
        private DevExpress.XtraEditors.SpinEdit spinCellHeight;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        /// <summary>
        /// Despite its name, this group holds the cell border color and border thickness editors.
        /// It is one of the three groups that chkOSDefaultStyle disables.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl grpSeparator;
        private DevExpress.XtraEditors.GroupControl grpCellBackground;
        private PropertyScriptToolTipButton fnBackgroundColor;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private ZColorPickEdit colorBackgroundColor;
        private PropertyScriptToolTipButton fnGradientRangeTop;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        /// <summary>
        /// Vertical two-thumb slider. Its lower thumb maps to GradientRangeBottom and its upper
        /// thumb to GradientRangeTop, within 0..100 once Initialize has run.
        /// </summary>
        private DevExpress.XtraEditors.RangeTrackBarControl rangeGradientRange;
        private PropertyScriptToolTipButton fnBottomGradient;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private ZColorPickEdit colorBottomGradient;
        private PropertyScriptToolTipButton fnTopGradient;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private ZColorPickEdit colorTopGradient;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private PropertyScriptToolTipButton fnGradientRangeBottom;
        private PropertyScriptToolTipButton fnSelectedColor;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private ZColorPickEdit colorSelectedColor;
        private PropertyScriptToolTipButton fnDisabledColor;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private ZColorPickEdit colorDisabledColor;
        private DevExpress.XtraEditors.GroupControl grpBackground;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        /// <summary>
        /// Bound to the gridview's OSDefaultStyle. Checking it disables the background, gradient
        /// and border groups.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkOSDefaultStyle;
        private PropertyScriptToolTipButton fnOSDefaultStyle;
        private PropertyScriptToolTipButton fnCellWidth;
        private DevExpress.XtraEditors.SpinEdit spinCellWidth;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.TrackBarControl trackCellBorderThickness;
        private PropertyScriptToolTipButton fnCellBorderThickness;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private PropertyScriptToolTipButton fnCellBorderColor;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private ZColorPickEdit colorCellBorderColor;
        private DevExpress.XtraEditors.TrackBarControl trackCellSpacingVertical;
        private PropertyScriptToolTipButton fnCellVerticalSpacing;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TrackBarControl trackCellSpacingHorizontal;
        private PropertyScriptToolTipButton fnCellHorizontalSpacing;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        /// <summary>
        /// Shows the background image path of the cell layout. Its button opens a file browser, and
        /// typed or browsed text is written back through tbImageFile_EditValueChanged.
        /// </summary>
        private DevExpress.XtraEditors.ButtonEdit tbImageFile;
        private PropertyScriptToolTipButton fnImageFile;
        private DevExpress.XtraEditors.LabelControl labelControl15;

        /// <summary>
        /// Only builds the controls. Until Initialize supplies the element and parent form,
        /// GetElementLayout returns null, so the value handlers do nothing.
        /// </summary>
        public ucInputGridviewCell()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before the panel is used. It stores the element and parent form that
        /// every lookup depends on, shares one tooltip controller among the fn buttons, and then
        /// fills the editors.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
        {
            // The as-cast leaves _Element null when the element is not an ITInputGridview. Every
            // later lookup then returns null and the editors keep their designer values.
            _Element = Element as ITInputGridview;
            _ParentForm = ParentForm;
            fnCellHeight.ToolTipController = TTC;
            fnCellWidth.ToolTipController = TTC;
            fnBackgroundColor.ToolTipController = TTC;
            fnSelectedColor.ToolTipController = TTC;
            fnDisabledColor.ToolTipController = TTC;
            fnTopGradient.ToolTipController = TTC;
            fnBottomGradient.ToolTipController = TTC;
            fnGradientRangeTop.ToolTipController = TTC;
            fnGradientRangeBottom.ToolTipController = TTC;
            fnOSDefaultStyle.ToolTipController = TTC;
            fnCellBorderColor.ToolTipController = TTC;
            fnCellBorderThickness.ToolTipController = TTC;
            fnCellHorizontalSpacing.ToolTipController = TTC;
            fnCellVerticalSpacing.ToolTipController = TTC;
            // The bounds are set before SelectedLayoutChanged assigns the stored range. A loaded
            // TrackBarRange therefore falls inside 0..100 instead of the designer's initial 0..0
            // value.
            rangeGradientRange.Properties.Maximum = 100;
            rangeGradientRange.Properties.Minimum = 0;
            // Fills the editors right away, so the panel reflects the model even before its Load
            // event fires.
            SelectedLayoutChanged();
        }

        /// <summary>
        /// Runs when the control is first loaded. It refills the editors with _bFormLoading raised,
        /// so the EditValueChanged events caused by the assignments write nothing back.
        /// </summary>
        private void ucInputGridviewCell_Load(object sender, EventArgs e)
        {
            _bFormLoading = true;
            SelectedLayoutChanged();
            _bFormLoading = false;
        }

        /// <summary>
        /// Returns the element layout whose name equals the name of the prompt layout currently
        /// selected in the parent form. It returns null when the parent form, the element or the
        /// selection is missing, or when the lookup result is not an ITElementLayout.
        /// </summary>
        private ITElementLayout GetElementLayout()
        {
            ITElementLayout elementLayout = null;
            if (_ParentForm != null && _Element != null)
            {
                ITPromptLayout promptLayout = _ParentForm.GetCurrentlySelectedLayout();
                if (promptLayout != null)
                {
                    // Layouts are matched by their design-time name. For example, with a selected
                    // prompt layout named A, the element layout named A is chosen.
                    elementLayout = _Element.listElementLayouts.GetLayoutByName(promptLayout.LayoutName.DesignValue) as ITElementLayout;
                }
            }
            return elementLayout;
        }

        /// <summary>
        /// Finds the gridview's cell layout with the given name. It returns null when _Element is
        /// not a gridview or the result is not an ITInputGridviewCellLayout.
        /// </summary>
        private ITInputGridviewCellLayout GetCellLayout(string strLayoutName)
        {
            ITInputGridviewCellLayout cellLayout = null;
            ITInputGridview gridview = _Element as ITInputGridview;
            if (gridview != null)
            {
                // Callers always pass the element layout's name, so each element layout is
                // expected to have a cell layout of the same name. With layout A selected, the
                // cell layout named A is edited.
                cellLayout = gridview.listCellLayouts.GetLayoutByName(strLayoutName) as ITInputGridviewCellLayout;
            }
            return cellLayout;
        }

        /// <summary>
        /// Reloads this panel's editors from the model first, then lets the base class run its own
        /// status update.
        /// </summary>
        public override void UpdateStatus()
        {
            SelectedLayoutChanged();
            base.UpdateStatus();
        }

        /// <summary>
        /// Pulls the current cell layout into the editors and script buttons. Nothing happens
        /// without an element layout. When the element layout exists but no matching cell layout
        /// does, the editors are left unfilled but are still enabled below.
        /// </summary>
        public override void SelectedLayoutChanged()
        {
            ITElementLayout elementLayout = GetElementLayout();
            if (elementLayout != null)
            {
                ITInputGridviewCellLayout cellLayout = GetCellLayout(elementLayout.LayoutName.DesignValue);
                bool bReadOnly;
                if (cellLayout != null)
                {
                    // The assignments below raise the editors' change events. With the flag
                    // raised, the handlers skip recording undo and writing the same values back
                    // into the model.
                    _bFormLoading = true;
                    spinCellHeight.Value = cellLayout.CellHeight.DesignValue;
                    spinCellWidth.Value = cellLayout.CellWidth.DesignValue;
                    tbImageFile.Text = cellLayout.BackgroundImage.DesignValue;
                    colorBackgroundColor.EditValue = cellLayout.BackgroundColor.DesignValue;
                    colorSelectedColor.EditValue = cellLayout.SelectedColor.DesignValue;
                    colorDisabledColor.EditValue = cellLayout.DisabledColor.DesignValue;
                    colorTopGradient.EditValue = cellLayout.TopGradientColor.DesignValue;
                    colorBottomGradient.EditValue = cellLayout.BottomGradientColor.DesignValue;
                    // TrackBarRange takes the minimum first and the maximum second. Stored values
                    // bottom 20 and top 80 place the thumbs at 20 and 80.
                    rangeGradientRange.Value = new DevExpress.XtraEditors.Repository.TrackBarRange(cellLayout.GradientRangeBottom.DesignValue, cellLayout.GradientRangeTop.DesignValue);
                    colorCellBorderColor.EditValue = cellLayout.CellBorderColor.DesignValue;
                    trackCellBorderThickness.EditValue = cellLayout.CellBorderThickness.DesignValue;
                    trackCellSpacingHorizontal.EditValue = cellLayout.CellSpacingHorizontal.DesignValue;
                    trackCellSpacingVertical.EditValue = cellLayout.CellSpacingVertical.DesignValue;
                    // GetFunctionButtonImageIndex chooses, for each property, which of the two
                    // ilFunction images the button shows.
                    fnCellHeight.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(cellLayout.CellHeight);
                    fnCellWidth.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(cellLayout.CellWidth);
                    fnBackgroundColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(cellLayout.BackgroundColor);
                    fnSelectedColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(cellLayout.SelectedColor);
                    fnDisabledColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(cellLayout.DisabledColor);
                    fnTopGradient.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(cellLayout.TopGradientColor);
                    fnBottomGradient.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(cellLayout.BottomGradientColor);
                    fnGradientRangeTop.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(cellLayout.GradientRangeTop);
                    fnGradientRangeBottom.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(cellLayout.GradientRangeBottom);
                    fnCellBorderColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(cellLayout.CellBorderColor);
                    fnCellBorderThickness.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(cellLayout.CellBorderThickness);
                    fnCellHorizontalSpacing.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(cellLayout.CellSpacingHorizontal);
                    fnCellVerticalSpacing.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(cellLayout.CellSpacingVertical);
                    // Hands each button its property object, which the button uses for its
                    // tooltip.
                    fnCellHeight.SetProperty(cellLayout.CellHeight);
                    fnCellWidth.SetProperty(cellLayout.CellWidth);
                    fnBackgroundColor.SetProperty(cellLayout.BackgroundColor);
                    fnSelectedColor.SetProperty(cellLayout.SelectedColor);
                    fnDisabledColor.SetProperty(cellLayout.DisabledColor);
                    fnTopGradient.SetProperty(cellLayout.TopGradientColor);
                    fnBottomGradient.SetProperty(cellLayout.BottomGradientColor);
                    fnGradientRangeTop.SetProperty(cellLayout.GradientRangeTop);
                    fnGradientRangeBottom.SetProperty(cellLayout.GradientRangeBottom);
                    fnCellBorderColor.SetProperty(cellLayout.CellBorderColor);
                    fnCellBorderThickness.SetProperty(cellLayout.CellBorderThickness);
                    fnCellHorizontalSpacing.SetProperty(cellLayout.CellSpacingHorizontal);
                    fnCellVerticalSpacing.SetProperty(cellLayout.CellSpacingVertical);
                    // OSDefaultStyle belongs to the gridview, not to a cell layout, so every
                    // layout shows the same checkbox state.
                    ITInputGridview gridview = _Element as ITInputGridview;
                    if (gridview != null)
                    {
                        // Setting Checked raises chkOSDefaultStyle_CheckedChanged. That handler
                        // enables or disables the three style groups before it checks
                        // _bFormLoading, so the groups follow the loaded value without writing to
                        // the model.
                        chkOSDefaultStyle.Checked = gridview.OSDefaultStyle.DesignValue;
                        fnOSDefaultStyle.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(gridview.OSDefaultStyle);
                        fnOSDefaultStyle.SetProperty(gridview.OSDefaultStyle);
                    }
                    // Asks each of the six color pickers to drop the Transparent entry from its
                    // Web list. This runs again on every refresh.
                    colorTopGradient.RemoveColorByName("Web", "Transparent");
                    colorBottomGradient.RemoveColorByName("Web", "Transparent");
                    colorCellBorderColor.RemoveColorByName("Web", "Transparent");
                    colorDisabledColor.RemoveColorByName("Web", "Transparent");
                    colorSelectedColor.RemoveColorByName("Web", "Transparent");
                    colorBackgroundColor.RemoveColorByName("Web", "Transparent");
                    // The flag is lowered here, so the custom color assignments that follow run
                    // with the change handlers live.
                    _bFormLoading = false;
                    // Each picker gets its own result from LoadCustomColors rather than a shared
                    // one.
                    colorBackgroundColor.Properties.CustomColors = NorsaTec.GlobalHelpers.LoadCustomColors();
                    colorSelectedColor.Properties.CustomColors = NorsaTec.GlobalHelpers.LoadCustomColors();
                    colorDisabledColor.Properties.CustomColors = NorsaTec.GlobalHelpers.LoadCustomColors();
                    colorTopGradient.Properties.CustomColors = NorsaTec.GlobalHelpers.LoadCustomColors();
                    colorBottomGradient.Properties.CustomColors = NorsaTec.GlobalHelpers.LoadCustomColors();
                    colorCellBorderColor.Properties.CustomColors = NorsaTec.GlobalHelpers.LoadCustomColors();
                }
                // bReadOnly is fixed to false here. As a result, the twelve editors listed below
                // are enabled whenever an element layout exists, whether or not a cell layout
                // matched.
                bReadOnly = false;
                spinCellHeight.Enabled = !bReadOnly;
                spinCellWidth.Enabled = !bReadOnly;
                colorBackgroundColor.Enabled = !bReadOnly;
                colorSelectedColor.Enabled = !bReadOnly;
                colorDisabledColor.Enabled = !bReadOnly;
                colorTopGradient.Enabled = !bReadOnly;
                colorBottomGradient.Enabled = !bReadOnly;
                rangeGradientRange.Enabled = !bReadOnly;
                colorCellBorderColor.Enabled = !bReadOnly;
                trackCellBorderThickness.Enabled = !bReadOnly;
                trackCellSpacingHorizontal.Enabled = !bReadOnly;
                trackCellSpacingVertical.Enabled = !bReadOnly;
            }
        }

        /// <summary>
        /// Writes the spin value into CellHeight of the current cell layout. The lookup is repeated
        /// on every change, so the edit always goes to whichever layout is selected at that moment.
        /// </summary>
        private void spinCellHeight_EditValueChanged(object sender, EventArgs e)
        {
            // Skips the write while SelectedLayoutChanged or the Load handler is filling the
            // editors.
            if (!_bFormLoading)
            {
                ITElementLayout elementLayout = GetElementLayout();
                if (elementLayout != null)
                {
                    ITInputGridviewCellLayout cellLayout = GetCellLayout(elementLayout.LayoutName.DesignValue);
                    if (cellLayout != null)
                    {
                        if (GlobalCore.MainForm != null)
                        {
                            // The undo entry must be recorded before the assignment, because it
                            // reads the current DesignValue as the old value. For example,
                            // changing 20 to 24 records old 20 and new 24; recording afterwards
                            // would store 24 as both values.
                            GlobalCore.MainForm.RecordUndoProperty(cellLayout.CellHeight, cellLayout.CellHeight.DesignValue, (int)spinCellHeight.Value);
                        }
                        // The decimal is cast to int. The designer sets IsFloatValue false and
                        // MaxValue 999, so a typed 24 stores 24.
                        cellLayout.CellHeight.DesignValue = (int)spinCellHeight.Value;
                        if (GlobalCore.MainForm != null)
                        {
                            GlobalCore.MainForm.SetChangeFlag();
                        }
                        // RefreshDisplay runs before UpdateStatus, so the parent form has redrawn
                        // the new value before the status refresh.
                        _ParentForm.RefreshDisplay();
                        _ParentForm.UpdateStatus();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the script editor for CellHeight. There is no _bFormLoading guard because this
        /// handler changes no value. It does nothing without a cell layout or a main form.
        /// </summary>
        private void fnCellHeight_Click(object sender, EventArgs e)
        {
            ITElementLayout elementLayout = GetElementLayout();
            if (elementLayout != null)
            {
                ITInputGridviewCellLayout cellLayout = GetCellLayout(elementLayout.LayoutName.DesignValue);
                if (cellLayout != null && GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(cellLayout.CellHeight, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }

        /// <summary>
        /// Same write path as the height handler, applied to BackgroundColor. EditValue is unboxed
        /// as a Color.
        /// </summary>
        private void colorBackgroundColor_EditValueChanged(object sender, EventArgs e)
        {
            if (!_bFormLoading)
            {
                ITElementLayout elementLayout = GetElementLayout();
                if (elementLayout != null)
                {
                    ITInputGridviewCellLayout cellLayout = GetCellLayout(elementLayout.LayoutName.DesignValue);
                    if (cellLayout != null)
                    {
                        if (GlobalCore.MainForm != null)
                        {
                            GlobalCore.MainForm.RecordUndoProperty(cellLayout.BackgroundColor, cellLayout.BackgroundColor.DesignValue, (Color)colorBackgroundColor.EditValue);
                        }
                        cellLayout.BackgroundColor.DesignValue = (Color)colorBackgroundColor.EditValue;
                        if (GlobalCore.MainForm != null)
                        {
                            GlobalCore.MainForm.SetChangeFlag();
                        }
                        _ParentForm.RefreshDisplay();
                        _ParentForm.UpdateStatus();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the script editor for the BackgroundColor property.
        /// </summary>
        private void fnBackgroundColor_Click(object sender, EventArgs e)
        {
            ITElementLayout elementLayout = GetElementLayout();
            if (elementLayout != null)
            {
                ITInputGridviewCellLayout cellLayout = GetCellLayout(elementLayout.LayoutName.DesignValue);
                if (cellLayout != null && GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(cellLayout.BackgroundColor, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }

        /// <summary>
        /// Writes the picker value into SelectedColor, following the same undo, assign, flag and
        /// refresh order.
        /// </summary>
        private void colorSelectedColor_EditValueChanged(object sender, EventArgs e)
        {
            if (!_bFormLoading)
            {
                ITElementLayout elementLayout = GetElementLayout();
                if (elementLayout != null)
                {
                    ITInputGridviewCellLayout cellLayout = GetCellLayout(elementLayout.LayoutName.DesignValue);
                    if (cellLayout != null)
                    {
                        if (GlobalCore.MainForm != null)
                        {
                            GlobalCore.MainForm.RecordUndoProperty(cellLayout.SelectedColor, cellLayout.SelectedColor.DesignValue, (Color)colorSelectedColor.EditValue);
                        }
                        cellLayout.SelectedColor.DesignValue = (Color)colorSelectedColor.EditValue;
                        if (GlobalCore.MainForm != null)
                        {
                            GlobalCore.MainForm.SetChangeFlag();
                        }
                        _ParentForm.RefreshDisplay();
                        _ParentForm.UpdateStatus();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the script editor for SelectedColor.
        /// </summary>
        private void fnSelectedColor_Click(object sender, EventArgs e)
        {
            ITElementLayout elementLayout = GetElementLayout();
            if (elementLayout != null)
            {
                ITInputGridviewCellLayout cellLayout = GetCellLayout(elementLayout.LayoutName.DesignValue);
                if (cellLayout != null && GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(cellLayout.SelectedColor, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }

        /// <summary>
        /// Writes the picker value into DisabledColor, following the same undo, assign, flag and
        /// refresh order.
        /// </summary>
        private void colorDisabledColor_EditValueChanged(object sender, EventArgs e)
        {
            if (!_bFormLoading)
            {
                ITElementLayout elementLayout = GetElementLayout();
                if (elementLayout != null)
                {
                    ITInputGridviewCellLayout cellLayout = GetCellLayout(elementLayout.LayoutName.DesignValue);
                    if (cellLayout != null)
                    {
                        if (GlobalCore.MainForm != null)
                        {
                            GlobalCore.MainForm.RecordUndoProperty(cellLayout.DisabledColor, cellLayout.DisabledColor.DesignValue, (Color)colorDisabledColor.EditValue);
                        }
                        cellLayout.DisabledColor.DesignValue = (Color)colorDisabledColor.EditValue;
                        if (GlobalCore.MainForm != null)
                        {
                            GlobalCore.MainForm.SetChangeFlag();
                        }
                        _ParentForm.RefreshDisplay();
                        _ParentForm.UpdateStatus();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the script editor for DisabledColor.
        /// </summary>
        private void fnDisabledColor_Click(object sender, EventArgs e)
        {
            ITElementLayout elementLayout = GetElementLayout();
            if (elementLayout != null)
            {
                ITInputGridviewCellLayout cellLayout = GetCellLayout(elementLayout.LayoutName.DesignValue);
                if (cellLayout != null && GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(cellLayout.DisabledColor, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }

        /// <summary>
        /// Writes the picker value into TopGradientColor of the current cell layout.
        /// </summary>
        private void colorTopGradient_EditValueChanged(object sender, EventArgs e)
        {
            if (!_bFormLoading)
            {
                ITElementLayout elementLayout = GetElementLayout();
                if (elementLayout != null)
                {
                    ITInputGridviewCellLayout cellLayout = GetCellLayout(elementLayout.LayoutName.DesignValue);
                    if (cellLayout != null)
                    {
                        if (GlobalCore.MainForm != null)
                        {
                            GlobalCore.MainForm.RecordUndoProperty(cellLayout.TopGradientColor, cellLayout.TopGradientColor.DesignValue, (Color)colorTopGradient.EditValue);
                        }
                        cellLayout.TopGradientColor.DesignValue = (Color)colorTopGradient.EditValue;
                        if (GlobalCore.MainForm != null)
                        {
                            GlobalCore.MainForm.SetChangeFlag();
                        }
                        _ParentForm.RefreshDisplay();
                        _ParentForm.UpdateStatus();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the script editor for TopGradientColor.
        /// </summary>
        private void fnTopGradient_Click(object sender, EventArgs e)
        {
            ITElementLayout elementLayout = GetElementLayout();
            if (elementLayout != null)
            {
                ITInputGridviewCellLayout cellLayout = GetCellLayout(elementLayout.LayoutName.DesignValue);
                if (cellLayout != null && GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(cellLayout.TopGradientColor, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }

        /// <summary>
        /// Writes the picker value into BottomGradientColor of the current cell layout.
        /// </summary>
        private void colorBottomGradient_EditValueChanged(object sender, EventArgs e)
        {
            if (!_bFormLoading)
            {
                ITElementLayout elementLayout = GetElementLayout();
                if (elementLayout != null)
                {
                    ITInputGridviewCellLayout cellLayout = GetCellLayout(elementLayout.LayoutName.DesignValue);
                    if (cellLayout != null)
                    {
                        if (GlobalCore.MainForm != null)
                        {
                            GlobalCore.MainForm.RecordUndoProperty(cellLayout.BottomGradientColor, cellLayout.BottomGradientColor.DesignValue, (Color)colorBottomGradient.EditValue);
                        }
                        cellLayout.BottomGradientColor.DesignValue = (Color)colorBottomGradient.EditValue;
                        if (GlobalCore.MainForm != null)
                        {
                            GlobalCore.MainForm.SetChangeFlag();
                        }
                        _ParentForm.RefreshDisplay();
                        _ParentForm.UpdateStatus();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the script editor for BottomGradientColor.
        /// </summary>
        private void fnBottomGradient_Click(object sender, EventArgs e)
        {
            ITElementLayout elementLayout = GetElementLayout();
            if (elementLayout != null)
            {
                ITInputGridviewCellLayout cellLayout = GetCellLayout(elementLayout.LayoutName.DesignValue);
                if (cellLayout != null && GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(cellLayout.BottomGradientColor, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }

        /// <summary>
        /// One slider change updates two properties. The upper thumb goes to GradientRangeTop and
        /// the lower thumb to GradientRangeBottom. Moving the thumbs to 20 and 80 stores bottom 20
        /// and top 80.
        /// </summary>
        private void rangeGradientRange_EditValueChanged(object sender, EventArgs e)
        {
            if (!_bFormLoading)
            {
                ITElementLayout elementLayout = GetElementLayout();
                if (elementLayout != null)
                {
                    ITInputGridviewCellLayout cellLayout = GetCellLayout(elementLayout.LayoutName.DesignValue);
                    if (cellLayout != null)
                    {
                        if (GlobalCore.MainForm != null)
                        {
                            // Two separate undo entries are recorded for one slider change, top
                            // first and then bottom. Both are recorded before either value is
                            // assigned, so each captures its own old value.
                            GlobalCore.MainForm.RecordUndoProperty(cellLayout.GradientRangeTop, cellLayout.GradientRangeTop.DesignValue, rangeGradientRange.Value.Maximum);
                        }
                        if (GlobalCore.MainForm != null)
                        {
                            GlobalCore.MainForm.RecordUndoProperty(cellLayout.GradientRangeBottom, cellLayout.GradientRangeBottom.DesignValue, rangeGradientRange.Value.Minimum);
                        }
                        // Maximum is the upper thumb, which is why it feeds GradientRangeTop.
                        cellLayout.GradientRangeTop.DesignValue = rangeGradientRange.Value.Maximum;
                        cellLayout.GradientRangeBottom.DesignValue = rangeGradientRange.Value.Minimum;
                        if (GlobalCore.MainForm != null)
                        {
                            GlobalCore.MainForm.SetChangeFlag();
                        }
                        _ParentForm.RefreshDisplay();
                        _ParentForm.UpdateStatus();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the script editor for GradientRangeTop only. The bottom value has its own button.
        /// </summary>
        private void fnGradientRangeTop_Click(object sender, EventArgs e)
        {
            ITElementLayout elementLayout = GetElementLayout();
            if (elementLayout != null)
            {
                ITInputGridviewCellLayout cellLayout = GetCellLayout(elementLayout.LayoutName.DesignValue);
                if (cellLayout != null && GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(cellLayout.GradientRangeTop, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }

        /// <summary>
        /// Opens the script editor for GradientRangeBottom.
        /// </summary>
        private void fnGradientRangeBottom_Click(object sender, EventArgs e)
        {
            ITElementLayout elementLayout = GetElementLayout();
            if (elementLayout != null)
            {
                ITInputGridviewCellLayout cellLayout = GetCellLayout(elementLayout.LayoutName.DesignValue);
                if (cellLayout != null && GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(cellLayout.GradientRangeBottom, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }

        /// <summary>
        /// Writes the picker value into CellBorderColor of the current cell layout.
        /// </summary>
        private void colorCellBorderColor_EditValueChanged(object sender, EventArgs e)
        {
            if (!_bFormLoading)
            {
                ITElementLayout elementLayout = GetElementLayout();
                if (elementLayout != null)
                {
                    ITInputGridviewCellLayout cellLayout = GetCellLayout(elementLayout.LayoutName.DesignValue);
                    if (cellLayout != null)
                    {
                        if (GlobalCore.MainForm != null)
                        {
                            GlobalCore.MainForm.RecordUndoProperty(cellLayout.CellBorderColor, cellLayout.CellBorderColor.DesignValue, (Color)colorCellBorderColor.EditValue);
                        }
                        cellLayout.CellBorderColor.DesignValue = (Color)colorCellBorderColor.EditValue;
                        if (GlobalCore.MainForm != null)
                        {
                            GlobalCore.MainForm.SetChangeFlag();
                        }
                        _ParentForm.RefreshDisplay();
                        _ParentForm.UpdateStatus();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the script editor for CellBorderColor.
        /// </summary>
        private void fnCellBorderColor_Click(object sender, EventArgs e)
        {
            ITElementLayout elementLayout = GetElementLayout();
            if (elementLayout != null)
            {
                ITInputGridviewCellLayout cellLayout = GetCellLayout(elementLayout.LayoutName.DesignValue);
                if (cellLayout != null && GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(cellLayout.CellBorderColor, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }

        /// <summary>
        /// Writes the track bar position into CellBorderThickness. EditValue is unboxed as an int.
        /// </summary>
        private void trackCellBorderThickness_EditValueChanged(object sender, EventArgs e)
        {
            if (!_bFormLoading)
            {
                ITElementLayout elementLayout = GetElementLayout();
                if (elementLayout != null)
                {
                    ITInputGridviewCellLayout cellLayout = GetCellLayout(elementLayout.LayoutName.DesignValue);
                    if (cellLayout != null)
                    {
                        if (GlobalCore.MainForm != null)
                        {
                            GlobalCore.MainForm.RecordUndoProperty(cellLayout.CellBorderThickness, cellLayout.CellBorderThickness.DesignValue, (int)trackCellBorderThickness.EditValue);
                        }
                        cellLayout.CellBorderThickness.DesignValue = (int)trackCellBorderThickness.EditValue;
                        if (GlobalCore.MainForm != null)
                        {
                            GlobalCore.MainForm.SetChangeFlag();
                        }
                        _ParentForm.RefreshDisplay();
                        _ParentForm.UpdateStatus();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the script editor for CellBorderThickness.
        /// </summary>
        private void fnCellBorderThickness_Click(object sender, EventArgs e)
        {
            ITElementLayout elementLayout = GetElementLayout();
            if (elementLayout != null)
            {
                ITInputGridviewCellLayout cellLayout = GetCellLayout(elementLayout.LayoutName.DesignValue);
                if (cellLayout != null && GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(cellLayout.CellBorderThickness, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }

        /// <summary>
        /// Toggles the gridview-wide OSDefaultStyle. It needs no layout lookup because the property
        /// is on the gridview itself.
        /// </summary>
        private void chkOSDefaultStyle_CheckedChanged(object sender, EventArgs e)
        {
            // Runs even while loading, so the enabled state of the background, gradient and border
            // groups always follows the checkbox. The Cell Layout and Cell Spacing groups are not
            // affected.
            grpBackground.Enabled = !chkOSDefaultStyle.Checked;
            grpCellBackground.Enabled = !chkOSDefaultStyle.Checked;
            grpSeparator.Enabled = !chkOSDefaultStyle.Checked;
            if (_bFormLoading)
            {
                return;
            }
            ITInputGridview gridview = _Element as ITInputGridview;
            if (gridview != null)
            {
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.RecordUndoProperty(gridview.OSDefaultStyle, gridview.OSDefaultStyle.DesignValue, chkOSDefaultStyle.Checked);
                }
                gridview.OSDefaultStyle.DesignValue = chkOSDefaultStyle.Checked;
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.SetChangeFlag();
                }
                // Only UpdateStatus is called here. Unlike the cell layout handlers, this handler
                // does not ask the parent form for RefreshDisplay.
                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for OSDefaultStyle on the gridview.
        /// </summary>
        private void fnOSDefaultStyle_Click(object sender, EventArgs e)
        {
            ITInputGridview gridview = _Element as ITInputGridview;
            if (gridview != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(gridview.OSDefaultStyle, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Writes the spin value into CellWidth, cast to int and capped at 999 by the designer's
        /// MaxValue.
        /// </summary>
        private void spinCellWidth_EditValueChanged(object sender, EventArgs e)
        {
            if (!_bFormLoading)
            {
                ITElementLayout elementLayout = GetElementLayout();
                if (elementLayout != null)
                {
                    ITInputGridviewCellLayout cellLayout = GetCellLayout(elementLayout.LayoutName.DesignValue);
                    if (cellLayout != null)
                    {
                        if (GlobalCore.MainForm != null)
                        {
                            GlobalCore.MainForm.RecordUndoProperty(cellLayout.CellWidth, cellLayout.CellWidth.DesignValue, (int)spinCellWidth.Value);
                        }
                        cellLayout.CellWidth.DesignValue = (int)spinCellWidth.Value;
                        if (GlobalCore.MainForm != null)
                        {
                            GlobalCore.MainForm.SetChangeFlag();
                        }
                        _ParentForm.RefreshDisplay();
                        _ParentForm.UpdateStatus();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the script editor for CellWidth.
        /// </summary>
        private void fnCellWidth_Click(object sender, EventArgs e)
        {
            ITElementLayout elementLayout = GetElementLayout();
            if (elementLayout != null)
            {
                ITInputGridviewCellLayout cellLayout = GetCellLayout(elementLayout.LayoutName.DesignValue);
                if (cellLayout != null && GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(cellLayout.CellWidth, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }

        /// <summary>
        /// Writes the track bar position into CellSpacingHorizontal. The designer limits the bar to
        /// a maximum of 32.
        /// </summary>
        private void trackCellSpacingHorizontal_EditValueChanged(object sender, EventArgs e)
        {
            if (!_bFormLoading)
            {
                ITElementLayout elementLayout = GetElementLayout();
                if (elementLayout != null)
                {
                    ITInputGridviewCellLayout cellLayout = GetCellLayout(elementLayout.LayoutName.DesignValue);
                    if (cellLayout != null)
                    {
                        if (GlobalCore.MainForm != null)
                        {
                            GlobalCore.MainForm.RecordUndoProperty(cellLayout.CellSpacingHorizontal, cellLayout.CellSpacingHorizontal.DesignValue, (int)trackCellSpacingHorizontal.EditValue);
                        }
                        cellLayout.CellSpacingHorizontal.DesignValue = (int)trackCellSpacingHorizontal.EditValue;
                        if (GlobalCore.MainForm != null)
                        {
                            GlobalCore.MainForm.SetChangeFlag();
                        }
                        _ParentForm.RefreshDisplay();
                        _ParentForm.UpdateStatus();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the script editor for CellSpacingHorizontal.
        /// </summary>
        private void fnCellHorizontalSpacing_Click(object sender, EventArgs e)
        {
            ITElementLayout elementLayout = GetElementLayout();
            if (elementLayout != null)
            {
                ITInputGridviewCellLayout cellLayout = GetCellLayout(elementLayout.LayoutName.DesignValue);
                if (cellLayout != null && GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(cellLayout.CellSpacingHorizontal, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }

        /// <summary>
        /// Writes the track bar position into CellSpacingVertical. The designer also limits this
        /// bar to a maximum of 32.
        /// </summary>
        private void trackCellSpacingVertical_EditValueChanged(object sender, EventArgs e)
        {
            if (!_bFormLoading)
            {
                ITElementLayout elementLayout = GetElementLayout();
                if (elementLayout != null)
                {
                    ITInputGridviewCellLayout cellLayout = GetCellLayout(elementLayout.LayoutName.DesignValue);
                    if (cellLayout != null)
                    {
                        if (GlobalCore.MainForm != null)
                        {
                            GlobalCore.MainForm.RecordUndoProperty(cellLayout.CellSpacingVertical, cellLayout.CellSpacingVertical.DesignValue, (int)trackCellSpacingVertical.EditValue);
                        }
                        cellLayout.CellSpacingVertical.DesignValue = (int)trackCellSpacingVertical.EditValue;
                        if (GlobalCore.MainForm != null)
                        {
                            GlobalCore.MainForm.SetChangeFlag();
                        }
                        _ParentForm.RefreshDisplay();
                        _ParentForm.UpdateStatus();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the script editor for CellSpacingVertical.
        /// </summary>
        private void fnCellVerticalSpacing_Click(object sender, EventArgs e)
        {
            ITElementLayout elementLayout = GetElementLayout();
            if (elementLayout != null)
            {
                ITInputGridviewCellLayout cellLayout = GetCellLayout(elementLayout.LayoutName.DesignValue);
                if (cellLayout != null && GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(cellLayout.CellSpacingVertical, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }

        /// <summary>
        /// Handles the browse button of tbImageFile. The model is not written here: assigning
        /// EditValue raises tbImageFile_EditValueChanged when the path differs, and that handler
        /// records the undo entry and stores the path.
        /// </summary>
        private void tbImageFile_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // An empty result from ImageFileBrowse leaves the text box and the change flag
            // untouched.
            string strFile = ImageFileBrowse(false);
            if (strFile.Length > 0)
            {
                tbImageFile.EditValue = strFile;
                if (GlobalCore.MainForm != null)
                {
                    // The change flag is set here as well as in the EditValueChanged handler, so
                    // it is set even when the browsed path equals the current text.
                    GlobalCore.MainForm.SetChangeFlag();
                }
            }
        }

        /// <summary>
        /// Stores the text box value as BackgroundImage. It fires both for typed edits and for
        /// paths placed by the browse button.
        /// </summary>
        private void tbImageFile_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
            {
                return;
            }
            ITElementLayout elementLayout = GetElementLayout();
            if (elementLayout != null)
            {
                ITInputGridviewCellLayout cellLayout = GetCellLayout(elementLayout.LayoutName.DesignValue);
                if (cellLayout != null)
                {
                    if (GlobalCore.MainForm != null)
                    {
                        // ToString is used on EditValue, so the stored path is whatever text the
                        // box holds, including an empty string.
                        GlobalCore.MainForm.RecordUndoProperty(cellLayout.BackgroundImage, cellLayout.BackgroundImage.DesignValue, tbImageFile.EditValue.ToString());
                    }
                    cellLayout.BackgroundImage.DesignValue = tbImageFile.EditValue.ToString();
                    if (GlobalCore.MainForm != null)
                    {
                        GlobalCore.MainForm.SetChangeFlag();
                    }
                    // Only UpdateStatus is called after the image path changes; no RefreshDisplay
                    // follows.
                    _ParentForm.UpdateStatus();
                }
            }
        }

        /// <summary>
        /// Opens the script editor for BackgroundImage.
        /// </summary>
        private void fnImageFile_Click(object sender, EventArgs e)
        {
            ITElementLayout elementLayout = GetElementLayout();
            if (elementLayout != null)
            {
                ITInputGridviewCellLayout cellLayout = GetCellLayout(elementLayout.LayoutName.DesignValue);
                if (cellLayout != null && GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.AddScriptEditorForm(cellLayout.BackgroundImage, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }

        /// <summary>
        /// Disposes components, which holds ilFunction, before letting the base class dispose the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the five groups (Cell Layout, Cell Background, Background Gradient, Cell Border
        /// and Cell Spacing) and the OS default style row inside a scroll panel that fills the
        /// control. It also attaches every change and click handler. Because the handlers are
        /// attached here, every later programmatic value assignment raises them, which is why the
        /// code relies on _bFormLoading.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputGridviewCell));
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.trackCellSpacingVertical = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.fnCellVerticalSpacing = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.fnCellHorizontalSpacing = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.trackCellSpacingHorizontal = new DevExpress.XtraEditors.TrackBarControl();
            this.fnOSDefaultStyle = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.chkOSDefaultStyle = new DevExpress.XtraEditors.CheckEdit();
            this.grpBackground = new DevExpress.XtraEditors.GroupControl();
            this.colorTopGradient = new ValsaRio.ZColorPickEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.fnTopGradient = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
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
            this.trackCellBorderThickness = new DevExpress.XtraEditors.TrackBarControl();
            this.fnCellBorderThickness = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.fnCellBorderColor = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.colorCellBorderColor = new ValsaRio.ZColorPickEdit();
            this.grpCellBackground = new DevExpress.XtraEditors.GroupControl();
            this.tbImageFile = new DevExpress.XtraEditors.ButtonEdit();
            this.fnImageFile = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.fnDisabledColor = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.colorDisabledColor = new ValsaRio.ZColorPickEdit();
            this.fnSelectedColor = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.colorSelectedColor = new ValsaRio.ZColorPickEdit();
            this.fnBackgroundColor = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.colorBackgroundColor = new ValsaRio.ZColorPickEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.fnCellWidth = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.spinCellWidth = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.fnCellHeight = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.spinCellHeight = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.xtraScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackCellSpacingVertical.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackCellSpacingVertical)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackCellSpacingHorizontal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackCellSpacingHorizontal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOSDefaultStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpBackground)).BeginInit();
            this.grpBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorTopGradient.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBottomGradient.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rangeGradientRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rangeGradientRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSeparator)).BeginInit();
            this.grpSeparator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackCellBorderThickness.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackCellBorderThickness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorCellBorderColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpCellBackground)).BeginInit();
            this.grpCellBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbImageFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorDisabledColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectedColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinCellWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinCellHeight.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.groupControl2);
            this.xtraScrollableControl1.Controls.Add(this.fnOSDefaultStyle);
            this.xtraScrollableControl1.Controls.Add(this.labelControl18);
            this.xtraScrollableControl1.Controls.Add(this.chkOSDefaultStyle);
            this.xtraScrollableControl1.Controls.Add(this.grpBackground);
            this.xtraScrollableControl1.Controls.Add(this.grpSeparator);
            this.xtraScrollableControl1.Controls.Add(this.grpCellBackground);
            this.xtraScrollableControl1.Controls.Add(this.groupControl1);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(557, 372);
            this.xtraScrollableControl1.TabIndex = 0;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.trackCellSpacingVertical);
            this.groupControl2.Controls.Add(this.labelControl6);
            this.groupControl2.Controls.Add(this.fnCellVerticalSpacing);
            this.groupControl2.Controls.Add(this.fnCellHorizontalSpacing);
            this.groupControl2.Controls.Add(this.labelControl11);
            this.groupControl2.Controls.Add(this.trackCellSpacingHorizontal);
            this.groupControl2.Location = new System.Drawing.Point(279, 222);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(272, 111);
            this.groupControl2.TabIndex = 34;
            this.groupControl2.Text = "Cell Spacing";
            // 
            // trackCellSpacingVertical
            // 
            this.trackCellSpacingVertical.EditValue = null;
            this.trackCellSpacingVertical.Location = new System.Drawing.Point(109, 62);
            this.trackCellSpacingVertical.Name = "trackCellSpacingVertical";
            this.trackCellSpacingVertical.Properties.Maximum = 32;
            this.trackCellSpacingVertical.Properties.ShowValueToolTip = true;
            this.trackCellSpacingVertical.Size = new System.Drawing.Size(135, 45);
            this.trackCellSpacingVertical.TabIndex = 42;
            this.trackCellSpacingVertical.EditValueChanged += new System.EventHandler(this.trackCellSpacingVertical_EditValueChanged);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(15, 31);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(92, 13);
            this.labelControl6.TabIndex = 37;
            this.labelControl6.Text = "Horizontal Spacing:";
            // 
            // fnCellVerticalSpacing
            // 
            this.fnCellVerticalSpacing.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.fnCellVerticalSpacing.ImageIndex = 0;
            this.fnCellVerticalSpacing.ImageList = this.ilFunction;
            this.fnCellVerticalSpacing.Location = new System.Drawing.Point(240, 70);
            this.fnCellVerticalSpacing.Name = "fnCellVerticalSpacing";
            this.fnCellVerticalSpacing.Size = new System.Drawing.Size(22, 20);
            this.fnCellVerticalSpacing.TabIndex = 41;
            this.fnCellVerticalSpacing.TabStop = false;
            this.fnCellVerticalSpacing.Click += new System.EventHandler(this.fnCellVerticalSpacing_Click);
            // 
            // ilFunction
            // 
            this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // fnCellHorizontalSpacing
            // 
            this.fnCellHorizontalSpacing.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.fnCellHorizontalSpacing.ImageIndex = 0;
            this.fnCellHorizontalSpacing.ImageList = this.ilFunction;
            this.fnCellHorizontalSpacing.Location = new System.Drawing.Point(240, 30);
            this.fnCellHorizontalSpacing.Name = "fnCellHorizontalSpacing";
            this.fnCellHorizontalSpacing.Size = new System.Drawing.Size(22, 20);
            this.fnCellHorizontalSpacing.TabIndex = 38;
            this.fnCellHorizontalSpacing.TabStop = false;
            this.fnCellHorizontalSpacing.Click += new System.EventHandler(this.fnCellHorizontalSpacing_Click);
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(15, 70);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(79, 13);
            this.labelControl11.TabIndex = 40;
            this.labelControl11.Text = "Vertical Spacing:";
            // 
            // trackCellSpacingHorizontal
            // 
            this.trackCellSpacingHorizontal.EditValue = null;
            this.trackCellSpacingHorizontal.Location = new System.Drawing.Point(109, 24);
            this.trackCellSpacingHorizontal.Name = "trackCellSpacingHorizontal";
            this.trackCellSpacingHorizontal.Properties.Maximum = 32;
            this.trackCellSpacingHorizontal.Properties.ShowValueToolTip = true;
            this.trackCellSpacingHorizontal.Size = new System.Drawing.Size(135, 45);
            this.trackCellSpacingHorizontal.TabIndex = 39;
            this.trackCellSpacingHorizontal.EditValueChanged += new System.EventHandler(this.trackCellSpacingHorizontal_EditValueChanged);
            // 
            // fnOSDefaultStyle
            // 
            this.fnOSDefaultStyle.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.fnOSDefaultStyle.ImageIndex = 0;
            this.fnOSDefaultStyle.ImageList = this.ilFunction;
            this.fnOSDefaultStyle.Location = new System.Drawing.Point(133, 340);
            this.fnOSDefaultStyle.Name = "fnOSDefaultStyle";
            this.fnOSDefaultStyle.Size = new System.Drawing.Size(22, 20);
            this.fnOSDefaultStyle.TabIndex = 33;
            this.fnOSDefaultStyle.TabStop = false;
            this.fnOSDefaultStyle.Click += new System.EventHandler(this.fnOSDefaultStyle_Click);
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(3, 343);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(104, 13);
            this.labelControl18.TabIndex = 31;
            this.labelControl18.Text = "Use OS Default Style:";
            // 
            // chkOSDefaultStyle
            // 
            this.chkOSDefaultStyle.Location = new System.Drawing.Point(113, 340);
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
            this.grpBackground.Location = new System.Drawing.Point(279, 70);
            this.grpBackground.Name = "grpBackground";
            this.grpBackground.Size = new System.Drawing.Size(272, 146);
            this.grpBackground.TabIndex = 3;
            this.grpBackground.Text = "Background Gradient";
            // 
            // colorTopGradient
            // 
            this.colorTopGradient.EditValue = System.Drawing.Color.Empty;
            this.colorTopGradient.Location = new System.Drawing.Point(109, 26);
            this.colorTopGradient.Name = "colorTopGradient";
            this.colorTopGradient.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorTopGradient.Properties.ShowSystemColors = false;
            this.colorTopGradient.Size = new System.Drawing.Size(125, 20);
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
            this.fnTopGradient.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.fnTopGradient.ImageIndex = 0;
            this.fnTopGradient.ImageList = this.ilFunction;
            this.fnTopGradient.Location = new System.Drawing.Point(240, 26);
            this.fnTopGradient.Name = "fnTopGradient";
            this.fnTopGradient.Size = new System.Drawing.Size(22, 20);
            this.fnTopGradient.TabIndex = 21;
            this.fnTopGradient.TabStop = false;
            this.fnTopGradient.Click += new System.EventHandler(this.fnTopGradient_Click);
            // 
            // colorBottomGradient
            // 
            this.colorBottomGradient.EditValue = System.Drawing.Color.Empty;
            this.colorBottomGradient.Location = new System.Drawing.Point(109, 52);
            this.colorBottomGradient.Name = "colorBottomGradient";
            this.colorBottomGradient.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorBottomGradient.Properties.ShowSystemColors = false;
            this.colorBottomGradient.Size = new System.Drawing.Size(125, 20);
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
            this.fnBottomGradient.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.fnBottomGradient.ImageIndex = 0;
            this.fnBottomGradient.ImageList = this.ilFunction;
            this.fnBottomGradient.Location = new System.Drawing.Point(240, 52);
            this.fnBottomGradient.Name = "fnBottomGradient";
            this.fnBottomGradient.Size = new System.Drawing.Size(22, 20);
            this.fnBottomGradient.TabIndex = 24;
            this.fnBottomGradient.TabStop = false;
            this.fnBottomGradient.Click += new System.EventHandler(this.fnBottomGradient_Click);
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(160, 120);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(34, 13);
            this.labelControl8.TabIndex = 30;
            this.labelControl8.Text = "Bottom";
            // 
            // rangeGradientRange
            // 
            this.rangeGradientRange.EditValue = new DevExpress.XtraEditors.Repository.TrackBarRange(0, 0);
            this.rangeGradientRange.Location = new System.Drawing.Point(109, 78);
            this.rangeGradientRange.Name = "rangeGradientRange";
            this.rangeGradientRange.Properties.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.rangeGradientRange.Properties.ShowValueToolTip = true;
            this.rangeGradientRange.Size = new System.Drawing.Size(45, 62);
            this.rangeGradientRange.TabIndex = 25;
            this.rangeGradientRange.EditValueChanged += new System.EventHandler(this.rangeGradientRange_EditValueChanged);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(160, 85);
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
            this.fnGradientRangeBottom.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.fnGradientRangeBottom.ImageIndex = 0;
            this.fnGradientRangeBottom.ImageList = this.ilFunction;
            this.fnGradientRangeBottom.Location = new System.Drawing.Point(240, 117);
            this.fnGradientRangeBottom.Name = "fnGradientRangeBottom";
            this.fnGradientRangeBottom.Size = new System.Drawing.Size(22, 20);
            this.fnGradientRangeBottom.TabIndex = 28;
            this.fnGradientRangeBottom.TabStop = false;
            this.fnGradientRangeBottom.Click += new System.EventHandler(this.fnGradientRangeBottom_Click);
            // 
            // fnGradientRangeTop
            // 
            this.fnGradientRangeTop.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.fnGradientRangeTop.ImageIndex = 0;
            this.fnGradientRangeTop.ImageList = this.ilFunction;
            this.fnGradientRangeTop.Location = new System.Drawing.Point(240, 81);
            this.fnGradientRangeTop.Name = "fnGradientRangeTop";
            this.fnGradientRangeTop.Size = new System.Drawing.Size(22, 20);
            this.fnGradientRangeTop.TabIndex = 27;
            this.fnGradientRangeTop.TabStop = false;
            this.fnGradientRangeTop.Click += new System.EventHandler(this.fnGradientRangeTop_Click);
            // 
            // grpSeparator
            // 
            this.grpSeparator.Controls.Add(this.trackCellBorderThickness);
            this.grpSeparator.Controls.Add(this.fnCellBorderThickness);
            this.grpSeparator.Controls.Add(this.labelControl13);
            this.grpSeparator.Controls.Add(this.fnCellBorderColor);
            this.grpSeparator.Controls.Add(this.labelControl14);
            this.grpSeparator.Controls.Add(this.colorCellBorderColor);
            this.grpSeparator.Location = new System.Drawing.Point(3, 222);
            this.grpSeparator.Name = "grpSeparator";
            this.grpSeparator.Size = new System.Drawing.Size(270, 111);
            this.grpSeparator.TabIndex = 2;
            this.grpSeparator.Text = "Cell Border";
            // 
            // trackCellBorderThickness
            // 
            this.trackCellBorderThickness.EditValue = null;
            this.trackCellBorderThickness.Location = new System.Drawing.Point(108, 61);
            this.trackCellBorderThickness.Name = "trackCellBorderThickness";
            this.trackCellBorderThickness.Properties.ShowValueToolTip = true;
            this.trackCellBorderThickness.Size = new System.Drawing.Size(135, 45);
            this.trackCellBorderThickness.TabIndex = 36;
            this.trackCellBorderThickness.EditValueChanged += new System.EventHandler(this.trackCellBorderThickness_EditValueChanged);
            // 
            // fnCellBorderThickness
            // 
            this.fnCellBorderThickness.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.fnCellBorderThickness.ImageIndex = 0;
            this.fnCellBorderThickness.ImageList = this.ilFunction;
            this.fnCellBorderThickness.Location = new System.Drawing.Point(239, 69);
            this.fnCellBorderThickness.Name = "fnCellBorderThickness";
            this.fnCellBorderThickness.Size = new System.Drawing.Size(22, 20);
            this.fnCellBorderThickness.TabIndex = 35;
            this.fnCellBorderThickness.TabStop = false;
            this.fnCellBorderThickness.Click += new System.EventHandler(this.fnCellBorderThickness_Click);
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(21, 70);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(85, 13);
            this.labelControl13.TabIndex = 34;
            this.labelControl13.Text = "Border Thickness:";
            // 
            // fnCellBorderColor
            // 
            this.fnCellBorderColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.fnCellBorderColor.ImageIndex = 0;
            this.fnCellBorderColor.ImageList = this.ilFunction;
            this.fnCellBorderColor.Location = new System.Drawing.Point(239, 26);
            this.fnCellBorderColor.Name = "fnCellBorderColor";
            this.fnCellBorderColor.Size = new System.Drawing.Size(22, 20);
            this.fnCellBorderColor.TabIndex = 33;
            this.fnCellBorderColor.TabStop = false;
            this.fnCellBorderColor.Click += new System.EventHandler(this.fnCellBorderColor_Click);
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(21, 29);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(64, 13);
            this.labelControl14.TabIndex = 32;
            this.labelControl14.Text = "Border Color:";
            // 
            // colorCellBorderColor
            // 
            this.colorCellBorderColor.EditValue = System.Drawing.Color.Empty;
            this.colorCellBorderColor.Location = new System.Drawing.Point(108, 26);
            this.colorCellBorderColor.Name = "colorCellBorderColor";
            this.colorCellBorderColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorCellBorderColor.Properties.ShowSystemColors = false;
            this.colorCellBorderColor.Size = new System.Drawing.Size(125, 20);
            this.colorCellBorderColor.TabIndex = 31;
            this.colorCellBorderColor.EditValueChanged += new System.EventHandler(this.colorCellBorderColor_EditValueChanged);
            // 
            // grpCellBackground
            // 
            this.grpCellBackground.Controls.Add(this.tbImageFile);
            this.grpCellBackground.Controls.Add(this.fnImageFile);
            this.grpCellBackground.Controls.Add(this.fnDisabledColor);
            this.grpCellBackground.Controls.Add(this.labelControl10);
            this.grpCellBackground.Controls.Add(this.labelControl15);
            this.grpCellBackground.Controls.Add(this.colorDisabledColor);
            this.grpCellBackground.Controls.Add(this.fnSelectedColor);
            this.grpCellBackground.Controls.Add(this.labelControl9);
            this.grpCellBackground.Controls.Add(this.colorSelectedColor);
            this.grpCellBackground.Controls.Add(this.fnBackgroundColor);
            this.grpCellBackground.Controls.Add(this.labelControl1);
            this.grpCellBackground.Controls.Add(this.colorBackgroundColor);
            this.grpCellBackground.Location = new System.Drawing.Point(3, 70);
            this.grpCellBackground.Name = "grpCellBackground";
            this.grpCellBackground.Size = new System.Drawing.Size(270, 146);
            this.grpCellBackground.TabIndex = 1;
            this.grpCellBackground.Text = "Cell Background";
            // 
            // tbImageFile
            // 
            this.tbImageFile.Location = new System.Drawing.Point(108, 117);
            this.tbImageFile.Name = "tbImageFile";
            this.tbImageFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tbImageFile.Size = new System.Drawing.Size(125, 20);
            this.tbImageFile.TabIndex = 39;
            this.tbImageFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.tbImageFile_ButtonClick);
            this.tbImageFile.EditValueChanged += new System.EventHandler(this.tbImageFile_EditValueChanged);
            // 
            // fnImageFile
            // 
            this.fnImageFile.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.fnImageFile.ImageIndex = 0;
            this.fnImageFile.ImageList = this.ilFunction;
            this.fnImageFile.Location = new System.Drawing.Point(239, 117);
            this.fnImageFile.Name = "fnImageFile";
            this.fnImageFile.Size = new System.Drawing.Size(22, 20);
            this.fnImageFile.TabIndex = 38;
            this.fnImageFile.TabStop = false;
            this.fnImageFile.Click += new System.EventHandler(this.fnImageFile_Click);
            // 
            // fnDisabledColor
            // 
            this.fnDisabledColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.fnDisabledColor.ImageIndex = 0;
            this.fnDisabledColor.ImageList = this.ilFunction;
            this.fnDisabledColor.Location = new System.Drawing.Point(239, 76);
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
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(22, 120);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(34, 13);
            this.labelControl15.TabIndex = 37;
            this.labelControl15.Text = "Image:";
            // 
            // colorDisabledColor
            // 
            this.colorDisabledColor.EditValue = System.Drawing.Color.Empty;
            this.colorDisabledColor.Location = new System.Drawing.Point(108, 76);
            this.colorDisabledColor.Name = "colorDisabledColor";
            this.colorDisabledColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorDisabledColor.Properties.ShowSystemColors = false;
            this.colorDisabledColor.Size = new System.Drawing.Size(125, 20);
            this.colorDisabledColor.TabIndex = 34;
            this.colorDisabledColor.EditValueChanged += new System.EventHandler(this.colorDisabledColor_EditValueChanged);
            // 
            // fnSelectedColor
            // 
            this.fnSelectedColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.fnSelectedColor.ImageIndex = 0;
            this.fnSelectedColor.ImageList = this.ilFunction;
            this.fnSelectedColor.Location = new System.Drawing.Point(239, 50);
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
            this.colorSelectedColor.Location = new System.Drawing.Point(108, 50);
            this.colorSelectedColor.Name = "colorSelectedColor";
            this.colorSelectedColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorSelectedColor.Properties.ShowSystemColors = false;
            this.colorSelectedColor.Size = new System.Drawing.Size(125, 20);
            this.colorSelectedColor.TabIndex = 31;
            this.colorSelectedColor.EditValueChanged += new System.EventHandler(this.colorSelectedColor_EditValueChanged);
            // 
            // fnBackgroundColor
            // 
            this.fnBackgroundColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.fnBackgroundColor.ImageIndex = 0;
            this.fnBackgroundColor.ImageList = this.ilFunction;
            this.fnBackgroundColor.Location = new System.Drawing.Point(239, 24);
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
            this.colorBackgroundColor.Location = new System.Drawing.Point(108, 24);
            this.colorBackgroundColor.Name = "colorBackgroundColor";
            this.colorBackgroundColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorBackgroundColor.Properties.ShowSystemColors = false;
            this.colorBackgroundColor.Size = new System.Drawing.Size(125, 20);
            this.colorBackgroundColor.TabIndex = 16;
            this.colorBackgroundColor.EditValueChanged += new System.EventHandler(this.colorBackgroundColor_EditValueChanged);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.fnCellWidth);
            this.groupControl1.Controls.Add(this.spinCellWidth);
            this.groupControl1.Controls.Add(this.labelControl12);
            this.groupControl1.Controls.Add(this.fnCellHeight);
            this.groupControl1.Controls.Add(this.spinCellHeight);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Location = new System.Drawing.Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(548, 61);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Cell Layout";
            // 
            // fnCellWidth
            // 
            this.fnCellWidth.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.fnCellWidth.ImageIndex = 0;
            this.fnCellWidth.ImageList = this.ilFunction;
            this.fnCellWidth.Location = new System.Drawing.Point(516, 28);
            this.fnCellWidth.Name = "fnCellWidth";
            this.fnCellWidth.Size = new System.Drawing.Size(22, 20);
            this.fnCellWidth.TabIndex = 38;
            this.fnCellWidth.TabStop = false;
            this.fnCellWidth.Click += new System.EventHandler(this.fnCellWidth_Click);
            // 
            // spinCellWidth
            // 
            this.spinCellWidth.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinCellWidth.Location = new System.Drawing.Point(385, 28);
            this.spinCellWidth.Name = "spinCellWidth";
            this.spinCellWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinCellWidth.Properties.IsFloatValue = false;
            this.spinCellWidth.Properties.Mask.EditMask = "N00";
            this.spinCellWidth.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.spinCellWidth.Size = new System.Drawing.Size(54, 20);
            this.spinCellWidth.TabIndex = 37;
            this.spinCellWidth.EditValueChanged += new System.EventHandler(this.spinCellWidth_EditValueChanged);
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(298, 31);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(52, 13);
            this.labelControl12.TabIndex = 36;
            this.labelControl12.Text = "Cell Width:";
            // 
            // fnCellHeight
            // 
            this.fnCellHeight.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.fnCellHeight.ImageIndex = 0;
            this.fnCellHeight.ImageList = this.ilFunction;
            this.fnCellHeight.Location = new System.Drawing.Point(239, 28);
            this.fnCellHeight.Name = "fnCellHeight";
            this.fnCellHeight.Size = new System.Drawing.Size(22, 20);
            this.fnCellHeight.TabIndex = 35;
            this.fnCellHeight.TabStop = false;
            this.fnCellHeight.Click += new System.EventHandler(this.fnCellHeight_Click);
            // 
            // spinCellHeight
            // 
            this.spinCellHeight.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinCellHeight.Location = new System.Drawing.Point(108, 28);
            this.spinCellHeight.Name = "spinCellHeight";
            this.spinCellHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinCellHeight.Properties.IsFloatValue = false;
            this.spinCellHeight.Properties.Mask.EditMask = "N00";
            this.spinCellHeight.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.spinCellHeight.Size = new System.Drawing.Size(54, 20);
            this.spinCellHeight.TabIndex = 34;
            this.spinCellHeight.EditValueChanged += new System.EventHandler(this.spinCellHeight_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(22, 31);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(55, 13);
            this.labelControl2.TabIndex = 33;
            this.labelControl2.Text = "Cell Height:";
            // 
            // ucInputGridviewCell
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraScrollableControl1);
            this.Name = "ucInputGridviewCell";
            this.Size = new System.Drawing.Size(557, 372);
            this.Load += new System.EventHandler(this.ucInputGridviewCell_Load);
            this.xtraScrollableControl1.ResumeLayout(false);
            this.xtraScrollableControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackCellSpacingVertical.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackCellSpacingVertical)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackCellSpacingHorizontal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackCellSpacingHorizontal)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.trackCellBorderThickness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackCellBorderThickness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorCellBorderColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpCellBackground)).EndInit();
            this.grpCellBackground.ResumeLayout(false);
            this.grpCellBackground.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbImageFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorDisabledColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectedColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinCellWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinCellHeight.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
