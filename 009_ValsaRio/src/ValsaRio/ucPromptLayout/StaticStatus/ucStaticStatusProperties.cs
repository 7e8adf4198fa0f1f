/*
 * Edits the design values of a static status element through a tabbed panel, and pushes each
 * change back to the element with an undo record and a change flag. The Load handler fills the
 * combos, binds each script button to its property, starts the four child editors with the shared
 * tooltip controller, and then calls UpdateStatus to copy the element's values into the editors.
 * While _bFormLoading is set, the editor handlers ignore change events, so filling the editors
 * from code does not write values back or record undo steps. FillFormatCombo decides which rows
 * are visible, based on the chosen indicator type and display format. Handlers whose change can
 * alter the layout end by calling the parent form's UpdateStatus, which refreshes this panel
 * again.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NorsaTec;
using EvneNex.Elements;
using EvneNex.Prompts;
using ValsaRio.Properties;
using System;
using System.Windows.Forms;

using static EvneNex.ITGlobalEnums;

namespace ValsaRio.ucPromptLayout.StaticStatus
{
    public partial class ucStaticStatusProperties : ucPromptPropertiesBase
    {
        /// <summary>
        /// The element, prompt and parent form go to the base class, which exposes them to this
        /// class as _Element and _ParentForm.
        /// </summary>
        public ucStaticStatusProperties(ITElement Element, ITPrompt Prompt, frmPromptLayout ParentForm)
            : base(Element, Prompt, ParentForm)
        {
            InitializeComponent();
            // Setting the minimum scroll size to the size the designer produced means the
            // scrollable host shows scroll bars when the panel is made smaller than that, instead
            // of clipping the tab control.
            xtraScrollableControlShape.AutoScrollMinSize = xtraScrollableControlShape.Size;
        }

        #region "Event Handlers"

        private void ucStaticStatusProperties_Load(object sender, EventArgs e)
        {
            // The flag stays set through the combo fills and the first UpdateStatus, so the
            // SelectedIndexChanged and EditValueChanged events raised there return early.
            _bFormLoading = true;
            // The indicator list has to be filled before UpdateStatus assigns the stored indicator
            // type to the combo, or that assignment would find no matching item.
            FillIndicatorCombo();
            FillTextAlignmentCombo();

            if (_Element is ITStaticStatus el)
            {
                // Each script button is bound to its own element property, and the tooltip handler
                // later asks the button for that property's tooltip.
                fnHidden.SetProperty(el.ElementHidden);
                fnWarningLevel.SetProperty(el.WarningLevel);
                fnCriticalLevel.SetProperty(el.CriticalLevel);
                fnCustom.SetProperty(el.CustomFormat);
                fnMaxValue.SetProperty(el.MaxValue);
                fnMinValue.SetProperty(el.MinValue);
                fnTextAlignment.SetProperty(el.TextAlignment);
            }

            // All four child editors share this panel's tooltip controller, so tooltips on their
            // script buttons also pass through tooltipCtrl_BeforeShow.
            ucElementPosition.Initialize(_Element, _ParentForm, tooltipCtrl);
            ucElementFont.Initialize(_Element, _ParentForm, tooltipCtrl);
            ucStaticStatusAppearance.Initialize(_Element, _ParentForm, tooltipCtrl);
            ucStaticStatusAction.Initialize(_Element, _ParentForm, tooltipCtrl);

            UpdateStatus();
            // UpdateStatus already clears the flag when it finishes, so this line only confirms
            // that the panel leaves Load in its normal, editable state.
            _bFormLoading = false;
        }

        private void cbIndicatorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            if (_Element is ITStaticStatus el)
            {
                // The old value is read before the assignment below, so the undo entry holds the
                // previous and the new indicator type as a pair.
                GlobalCore.MainForm?.RecordUndoProperty(el.IndicatorType, el.IndicatorType.DesignValue, (ITStaticStatus.IndicatorTypes)cbIndicatorType.EditValue);
                el.IndicatorType.DesignValue = (ITStaticStatus.IndicatorTypes)cbIndicatorType.EditValue;
                // A new indicator type brings its own list of display formats, so the format combo
                // and the visible rows are rebuilt at once.
                FillFormatCombo();

                GlobalCore.MainForm?.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        #endregion

        /// <summary>
        /// AddEnum adds one combo item for each member of IndicatorTypes. The item's value is the
        /// enum member itself, which is why the handler can cast EditValue straight back to the
        /// enum.
        /// </summary>
        private void FillIndicatorCombo()
        {
            //Indicator
            cbIndicatorType.Properties.Items.AddEnum(typeof(ITStaticStatus.IndicatorTypes));
        }

        /// <summary>
        /// Several optional rows share the same place on the group. Custom, Maximum Value and
        /// Warning Level all sit at y=129, and Minimum Value and Critical Level at y=155. For that
        /// reason every optional row is hidden first, and the switch then shows only the rows that
        /// belong to the current indicator. A row left visible here would be drawn on top of
        /// another.
        /// </summary>
        private void FillFormatCombo()
        {
            // Clearing the items does not change EditValue, so the switch below reads whatever
            // display value the combo held before the refill.
            cbDisplayFormat.Properties.Items.Clear();
            cbDisplayFormat.Visible = true;
            lbDisplayFormat.Visible = true;

            lbShowACPower.Visible = false;
            chkShowACPower.Visible = false;

            lbWarningLevel.Visible = false;
            spinWarningLevel.Visible = false;
            fnWarningLevel.Visible = false;

            lbCriticalLevel.Visible = false;
            spinCriticalLevel.Visible = false;
            fnCriticalLevel.Visible = false;

            lbVertical.Visible = false;
            chkVertical.Visible = false;

            lbSmooth.Visible = false;
            chkSmooth.Visible = false;

            lbCustom.Visible = false;
            tbCustom.Visible = false;
            fnCustom.Visible = false;

            lbMaxValue.Visible = false;
            spinMaxValue.Visible = false;
            fnMaxValue.Visible = false;

            lbMinValue.Visible = false;
            spinMinValue.Visible = false;
            fnMinValue.Visible = false;

            btnDefaultStyle.Visible = false;

            spinCornerRadius.Visible = false;
            lbCornerRadius.Visible = false;

            lbTextAlignment.Visible = false;
            cbTextAlignment.Visible = false;
            fnTextAlignment.Visible = false;

            // The items come from the element class for the chosen indicator. Each item uses the
            // list entry as its caption and the key as its value, so cbDisplayFormat.EditValue is
            // the stored display type number.
            ZOrderedDictionary lst = ITStaticStatus.GetDisplayTypesForIndicator((ITStaticStatus.IndicatorTypes)cbIndicatorType.EditValue);
            for (int intIdx = 0; intIdx < lst.Count; intIdx++)
            {
                cbDisplayFormat.Properties.Items.Add(new ImageComboBoxItem(GlobalHelpers.SafeString(lst.GetAt(intIdx)), lst.GetKeyAt(intIdx)));
            }

            // Most indicators show the alignment row only for a display style that draws text. A
            // case that does not set this flag leaves the row hidden.
            bool bShowAlignment = false;

            // Here we show additional things for certain status types
            switch ((ITStaticStatus.IndicatorTypes)cbIndicatorType.EditValue)
            {
                // Certain display types give us custom config
                case ITStaticStatus.IndicatorTypes.DateTime:
                    {
                        // For example, with indicator DateTime and display value equal to
                        // DateTimeStyles.Custom, the Custom text row appears. The Alignment row
                        // shows for every DateTime format.
                        bool bCustom = GlobalHelpers.SafeInt(cbDisplayFormat.EditValue) == (int)ITStaticStatus.DateTimeStyles.Custom;
                        lbCustom.Visible = bCustom;
                        tbCustom.Visible = bCustom;
                        fnCustom.Visible = bCustom;

                        bShowAlignment = true;
                        break;
                    }
                case ITStaticStatus.IndicatorTypes.NumlockState:
                    {
                        bShowAlignment = GlobalHelpers.SafeInt(cbDisplayFormat.EditValue) == (int)ITStaticStatus.NumlockStateStyles.Icon;
                        break;
                    }
                case ITStaticStatus.IndicatorTypes.GPS:
                    {
                        bShowAlignment = GlobalHelpers.SafeInt(cbDisplayFormat.EditValue) == (int)ITStaticStatus.GPSStyles.Text;
                        break;
                    }
                case ITStaticStatus.IndicatorTypes.ShiftState:
                    {
                        bShowAlignment = GlobalHelpers.SafeInt(cbDisplayFormat.EditValue) == (int)ITStaticStatus.ShiftStateStyles.Icon;
                        break;
                    }
                case ITStaticStatus.IndicatorTypes.AssociationState:
                    {
                        bShowAlignment = GlobalHelpers.SafeInt(cbDisplayFormat.EditValue) == (int)ITStaticStatus.AssociationStyles.YN;
                        break;
                    }
                case ITStaticStatus.IndicatorTypes.GSMRegistrationState:
                    {
                        bShowAlignment = GlobalHelpers.SafeInt(cbDisplayFormat.EditValue) == (int)ITStaticStatus.GSMRegistrationStyles.YN;
                        break;
                    }
                // Battery life is the only indicator that shows the AC power check box and the
                // Default Style button. It also shows the warning and critical levels, which are
                // limited to 0–99 in the designer.
                case ITStaticStatus.IndicatorTypes.BatteryLife:
                    {
                        lbShowACPower.Visible = true;
                        chkShowACPower.Visible = true;

                        lbWarningLevel.Visible = true;
                        spinWarningLevel.Visible = true;
                        fnWarningLevel.Visible = true;

                        lbCriticalLevel.Visible = true;
                        spinCriticalLevel.Visible = true;
                        fnCriticalLevel.Visible = true;

                        btnDefaultStyle.Visible = true;

                        bShowAlignment = GlobalHelpers.SafeInt(cbDisplayFormat.EditValue) == (int)ITStaticStatus.BatteryStyles.Percent;
                        break;
                    }
                case ITStaticStatus.IndicatorTypes.FreeSpace:
                    {
                        bShowAlignment = GlobalHelpers.SafeInt(cbDisplayFormat.EditValue) == (int)ITStaticStatus.FreeSpaceStyles.Percent;
                        break;
                    }
                case ITStaticStatus.IndicatorTypes.GSMSignal:
                    {
                        bShowAlignment = GlobalHelpers.SafeInt(cbDisplayFormat.EditValue) == (int)ITStaticStatus.GSMSignalStrengthStyles.Percent;
                        break;
                    }
                // The WiFi indicator shares the warning and critical rows with battery life, but
                // it does not get the AC power or default style options.
                case ITStaticStatus.IndicatorTypes.WifiSignal:
                    {
                        lbWarningLevel.Visible = true;
                        spinWarningLevel.Visible = true;
                        fnWarningLevel.Visible = true;

                        lbCriticalLevel.Visible = true;
                        spinCriticalLevel.Visible = true;
                        fnCriticalLevel.Visible = true;

                        bShowAlignment = GlobalHelpers.SafeInt(cbDisplayFormat.EditValue) == (int)ITStaticStatus.WiFiSignalStrengthStyles.Percent;
                        break;
                    }
                // The progress bar shows vertical, smooth, min, max and corner radius. It never
                // sets bShowAlignment, so the alignment row stays hidden for every progress bar
                // format.
                case ITStaticStatus.IndicatorTypes.ProgressBar:
                    {
                        cbDisplayFormat.Visible = true;
                        lbDisplayFormat.Visible = true;

                        lbVertical.Visible = true;
                        chkVertical.Visible = true;

                        lbSmooth.Visible = true;
                        chkSmooth.Visible = true;

                        lbMaxValue.Visible = true;
                        spinMaxValue.Visible = true;
                        fnMaxValue.Visible = true;

                        lbMinValue.Visible = true;
                        spinMinValue.Visible = true;
                        fnMinValue.Visible = true;

                        spinCornerRadius.Visible = true;
                        lbCornerRadius.Visible = true;
                        break;
                    }
                default:
                    {
                        bShowAlignment = false;
                        break;
                    }
            }

            // if it's a standard text style only layout then show the alignment options...
            lbTextAlignment.Visible = bShowAlignment;
            cbTextAlignment.Visible = bShowAlignment;
            fnTextAlignment.Visible = bShowAlignment;
        }

        public override void UpdateStatus()
        {
            // Every assignment below raises change events on the editors. The flag turns those
            // events into no-ops, except for the text alignment handler, which does not check the
            // flag before it writes.
            _bFormLoading = true;

            if (_Element is ITStaticStatus el)
            {
                tbElementName.Text = el.ElementName.DesignValue;
                // Each script button's image is chosen from ilFunction for its property, either
                // the plain image or the checked image, so the buttons show the current state of
                // each property.
                fnHidden.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(el.ElementHidden);
                fnWarningLevel.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(el.WarningLevel);
                fnCriticalLevel.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(el.CriticalLevel);
                fnCustom.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(el.CustomFormat);
                fnMaxValue.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(el.MaxValue);
                fnMinValue.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(el.MinValue);
                fnTextAlignment.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(el.TextAlignment);

                chkHidden.Checked = el.ElementHidden.DesignValue;

                // The indicator type is set before FillFormatCombo runs, because the refill reads
                // cbIndicatorType.EditValue to pick both the display list and the visible rows.
                cbIndicatorType.EditValue = el.IndicatorType.DesignValue;
                // The stored display type is set before the refill too, so visibility is decided
                // from it rather than from a stale value.
                cbDisplayFormat.EditValue = el.DisplayType.DesignValue;
                FillFormatCombo();

                // The refill replaced the items, so the stored display type is set again to select
                // the matching item in the new list.
                cbDisplayFormat.EditValue = el.DisplayType.DesignValue;

                // The spin editors accept whole numbers only, with a top value of 99 for the
                // levels and 999 for min, max and corner radius.
                spinWarningLevel.Value = el.WarningLevel.DesignValue;
                spinCriticalLevel.Value = el.CriticalLevel.DesignValue;

                chkShowACPower.Checked = el.ShowACPower.DesignValue;
                chkVertical.Checked = el.Vertical.DesignValue;
                chkSmooth.Checked = el.Smooth.DesignValue;

                spinMaxValue.Value = el.MaxValue.DesignValue;
                spinMinValue.Value = el.MinValue.DesignValue;

                tbCustom.Text = el.CustomFormat.DesignValue;

                spinCornerRadius.Value = el.CornerRadius.DesignValue;
                // This assignment raises SelectedValueChanged while the flag is still set. That
                // handler then writes the same value back, records an undo entry and calls the
                // parent's UpdateStatus, and it skips only the change flag.
                cbTextAlignment.EditValue = el.TextAlignment.DesignValue;
            }

            // The child editors refresh after this panel, so a refresh started from here also
            // updates the position, font, appearance and action tabs.
            ucElementPosition.SelectedLayoutChanged();
            ucElementFont.SelectedLayoutChanged();
            ucStaticStatusAppearance.UpdateStatus();
            ucStaticStatusAction.UpdateStatus();

            // Each editor below is given !enabled. Because enabled is fixed at false, all of them
            // end up enabled on every refresh.
            bool enabled = false;
            btnChangePromptName.Enabled = !enabled;
            cbIndicatorType.Enabled = !enabled;
            chkHidden.Enabled = !enabled;
            spinWarningLevel.Enabled = !enabled;
            spinCriticalLevel.Enabled = !enabled;
            chkShowACPower.Enabled = !enabled;
            chkVertical.Enabled = !enabled;
            chkSmooth.Enabled = !enabled;
            spinMaxValue.Enabled = !enabled;
            spinMinValue.Enabled = !enabled;
            tbCustom.Enabled = !enabled;
            spinCornerRadius.Enabled = !enabled;
            cbTextAlignment.Enabled = !enabled;

            _bFormLoading = false;
        }

        /// <summary>
        /// Only the position and font tabs depend on the selected layout here. The appearance and
        /// action tabs are not notified.
        /// </summary>
        public override void SelectedLayoutChanged()
        {
            if (_ParentForm != null)
            {
                // The current layout is stored in _Layout only when a parent form exists.
                // Otherwise the previous value is kept.
                _Layout = _ParentForm.GetCurrentlySelectedLayout();
            }

            ucElementPosition.SelectedLayoutChanged();
            ucElementFont.SelectedLayoutChanged();
        }

        /// <summary>
        /// This does the same as SelectedLayoutChanged but does not read the layout again, so
        /// _Layout keeps its last value.
        /// </summary>
        public override void SignalLayoutRefresh()
        {
            ucElementPosition.SelectedLayoutChanged();
            ucElementFont.SelectedLayoutChanged();
        }

        /// <summary>
        /// Each item's image index is set to the integer value of its ElementAlignment member. This
        /// works only while those values match the positions of the nine images in ilAlignment, 0
        /// to 8, from upper left to lower right.
        /// </summary>
        private void FillTextAlignmentCombo()
        {
            //Alignment
            cbTextAlignment.Properties.Items.AddEnum(typeof(ITElement.ElementAlignment));
            
            foreach (ImageComboBoxItem cboItem in cbTextAlignment.Properties.Items)
                cboItem.ImageIndex = (int)cboItem.Value;
        }

        #region " Control Event Handlers "

        /// <summary>
        /// Stores the Hidden value set by the check box.
        /// </summary>
        /// <remarks></remarks>
        private void chkHidden_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            if (_Element is ITStaticStatus el)
            {
                // The undo entry is recorded before the new value is stored, so it captures the
                // value that was there before the change.
                GlobalCore.MainForm?.RecordUndoProperty(el.ElementHidden, el.ElementHidden.DesignValue, chkHidden.Checked);
                el.ElementHidden.DesignValue = chkHidden.Checked;

                // Hidden does not affect which rows this panel shows, so the parent form is not
                // asked to refresh.
                GlobalCore.MainForm?.SetChangeFlag();
            }
        }

        /// <summary>
        /// Show the DRAVEVEX script editor for Hidden script
        /// </summary>
        private void fnHidden_Click(object sender, EventArgs e)
        {
            if (_Element is ITStaticStatus el)
            {
                GlobalCore.MainForm?.AddScriptEditorForm(el.ElementHidden, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// The name box is read-only, so renaming happens only through this modal dialog.
        /// </summary>
        private void btnChangePromptName_Click(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            if (_Element is ITStaticStatus el)
            {
                frmRenameElement frmRename = new frmRenameElement(el);
                if (frmRename.ShowDialog() == DialogResult.OK)
                {
                    // The box is refilled from the element only when the dialog returns OK. On
                    // cancel the element and the box are left as they were.
                    tbElementName.Text = el.ElementName.DesignValue;
                    GlobalCore.MainForm?.SetChangeFlag();
                }
            }
        }

        private void tooltipCtrl_BeforeShow(object sender, DevExpress.Utils.ToolTipControllerShowEventArgs e)
        {
            // Only script buttons get a custom tooltip here. Other controls keep the controller's
            // default behaviour.
            if (e.SelectedObject is PropertyScriptToolTipButton obj)
            {
                DevExpress.Utils.SuperToolTip superTooltip = obj.GetToolTip();
                if (superTooltip == null)
                {
                    // When a button has no tooltip to show, the popup is suppressed instead of
                    // showing an empty one.
                    e.Show = false;
                    return;
                }
                else
                {
                    e.SuperTip = superTooltip;
                }
            }
        }

        private void cbDisplayFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            if (_Element is ITStaticStatus el)
            {
                // EditValue is the key taken from the display type list, cast to int. The display
                // type decides which rows are visible, so the parent refresh that follows runs
                // FillFormatCombo again with the new value.
                GlobalCore.MainForm?.RecordUndoProperty(el.DisplayType, el.DisplayType.DesignValue, (int)cbDisplayFormat.EditValue);
                el.DisplayType.DesignValue = (int)cbDisplayFormat.EditValue;

                GlobalCore.MainForm?.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        private void spinWarningLevel_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            if (_Element is ITStaticStatus el)
            {
                // The spin value is a decimal, and the cast to int is exact because IsFloatValue
                // is off and the mask allows no decimals.
                GlobalCore.MainForm?.RecordUndoProperty(el.WarningLevel, el.WarningLevel.DesignValue, (int)spinWarningLevel.Value);
                el.WarningLevel.DesignValue = (int)spinWarningLevel.Value;

                GlobalCore.MainForm?.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// The script editor opens on WarningLevel in the DRAVEVEX language. After a script is
        /// attached, UpdateStatus gives the button its checked image.
        /// </summary>
        private void fnWarningLevel_Click(object sender, EventArgs e)
        {
            if (_Element is ITStaticStatus el)
            {
                GlobalCore.MainForm?.AddScriptEditorForm(el.WarningLevel, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void spinCriticalLevel_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            if (_Element is ITStaticStatus el)
            {
                GlobalCore.MainForm?.RecordUndoProperty(el.CriticalLevel, el.CriticalLevel.DesignValue, (int)spinCriticalLevel.Value);
                el.CriticalLevel.DesignValue = (int)spinCriticalLevel.Value;

                GlobalCore.MainForm?.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        private void fnCriticalLevel_Click(object sender, EventArgs e)
        {
            if (_Element is ITStaticStatus el)
            {
                GlobalCore.MainForm?.AddScriptEditorForm(el.CriticalLevel, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// The check box handlers store the value and set the change flag, but they do not refresh
        /// the parent.
        /// </summary>
        private void chkShowACPower_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            if (_Element is ITStaticStatus el)
            {
                GlobalCore.MainForm?.RecordUndoProperty(el.ShowACPower, el.ShowACPower.DesignValue, chkShowACPower.Checked);
                el.ShowACPower.DesignValue = chkShowACPower.Checked;

                GlobalCore.MainForm?.SetChangeFlag();
            }
        }

        private void chkVertical_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            if (_Element is ITStaticStatus el)
            {
                GlobalCore.MainForm?.RecordUndoProperty(el.Vertical, el.Vertical.DesignValue, chkVertical.Checked);
                el.Vertical.DesignValue = chkVertical.Checked;

                GlobalCore.MainForm?.SetChangeFlag();
            }
        }

        private void chkSmooth_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            if (_Element is ITStaticStatus el)
            {
                GlobalCore.MainForm?.RecordUndoProperty(el.Smooth, el.Smooth.DesignValue, chkSmooth.Checked);
                el.Smooth.DesignValue = chkSmooth.Checked;

                GlobalCore.MainForm?.SetChangeFlag();
            }
        }

        /// <summary>
        /// This handler refreshes the parent after the store, so the Custom text reaches the
        /// preview as the user types.
        /// </summary>
        private void tbCustom_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            if (_Element is ITStaticStatus el)
            {
                GlobalCore.MainForm?.RecordUndoProperty(el.CustomFormat, el.CustomFormat.DesignValue, tbCustom.EditValue);
                el.CustomFormat.DesignValue = tbCustom.Text;

                GlobalCore.MainForm?.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        private void fnCustom_Click(object sender, EventArgs e)
        {
            if (_Element is ITStaticStatus el)
            {
                GlobalCore.MainForm?.AddScriptEditorForm(el.CustomFormat, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void spinMaxValue_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            if (_Element is ITStaticStatus el)
            {
                GlobalCore.MainForm?.RecordUndoProperty(el.MaxValue, el.MaxValue.DesignValue, (int)spinMaxValue.Value);
                el.MaxValue.DesignValue = (int)spinMaxValue.Value;

                GlobalCore.MainForm?.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        private void fnMaxValue_Click(object sender, EventArgs e)
        {
            if (_Element is ITStaticStatus el)
            {
                GlobalCore.MainForm?.AddScriptEditorForm(el.MaxValue, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void spinMinValue_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            if (_Element is ITStaticStatus el)
            {
                GlobalCore.MainForm?.RecordUndoProperty(el.MinValue, el.MinValue.DesignValue, (int)spinMinValue.Value);
                el.MinValue.DesignValue = (int)spinMinValue.Value;

                GlobalCore.MainForm?.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        private void fnMinValue_Click(object sender, EventArgs e)
        {
            if (_Element is ITStaticStatus el)
            {
                GlobalCore.MainForm?.AddScriptEditorForm(el.MinValue, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// The wizard sets the battery defaults on the element. The parent refresh then reloads
        /// those values into every editor on this panel.
        /// </summary>
        private void btnDefaultStyle_Click(object sender, EventArgs e)
        {
            if (_Element is ITStaticStatus el)
            {
                StatusBatteryWizard.SetBatteryDefaults(el);

                GlobalCore.MainForm?.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        private void spinCornerRadius_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            if (_Element is ITStaticStatus el)
            {
                GlobalCore.MainForm?.RecordUndoProperty(el.CornerRadius, el.CornerRadius.DesignValue, (int)spinCornerRadius.Value);
                el.CornerRadius.DesignValue = (int)spinCornerRadius.Value;

                GlobalCore.MainForm?.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// This handler runs even while _bFormLoading is set. During a load it still stores the
        /// value and records undo, and it leaves out only the change flag. The value cast to
        /// ElementAlignment is the enum member that FillTextAlignmentCombo added as the item value.
        /// </summary>
        private void cbTextAlignment_SelectedValueChanged(object sender, EventArgs e)
        {
            if (_Element is ITStaticStatus el)
            {
                GlobalCore.MainForm?.RecordUndoProperty(el.TextAlignment, el.TextAlignment.DesignValue, (ITElement.ElementAlignment)cbTextAlignment.EditValue);
                el.TextAlignment.DesignValue = (ITElement.ElementAlignment)cbTextAlignment.EditValue;
                if (!_bFormLoading)
                    GlobalCore.MainForm?.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }

        }

        /// <summary>
        /// The script editor opens on the TextAlignment property, which is also the property whose
        /// state sets this button's image in UpdateStatus.
        /// </summary>
        private void fnTextAlignment_Click(object sender, EventArgs e)
        {
            if (_Element is ITStaticStatus el)
            {
                GlobalCore.MainForm?.AddScriptEditorForm(el.TextAlignment, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        #endregion
    }
}
