/*
 * Property panel that edits a table report object and one selected cell of it, writing each
 * control change straight into the model's DesignValue fields. _object and _report come from the
 * base class, and _TableCell holds the cell being edited; SetContainedObject, Add and Delete
 * switch it. Table values load in the Load event, while cell values and enabled state load in
 * UpdateStatus. Each load raises _bFormLoading so the change handlers leave the model alone. A
 * change handler records an undo entry with the old and new value before assigning, then sets the
 * main form's change flag and usually asks the parent editor to redraw and refresh. The small fn
 * buttons open a script editor bound to the matching property rather than editing a fixed value.
 */
#region

using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorsaTec;
using EvneNex.Elements;
using EvneNex.Reports;
using ValsaRio.ucPromptLayout;

#endregion

namespace ValsaRio.ucReportEditor
{
    /// <summary>
    /// Starts with no cell selected; until SetContainedObject or Add picks one, _TableCell is null
    /// and the four cell groups stay disabled.
    /// </summary>
    class ucReportEditor_Table : ucReportEditor_Base
    {
        //-----------------------------------------------------------------
        //> Global Variables
        //-----------------------------------------------------------------
        //^^^
        private ITReportObject_TableCell _TableCell = null;

        //-----------------------------------------------------------------
        //> Constructors / Dispatchers
        //-----------------------------------------------------------------
        //^^^
        public ucReportEditor_Table()
        {
            // Parameterless form used by the designer; _object and _report are left as the base
            // sets them, so Load finds no table unless they are assigned elsewhere.
            InitializeComponent();
        }

        //^^^
        public ucReportEditor_Table(ITReport Report, ITReportObject Obj)
        {
            InitializeComponent();

            // The table object and its report are kept for the life of the panel; the Load
            // handler, UpdateStatus and every change handler read them back through these base
            // fields.
            _object = Obj;
            _report = Report;
        }

        //-----------------------------------------------------------------
        //> Public Functions
        //-----------------------------------------------------------------
        //^^^
        public override void Initialize(frmReportEditor frmParent)
        {
            // Kept so the change handlers can ask the parent editor to redraw and refresh; every
            // use checks it for null first.
            _ParentForm = frmParent;

            //----

            _bFormLoading = true;

            // An exception during setup is logged and swallowed, so the panel still opens with
            // whatever was filled in before the failure.
            try
            {
                //----
                //> set combo controls
                //----

                FillFontCombo();
                // Both combos are filled only here, so Initialize must run before UpdateStatus
                // assigns cell values to them, otherwise their item lists are still empty when a
                // value is selected.
                FillTextAlignmentCombo();

                //----
                //> set tooltip control
                //----

                fnBorderColor.ToolTipController = tooltipCtrl;
                // All function buttons share one tooltip controller, whose BeforeShow handler asks
                // the hovered button for its tooltip.
                fnBorderWidth.ToolTipController = tooltipCtrl;

                fnBackgroundColor.ToolTipController = tooltipCtrl;

                fnHidden.ToolTipController = tooltipCtrl;

                fnCellBorderColor.ToolTipController = tooltipCtrl;
                fnCellBorderWidth.ToolTipController = tooltipCtrl;

                fnFont.ToolTipController = tooltipCtrl;
                fnFontBold.ToolTipController = tooltipCtrl;
                fnFontHeight.ToolTipController = tooltipCtrl;
                fnFontItalic.ToolTipController = tooltipCtrl;
                fnFontUnderline.ToolTipController = tooltipCtrl;

                fnSampleText.ToolTipController = tooltipCtrl;
                fnTextAlignment.ToolTipController = tooltipCtrl;
                fnTextColor.ToolTipController = tooltipCtrl;

                //----
                //> set as table controls
                //----

                var tableElement = _object as ITReportObject_Table;
                // Only the three table-level buttons are bound here; the cell-level buttons are
                // rebound in UpdateStatus each time _TableCell changes. Nothing is bound when
                // _object isn't a table.
                if (tableElement != null)
                {
                    fnBorderColor.SetProperty(tableElement.BorderColor);
                    fnBorderWidth.SetProperty(tableElement.BorderWidth);
                    fnHidden.SetProperty(tableElement.ObjectHidden);
                }

                //----
                //> other defaults
                //----

                _TableCell = null;
            }
            catch (Exception ex)
            {
                // The error is only logged; the caller gets no sign that setup stopped early.
                ErrorLogging.LogException(ex);
            }

            // Cleared after the try block, so a logged failure can't leave every change handler
            // muted.
            _bFormLoading = false;
        }

        //-----------------------------------------------------------------
        //> Event Handling : Form
        //-----------------------------------------------------------------
        //^^^
        private void ucReportEditor_Table_Load(object sender, EventArgs e)
        {
            // Nothing is loaded when _object isn't a table, and UpdateStatus is then not called
            // from here either.
            var tableElement = _object as ITReportObject_Table;
            if (tableElement != null)
            {
                // The values are loaded here rather than in Initialize, once the control has been
                // created. _bFormLoading is raised while they are assigned, so the change handlers
                // ignore these assignments.
                _bFormLoading = true;
                // Only DesignValue is shown in these editors; a script attached through an fn
                // button shows up in that button's image, not in the editor beside it.
                tbTable.Text = tableElement.TableName.DesignValue;
                chkHidden.Checked = tableElement.ObjectHidden.DesignValue;

                //----

                colorBorderColor.Color = tableElement.BorderColor.DesignValue;
                trackbarBorderWidth.Value = tableElement.BorderWidth.DesignValue;
                // The picker's automatic color is the property's default value, so picking
                // Automatic restores the default border color.
                colorBorderColor.Properties.AutomaticColor = tableElement.BorderColor.DefaultValue;

                // Transparent is removed from the Web palette of colorBorderColor,
                // colorCellBorderColor and colorText; colorBackground keeps it, so only the cell
                // background can be set transparent from this panel.
                colorBorderColor.RemoveColorByName("Web", "Transparent");

                colorCellBorderColor.RemoveColorByName("Web", "Transparent");
                colorText.RemoveColorByName("Web", "Transparent");
                // Cleared before UpdateStatus, which raises and clears the flag itself around its
                // own assignments.
                _bFormLoading = false;

                //----

                UpdateStatus();
            }
        }

        //-----------------------------------------------------------------
        //> Status
        //-----------------------------------------------------------------
        //^^^
        public override void UpdateStatus()
        {
            // Custom colors are reloaded into all four pickers on every refresh, so a color saved
            // from one picker appears in the others the next time the panel refreshes.
            colorBorderColor.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            colorBackground.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            colorCellBorderColor.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            colorText.Properties.CustomColors = GlobalHelpers.LoadCustomColors();

            // Table button images are refreshed even when no cell is selected.
            var tableElement = _object as ITReportObject_Table;
            if (tableElement != null)
            {
                // The returned index picks an image from ilFunction, which holds a plain function
                // image at 0 and a checked one at 1.
                fnBorderColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(tableElement.BorderColor);
                fnBorderWidth.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(tableElement.BorderWidth);
                fnHidden.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(tableElement.ObjectHidden);
            }

            //----

            if (_TableCell != null)
            {
                // Cell values are assigned under the flag so these assignments don't fire the
                // change handlers, record undo entries or mark the report changed.
                _bFormLoading = true;
                // UseFixedText maps to the radio values F and V; assigning it also fires
                // rbDataType_SelectedIndexChanged, which switches the field editor's visibility
                // even while the flag is raised.
                rbDataType.EditValue = _TableCell.UseFixedText.DesignValue ? "F" : "V";
                popupFixedText.Text = _TableCell.FixedText.DesignValue;
                tbTableField.Text = _TableCell.VariableField.DesignValue;
                cbTextAlignment.EditValue = _TableCell.TextAlignment.DesignValue;
                colorText.Color = _TableCell.TextColor.DesignValue;
                colorBackground.Color = _TableCell.BackgroundColor.DesignValue;
                colorCellBorderColor.Color = _TableCell.BorderColor.DesignValue;
                trackCellBorderWidth.Value = _TableCell.BorderWidth.DesignValue;
                cbFontSelection.EditValue = _TableCell.FontSelection.DesignValue;
                chkFontBold.Checked = _TableCell.FontBold.DesignValue;
                chkFontItalic.Checked = _TableCell.FontItalic.DesignValue;
                chkFontUnderline.Checked = _TableCell.FontUnderline.DesignValue;
                // FontHeight goes into a spin editor limited to whole numbers from 1 to 999.
                spinFontHeight.Value = _TableCell.FontHeight.DesignValue;
                _bFormLoading = false;

                //----

                fnBackgroundColor.SetProperty(_TableCell.BackgroundColor);
                // Cell buttons are rebound on every refresh because _TableCell may now be a
                // different cell than on the last call.
                fnCellBorderColor.SetProperty(_TableCell.BorderColor);
                fnCellBorderWidth.SetProperty(_TableCell.BorderWidth);
                fnFont.SetProperty(_TableCell.FontSelection);
                fnFontBold.SetProperty(_TableCell.FontBold);
                fnFontHeight.SetProperty(_TableCell.FontHeight);
                fnFontItalic.SetProperty(_TableCell.FontItalic);
                fnFontUnderline.SetProperty(_TableCell.FontUnderline);
                fnSampleText.SetProperty(_TableCell.FixedText);
                fnTextAlignment.SetProperty(_TableCell.TextAlignment);
                fnTextColor.SetProperty(_TableCell.TextColor);

                //----

                fnBackgroundColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_TableCell.BackgroundColor);
                fnCellBorderColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_TableCell.BorderColor);
                fnCellBorderWidth.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_TableCell.BorderWidth);
                fnFont.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_TableCell.FontSelection);
                fnFontBold.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_TableCell.FontBold);
                fnFontHeight.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_TableCell.FontHeight);
                fnFontItalic.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_TableCell.FontItalic);
                fnFontUnderline.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_TableCell.FontUnderline);
                fnSampleText.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_TableCell.FixedText);
                fnTextAlignment.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_TableCell.TextAlignment);
                fnTextColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_TableCell.TextColor);

                //----

                grpText.Enabled = true;
                // The cell groups open only while a cell is selected; once Delete removes the last
                // cell, _TableCell is null and the else branch locks them.
                grpColors.Enabled = true;
                grpBorder.Enabled = true;
                grpFont.Enabled = true;
            }
            else
            {
                // A null _TableCell also results when SetContainedObject receives any object that
                // isn't a table cell.
                grpText.Enabled = false;
                grpColors.Enabled = false;
                grpBorder.Enabled = false;
                grpFont.Enabled = false;
            }

            //---

            FillRelativeCombo();

            //----
            //> disable while simulator is active
            //----

            var bSimulate = GlobalCore.MainForm != null && GlobalCore.MainForm.IsSimulatorActive();
            // Most editors are disabled while the simulator runs; chkHidden, cbRelativeTo and the
            // fn buttons are not in this list and keep their state.
            tbTable.Enabled = !bSimulate;
            colorBorderColor.Enabled = !bSimulate;
            trackbarBorderWidth.Enabled = !bSimulate;

            btnAddCell.Enabled = !bSimulate;
            // Delete needs at least two cells, so this panel never removes a table's last cell:
            // with two cells the button is enabled, with one it is not.
            btnDeleteCell.Enabled = !bSimulate && tableElement.listCells.Count > 1;

            rbDataType.Enabled = !bSimulate;
            popupFixedText.Enabled = !bSimulate;
            tbTableField.Enabled = !bSimulate;
            cbTextAlignment.Enabled = !bSimulate;
            colorText.Enabled = !bSimulate;
            colorBackground.Enabled = !bSimulate;
            colorCellBorderColor.Enabled = !bSimulate;
            trackCellBorderWidth.Enabled = !bSimulate;
            cbFontSelection.Enabled = !bSimulate;
            spinFontHeight.Enabled = !bSimulate;
            chkFontBold.Enabled = !bSimulate;
            chkFontItalic.Enabled = !bSimulate;
            chkFontUnderline.Enabled = !bSimulate;
        }

        //-----------------------------------------------------------------
        //> Event Handling : RelativeTo - Combo
        //-----------------------------------------------------------------
        //^^^
        private void FillRelativeCombo()
        {
            // The flag is raised while the list is rebuilt so selecting the current value doesn't
            // write back through cbRelativeTo_SelectedIndexChanged. It is set to false on exit
            // rather than restored, so a caller can't rely on the flag staying raised after this
            // call.
            _bFormLoading = true;
            {
                // Rebuilt from scratch on each call, so tables added, removed or renamed in the
                // report appear after the next UpdateStatus.
                cbRelativeTo.Properties.Items.Clear();
                if (cbRelativeTo.Properties.Items.Count == 0)
                {
                    cbRelativeTo.Properties.Items.Add("");
                }

                // Scans every report object and keeps only tables, this table included.
                int count = _report.listReportObjects.Count;
                for (var i = 0; i < count; i++)
                {
                    if (_report.listReportObjects.GetObjectAt(i) is ITReportObject_Table otherTable)
                    {
                        var RelativeObject = otherTable.TableName.DesignValue;
                        // Names are added once each: two tables both named T1 give a single T1
                        // entry.
                        if (!cbRelativeTo.Properties.Items.Contains(RelativeObject))
                        {
                            cbRelativeTo.Properties.Items.Add(RelativeObject);
                        }
                    }
                }

                // Selects the entry matching the stored RelativeTo name while the flag is still
                // raised, so no undo entry is recorded.
                cbRelativeTo.SelectedItem = _object.RelativeTo.DesignValue;
            }
            _bFormLoading = false;
        }

        //-----------------------------------------------------------------
        //> Event Handling : Font - Combo
        //-----------------------------------------------------------------
        //^^^
        private void FillFontCombo()
        {
            // Items come from the FontOptions enum, so EditValue holds an enum value that
            // cbFontSelection_SelectedIndexChanged casts straight back.
            cbFontSelection.Properties.Items.AddEnum(typeof(ITReport.FontOptions));
        }

        //-----------------------------------------------------------------
        //> Event Handling : TextAlignment - Combo
        //-----------------------------------------------------------------
        //^^^
        private void FillTextAlignmentCombo()
        {
            // Alignment items come from the ElementAlignment enum.
            cbTextAlignment.Properties.Items.AddEnum(typeof(ITElement.ElementAlignment));
            foreach (DevExpress.XtraEditors.Controls.ImageComboBoxItem item in cbTextAlignment.Properties.Items)
            {
                // Each item's image is its enum's integer value, so the enum order must match
                // ilAlignment's nine images: value 0 shows the upper-left image, 4 the center and
                // 8 the lower-right.
                item.ImageIndex = (int)item.Value;
            }
        }

        //-----------------------------------------------------------------
        //> Event Handling : Containers
        //-----------------------------------------------------------------
        //^^^
        public override void SetContainedObject(ITReportObject Obj)
        {
            // A non-cell object, or null, leaves _TableCell null, which UpdateStatus treats as no
            // selection.
            _TableCell = Obj as ITReportObject_TableCell;
            // Refreshing at once loads the new cell into the editors and rebinds the cell buttons
            // to its properties.
            UpdateStatus();
        }

        //-----------------------------------------------------------------
        //> Event Handling : TableName
        //-----------------------------------------------------------------
        //^^^
        private void tbTable_EditValueChanged(object sender, EventArgs e)
        {
            // Ignores changes made while values are being loaded into the controls.
            if (_bFormLoading) return;
            var tableElement = _object as ITReportObject_Table;
            if (tableElement != null)
            {
                // The undo entry is recorded before the assignment so it captures the old
                // DesignValue together with the new text; every change handler below follows this
                // order.
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(tableElement.TableName, tableElement.TableName.DesignValue, tbTable.Text);
                tableElement.TableName.DesignValue = tbTable.Text;
                // A rename only sets the change flag; no redraw or parent refresh is requested.
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
            }
        }

        //-----------------------------------------------------------------
        //> Event Handling : BorderColor
        //-----------------------------------------------------------------
        //^^^
        private void colorBorderColor_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;

            var tableElement = _object as ITReportObject_Table;
            if (tableElement != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(tableElement.BorderColor, tableElement.BorderColor.DesignValue, colorBorderColor.Color);
                tableElement.BorderColor.DesignValue = colorBorderColor.Color;

                // The picker's custom palette is saved on each change, and UpdateStatus loads it
                // back into all four pickers.
                GlobalHelpers.SaveCustomColors(colorBorderColor.Properties.CustomColors);

                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                // The parent editor redraws the layout, then refreshes its own status.
                if (_ParentForm != null) _ParentForm.ForceRedraw();
                if (_ParentForm != null) _ParentForm.UpdateStatus();
            }
        }

        //^^^
        private void fnBorderColor_Click(object sender, EventArgs e)
        {
            // The fn buttons skip the _bFormLoading check, since they only open an editor and
            // change nothing in this panel.
            var tableElement = _object as ITReportObject_Table;
            if (tableElement != null)
            {
                // Opens a script editor on the BorderColor property object itself, with the script
                // language every fn button in this panel passes.
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(tableElement.BorderColor, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        //-----------------------------------------------------------------
        //> Event Handling : BorderWidth
        //-----------------------------------------------------------------
        //^^^
        private void trackbarBorderWidth_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;
            var tableElement = _object as ITReportObject_Table;
            if (tableElement != null)
            {
                // trackbarBorderWidth.Value is an int and is stored directly as the table's own
                // border width.
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(tableElement.BorderWidth, tableElement.BorderWidth.DesignValue, trackbarBorderWidth.Value);
                tableElement.BorderWidth.DesignValue = trackbarBorderWidth.Value;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                if (_ParentForm != null) _ParentForm.ForceRedraw();
                if (_ParentForm != null) _ParentForm.UpdateStatus();
            }
        }

        //^^^
        private void fnBorderWidth_Click(object sender, EventArgs e)
        {
            var tableElement = _object as ITReportObject_Table;
            if (tableElement != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(tableElement.BorderWidth, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        //-----------------------------------------------------------------
        //> Event Handling : AddCell
        //-----------------------------------------------------------------
        //^^^
        private void btnAddCell_Click(object sender, EventArgs e)
        {
            // Add works without a selected cell; it always creates a fresh cell.
            var tableElement = _object as ITReportObject_Table;
            if (tableElement != null)
            {
                //----
                //> create new cell and add to table
                //----

                var NewCell = new ITReportObject_TableCell();
                // The default size depends on the report units. The centimeter values are the inch
                // ones times 2.54: 0.25 in gives 0.635 cm and 0.5 in gives 1.27 cm. Units other
                // than these three leave the sizes the cell was constructed with.
                switch (_report.ReportUnits.DesignValue)
                {
                    case ITReport.ReportUnitsEnum.Inches:
                        // Left and Top start at zero in every unit.
                        NewCell.Left.DesignValue = 0.0;
                        NewCell.Top.DesignValue = 0.0;
                        NewCell.Height.DesignValue = 0.25;
                        NewCell.Width.DesignValue = 0.50;
                        break;

                    case ITReport.ReportUnitsEnum.Centimeters:
                        NewCell.Left.DesignValue = 0.0;
                        NewCell.Top.DesignValue = 0.0;
                        NewCell.Height.DesignValue = 0.635;
                        NewCell.Width.DesignValue = 1.27;
                        break;

                    // In pixels the cell is 100 wide and 20 high, a 5:1 ratio unlike the 2:1 of
                    // the inch and centimeter sizes.
                    case ITReport.ReportUnitsEnum.Pixels:
                        NewCell.Left.DesignValue = 0.0;
                        NewCell.Top.DesignValue = 0.0;
                        NewCell.Height.DesignValue = 20.0;
                        NewCell.Width.DesignValue = 100.0;
                        break;
                }

                // The new cell is appended at the end of listCells and becomes the selected cell;
                // no undo entry is recorded for adding a cell.
                tableElement.listCells.Add(NewCell);
                _TableCell = NewCell;

                //----
                //> updates
                //----

                if (_ParentForm != null) _ParentForm.SetContainedObjectToUserControl(_TableCell);
                // The report is marked changed, then redrawn and the parent refreshed so the new
                // cell shows.
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                if (_ParentForm != null) _ParentForm.ForceRedraw();
                if (_ParentForm != null) _ParentForm.UpdateStatus();
            }
        }

        //-----------------------------------------------------------------
        //> Event Handling : DeleteCell
        //-----------------------------------------------------------------
        //^^^
        private void btnDeleteCell_Click(object sender, EventArgs e)
        {
            // Nothing changes unless the user answers Yes; the prompt also appears with no cell
            // selected, and Yes then does nothing.
            if (XtraMessageBox.Show(Properties.Resources.TableCellDelete_Confirm, Properties.Resources.TableCellDelete_ConfirmTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                var tableElement = _object as ITReportObject_Table;
                // Both a table and a selected cell are needed before anything is removed.
                if (tableElement != null && _TableCell != null)
                {
                    // Removing a cell records no undo entry.
                    tableElement.listCells.RemoveObject(_TableCell);

                    // After removal the first remaining cell is selected, whatever the deleted
                    // cell's position: deleting the third of four cells selects the first.
                    if (tableElement.listCells.Count > 0)
                    {
                        _TableCell = tableElement.listCells.GetObjectAt(0) as ITReportObject_TableCell;
                    }
                    else
                    {
                        // Reached only when the table ends up with no cells; the cell groups then
                        // disable on the next refresh.
                        _TableCell = null;
                    }

                    //----
                    //> updates
                    //----

                    if (_ParentForm != null) _ParentForm.SetContainedObjectToUserControl(_TableCell);
                    if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                    if (_ParentForm != null) _ParentForm.ForceRedraw();
                    if (_ParentForm != null) _ParentForm.UpdateStatus();
                }
            }
        }

        //-----------------------------------------------------------------
        //> Event Handling : FixedText
        //-----------------------------------------------------------------
        //^^^
        private void popupFixedText_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;

            if (_TableCell != null)
            {
                // popupFixedText.Text is either what was typed or the memo text returned by
                // QueryResultValue when the popup closed.
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(_TableCell.FixedText, _TableCell.FixedText.DesignValue, popupFixedText.Text);
                _TableCell.FixedText.DesignValue = popupFixedText.Text;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                if (_ParentForm != null) _ParentForm.ForceRedraw();
            }
        }

        //^^^
        private void popupFixedText_Properties_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Before the popup opens the memo is seeded with the editor's current text, so
            // multi-line text can be edited in place.
            memoEditFixedText.Text = ((TextEdit)sender).Text;
        }

        //^^^
        private void popupFixedText_Properties_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            // When the popup closes the memo text becomes the editor's value, which raises
            // EditValueChanged and saves it to FixedText.
            e.Value = memoEditFixedText.Text;
        }

        //^^^
        private void tbTableField_TextChanged(object sender, EventArgs e)
        {
            // Wired to EditValueChanged, not TextChanged, despite its name.
            if (_bFormLoading) return;

            if (_TableCell != null)
            {
                // VariableField holds the field name typed here; its editor is visible only in
                // Table Value mode.
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(_TableCell.VariableField, _TableCell.VariableField.DesignValue, tbTableField.Text);
                _TableCell.VariableField.DesignValue = tbTableField.Text;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
            }
        }

        //^^^
        private void rbDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Label text and visibility are switched before the loading check, so they also follow
            // values set by UpdateStatus.
            if (GlobalHelpers.SafeString(rbDataType.EditValue) == "F")
            {
                // Fixed Text mode hides the field editor; the text box then holds the text that is
                // printed.
                lbFixedText.Text = "Fixed Text:";
                lbVariable.Visible = false;
                tbTableField.Visible = false;
            }
            else
            {
                // Table Value mode shows the field editor and relabels the text box as sample
                // text.
                lbFixedText.Text = "Sample Text:";
                lbVariable.Visible = true;
                tbTableField.Visible = true;
            }

            //----

            if (_bFormLoading) return;
            if (_TableCell != null)
            {
                // Any value other than F counts as table-value mode.
                bool bUseFixedText = GlobalHelpers.SafeString(rbDataType.EditValue) == "F";
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(_TableCell.UseFixedText, _TableCell.UseFixedText.DesignValue, bUseFixedText);
                _TableCell.UseFixedText.DesignValue = bUseFixedText;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
            }
        }

        //^^^
        private void fnSampleText_Click(object sender, EventArgs e)
        {
            if (_TableCell != null)
            {
                // FixedText's script is edited from the sample text button in either mode.
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(_TableCell.FixedText, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        //-----------------------------------------------------------------
        //> Event Handling : TextAlignment
        //-----------------------------------------------------------------
        //^^^
        private void cbTextAlignment_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;
            if (_TableCell != null)
            {
                // EditValue is cast straight to ElementAlignment, relying on the items added in
                // FillTextAlignmentCombo.
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(_TableCell.TextAlignment, _TableCell.TextAlignment.DesignValue, (ITElement.ElementAlignment)cbTextAlignment.EditValue);
                _TableCell.TextAlignment.DesignValue = (ITElement.ElementAlignment)cbTextAlignment.EditValue;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                if (_ParentForm != null) _ParentForm.ForceRedraw();
                if (_ParentForm != null) _ParentForm.UpdateStatus();
            }
        }

        //^^^
        private void fnTextAlignment_Click(object sender, EventArgs e)
        {
            if (_TableCell != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(_TableCell.TextAlignment, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        //-----------------------------------------------------------------
        //> Event Handling : TextColor
        //-----------------------------------------------------------------
        //^^^
        private void colorText_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;
            if (_TableCell != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(_TableCell.TextColor, _TableCell.TextColor.DesignValue, colorText.Color);
                _TableCell.TextColor.DesignValue = colorText.Color;

                GlobalHelpers.SaveCustomColors(colorText.Properties.CustomColors);

                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                if (_ParentForm != null) _ParentForm.ForceRedraw();
                if (_ParentForm != null) _ParentForm.UpdateStatus();
            }
        }

        //^^^
        private void fnTextColor_Click(object sender, EventArgs e)
        {
            if (_TableCell != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(_TableCell.TextColor, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        //-----------------------------------------------------------------
        //> Event Handling : BackgroundColor
        //-----------------------------------------------------------------
        //^^^
        private void colorBackground_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;
            if (_TableCell != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(_TableCell.BackgroundColor, _TableCell.BackgroundColor.DesignValue, colorBackground.Color);
                _TableCell.BackgroundColor.DesignValue = colorBackground.Color;

                GlobalHelpers.SaveCustomColors(colorBackground.Properties.CustomColors);

                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                if (_ParentForm != null) _ParentForm.ForceRedraw();
                if (_ParentForm != null) _ParentForm.UpdateStatus();
            }
        }

        //^^^
        private void fnBackgroundColor_Click(object sender, EventArgs e)
        {
            if (_TableCell != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(_TableCell.BackgroundColor, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        //-----------------------------------------------------------------
        //> Event Handling : CellBorderColor
        //-----------------------------------------------------------------
        //^^^
        private void colorCellBorderColor_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;

            if (_TableCell != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(_TableCell.BorderColor, _TableCell.BorderColor.DesignValue, colorCellBorderColor.Color);
                _TableCell.BorderColor.DesignValue = colorCellBorderColor.Color;

                GlobalHelpers.SaveCustomColors(colorCellBorderColor.Properties.CustomColors);

                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                if (_ParentForm != null) _ParentForm.ForceRedraw();
                if (_ParentForm != null) _ParentForm.UpdateStatus();
            }
        }

        //^^^
        private void fnCellBorderColor_Click(object sender, EventArgs e)
        {
            if (_TableCell != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(_TableCell.BorderColor, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        //-----------------------------------------------------------------
        //> Event Handling : CellBorderWidth
        //-----------------------------------------------------------------
        //^^^
        private void trackCellBorderWidth_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;
            if (_TableCell != null)
            {
                // The cell border width is separate from the table's own BorderWidth edited by
                // trackbarBorderWidth.
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(_TableCell.BorderWidth, _TableCell.BorderWidth.DesignValue, trackCellBorderWidth.Value);
                _TableCell.BorderWidth.DesignValue = trackCellBorderWidth.Value;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                if (_ParentForm != null) _ParentForm.ForceRedraw();
                if (_ParentForm != null) _ParentForm.UpdateStatus();
            }
        }

        //^^^
        private void fnCellBorderWidth_Click(object sender, EventArgs e)
        {
            if (_TableCell != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(_TableCell.BorderWidth, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        //-----------------------------------------------------------------
        //> Event Handling : FontSelection
        //-----------------------------------------------------------------
        //^^^
        private void cbFontSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;
            if (_TableCell != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(_TableCell.FontSelection, _TableCell.FontSelection.DesignValue, (ITReport.FontOptions)cbFontSelection.EditValue);
                _TableCell.FontSelection.DesignValue = (ITReport.FontOptions)cbFontSelection.EditValue;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                if (_ParentForm != null) _ParentForm.ForceRedraw();
                if (_ParentForm != null) _ParentForm.UpdateStatus();
            }
        }

        //^^^
        private void fnFont_Click(object sender, EventArgs e)
        {
            if (_TableCell != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(_TableCell.FontSelection, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        //-----------------------------------------------------------------
        //> Event Handling : FontHeight
        //-----------------------------------------------------------------
        //^^^
        private void spinFontHeight_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;
            if (_TableCell != null)
            {
                // Spin values are decimal; IsFloatValue is off, so the int cast receives whole
                // numbers.
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(_TableCell.FontHeight, _TableCell.FontHeight.DesignValue, (int)spinFontHeight.Value);
                _TableCell.FontHeight.DesignValue = (int)spinFontHeight.Value;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                if (_ParentForm != null) _ParentForm.ForceRedraw();
                if (_ParentForm != null) _ParentForm.UpdateStatus();
            }
        }

        //^^^
        private void fnFontHeight_Click(object sender, EventArgs e)
        {
            if (_TableCell != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(_TableCell.FontHeight, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        //-----------------------------------------------------------------
        //> Event Handling : FontBold
        //-----------------------------------------------------------------
        //^^^
        private void chkFontBold_CheckedChanged(object sender, EventArgs e)
        {
            // Bold, Italic and Underline are independent flags, so any combination can be stored
            // on a cell.
            if (_bFormLoading) return;
            if (_TableCell != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(_TableCell.FontBold, _TableCell.FontBold.DesignValue, chkFontBold.Checked);
                _TableCell.FontBold.DesignValue = chkFontBold.Checked;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                if (_ParentForm != null) _ParentForm.ForceRedraw();
                if (_ParentForm != null) _ParentForm.UpdateStatus();
            }
        }

        //^^^
        private void fnFontBold_Click(object sender, EventArgs e)
        {
            if (_TableCell != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(_TableCell.FontBold, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        //-----------------------------------------------------------------
        //> Event Handling : FontItalic
        //-----------------------------------------------------------------
        //^^^
        private void chkFontItalic_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;
            if (_TableCell != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(_TableCell.FontItalic, _TableCell.FontItalic.DesignValue, chkFontItalic.Checked);
                _TableCell.FontItalic.DesignValue = chkFontItalic.Checked;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                if (_ParentForm != null) _ParentForm.ForceRedraw();
                if (_ParentForm != null) _ParentForm.UpdateStatus();
            }
        }

        //^^^
        private void fnFontItalic_Click(object sender, EventArgs e)
        {
            if (_TableCell != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(_TableCell.FontItalic, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        //-----------------------------------------------------------------
        //> Event Handling : FontUnderline
        //-----------------------------------------------------------------
        //^^^
        private void chkFontUnderline_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;
            if (_TableCell != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(_TableCell.FontUnderline, _TableCell.FontUnderline.DesignValue, chkFontUnderline.Checked);
                _TableCell.FontUnderline.DesignValue = chkFontUnderline.Checked;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                if (_ParentForm != null) _ParentForm.ForceRedraw();
                if (_ParentForm != null) _ParentForm.UpdateStatus();
            }
        }

        //^^^
        private void fnFontUnderline_Click(object sender, EventArgs e)
        {
            if (_TableCell != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(_TableCell.FontUnderline, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        //-----------------------------------------------------------------
        //> Event Handling : ObjectHidden
        //-----------------------------------------------------------------
        //^^^
        private void chkHidden_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;
            var tableElement = _object as ITReportObject_Table;
            if (tableElement != null)
            {
                // ObjectHidden belongs to the table, not the cell, and is edited from the top
                // group.
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(tableElement.ObjectHidden, tableElement.ObjectHidden.DesignValue, chkHidden.Checked);
                tableElement.ObjectHidden.DesignValue = chkHidden.Checked;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                if (_ParentForm != null) _ParentForm.ForceRedraw();
                if (_ParentForm != null) _ParentForm.UpdateStatus();
            }
        }

        //^^^
        private void fnHidden_Click(object sender, EventArgs e)
        {
            var tableElement = _object as ITReportObject_Table;
            if (tableElement != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(tableElement.ObjectHidden, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        //-----------------------------------------------------------------
        //> Event Handling : RelativeTo Property
        //-----------------------------------------------------------------
        //^^^
        private void cbRelativeTo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading) return;

            var tableElement = _object as ITReportObject_Table;
            if (tableElement != null)
            {
                // The chosen table is stored by the name shown in the list, which is that table's
                // TableName.
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(tableElement.RelativeTo, tableElement.RelativeTo.DesignValue, cbRelativeTo.Text);
                tableElement.RelativeTo.DesignValue = cbRelativeTo.Text;
                // Only a redraw follows; the parent isn't asked to refresh here.
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                if (_ParentForm != null) _ParentForm.ForceRedraw();
            }
        }

        //-----------------------------------------------------------------
        //> Event Handling : ToolTips
        //-----------------------------------------------------------------
        //^^^
        private void tooltipCtrl_BeforeShow(object sender, DevExpress.Utils.ToolTipControllerShowEventArgs e)
        {
            // Applies only to function buttons; tooltips of other controls go through unchanged.
            if (e.SelectedObject is PropertyScriptToolTipButton toolTipButton)
            {
                DevExpress.Utils.SuperToolTip theToolTip = toolTipButton.GetToolTip();
                if (theToolTip == null)
                {
                    // With no tooltip available the popup is suppressed rather than shown empty.
                    e.Show = false;
                }
                else
                {
                    e.SuperTip = theToolTip;
                }
            }
        }

        //-----------------------------------------------------------------
        //> Component Designer
        //-----------------------------------------------------------------
        //^^^
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the image lists and tooltip controller
            // created with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //^^^
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucReportEditor_Table));
            ilFunction = new System.Windows.Forms.ImageList(components);
            tooltipCtrl = new DevExpress.Utils.ToolTipController(components);
            ilAlignment = new System.Windows.Forms.ImageList(components);
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            fnHidden = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            labelControl7 = new DevExpress.XtraEditors.LabelControl();
            chkHidden = new DevExpress.XtraEditors.CheckEdit();
            tbTable = new DevExpress.XtraEditors.TextEdit();
            lbTable = new DevExpress.XtraEditors.LabelControl();
            groupControl3 = new DevExpress.XtraEditors.GroupControl();
            colorBorderColor = new ZColorPickEdit();
            labelControl13 = new DevExpress.XtraEditors.LabelControl();
            fnBorderColor = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            trackbarBorderWidth = new DevExpress.XtraEditors.TrackBarControl();
            labelControl14 = new DevExpress.XtraEditors.LabelControl();
            fnBorderWidth = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            groupControl2 = new DevExpress.XtraEditors.GroupControl();
            grpFont = new DevExpress.XtraEditors.GroupControl();
            cbFontSelection = new DevExpress.XtraEditors.ImageComboBoxEdit();
            fnFontUnderline = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            chkFontUnderline = new DevExpress.XtraEditors.CheckEdit();
            fnFontItalic = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            fnFontBold = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            chkFontItalic = new DevExpress.XtraEditors.CheckEdit();
            chkFontBold = new DevExpress.XtraEditors.CheckEdit();
            fnFontHeight = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            spinFontHeight = new DevExpress.XtraEditors.SpinEdit();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            fnFont = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            grpBorder = new DevExpress.XtraEditors.GroupControl();
            colorCellBorderColor = new ZColorPickEdit();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            fnCellBorderColor = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            trackCellBorderWidth = new DevExpress.XtraEditors.TrackBarControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            fnCellBorderWidth = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            grpColors = new DevExpress.XtraEditors.GroupControl();
            colorText = new ZColorPickEdit();
            labelControl5 = new DevExpress.XtraEditors.LabelControl();
            colorBackground = new ZColorPickEdit();
            labelControl6 = new DevExpress.XtraEditors.LabelControl();
            fnTextColor = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            fnBackgroundColor = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            grpText = new DevExpress.XtraEditors.GroupControl();
            tbTableField = new DevExpress.XtraEditors.TextEdit();
            popupContainerControlFixedText = new DevExpress.XtraEditors.PopupContainerControl();
            memoEditFixedText = new DevExpress.XtraEditors.MemoEdit();
            rbDataType = new DevExpress.XtraEditors.RadioGroup();
            popupFixedText = new DevExpress.XtraEditors.PopupContainerEdit();
            lbFixedText = new DevExpress.XtraEditors.LabelControl();
            fnSampleText = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            lbVariable = new DevExpress.XtraEditors.LabelControl();
            fnTextAlignment = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            labelControl8 = new DevExpress.XtraEditors.LabelControl();
            cbTextAlignment = new DevExpress.XtraEditors.ImageComboBoxEdit();
            btnDeleteCell = new DevExpress.XtraEditors.SimpleButton();
            btnAddCell = new DevExpress.XtraEditors.SimpleButton();
            groupControl4 = new DevExpress.XtraEditors.GroupControl();
            labelControl9 = new DevExpress.XtraEditors.LabelControl();
            cbRelativeTo = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(groupControl1)).BeginInit();
            groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(chkHidden.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbTable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl3)).BeginInit();
            groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(colorBorderColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trackbarBorderWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trackbarBorderWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl2)).BeginInit();
            groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(grpFont)).BeginInit();
            grpFont.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(cbFontSelection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chkFontUnderline.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chkFontItalic.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chkFontBold.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spinFontHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(grpBorder)).BeginInit();
            grpBorder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(colorCellBorderColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trackCellBorderWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trackCellBorderWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(grpColors)).BeginInit();
            grpColors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(colorText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(colorBackground.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(grpText)).BeginInit();
            grpText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tbTableField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(popupContainerControlFixedText)).BeginInit();
            popupContainerControlFixedText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(memoEditFixedText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rbDataType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(popupFixedText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbTextAlignment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl4)).BeginInit();
            groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(cbRelativeTo.Properties)).BeginInit();
            SuspendLayout();
            //
            // ilFunction
            //
            ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            //
            // tooltipCtrl
            //
            tooltipCtrl.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(tooltipCtrl_BeforeShow);
            //
            // ilAlignment
            //
            ilAlignment.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilAlignment.ImageStream")));
            ilAlignment.TransparentColor = System.Drawing.Color.Transparent;
            ilAlignment.Images.SetKeyName(0, "TextAlignment_UpperLeft.png");
            ilAlignment.Images.SetKeyName(1, "TextAlignment_UpperCenter.png");
            ilAlignment.Images.SetKeyName(2, "TextAlignment_UpperRight.png");
            ilAlignment.Images.SetKeyName(3, "TextAlignment_MiddleLeft.png");
            ilAlignment.Images.SetKeyName(4, "TextAlignment_Center.png");
            ilAlignment.Images.SetKeyName(5, "TextAlignment_MiddleRight.png");
            ilAlignment.Images.SetKeyName(6, "TextAlignment_LowerLeft.png");
            ilAlignment.Images.SetKeyName(7, "TextAlignment_LowerCenter.png");
            ilAlignment.Images.SetKeyName(8, "TextAlignment_LowerRight.png");
            //
            // groupControl1
            //
            groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            groupControl1.Controls.Add(fnHidden);
            groupControl1.Controls.Add(labelControl7);
            groupControl1.Controls.Add(chkHidden);
            groupControl1.Controls.Add(tbTable);
            groupControl1.Controls.Add(lbTable);
            groupControl1.Location = new System.Drawing.Point(3, 3);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new System.Drawing.Size(184, 76);
            groupControl1.TabIndex = 49;
            groupControl1.Text = "Table Row";
            //
            // fnHidden
            //
            fnHidden.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            fnHidden.ImageIndex = 0;
            fnHidden.ImageList = ilFunction;
            fnHidden.Location = new System.Drawing.Point(158, 50);
            fnHidden.Name = "fnHidden";
            fnHidden.Size = new System.Drawing.Size(22, 20);
            fnHidden.TabIndex = 59;
            fnHidden.TabStop = false;
            fnHidden.ToolTipController = tooltipCtrl;
            fnHidden.Click += new System.EventHandler(fnHidden_Click);
            //
            // labelControl7
            //
            labelControl7.Location = new System.Drawing.Point(4, 53);
            labelControl7.Name = "labelControl7";
            labelControl7.Size = new System.Drawing.Size(37, 13);
            labelControl7.TabIndex = 58;
            labelControl7.Text = "Hidden:";
            //
            // chkHidden
            //
            chkHidden.Location = new System.Drawing.Point(72, 50);
            chkHidden.Name = "chkHidden";
            chkHidden.Properties.Caption = "";
            chkHidden.Size = new System.Drawing.Size(20, 19);
            chkHidden.TabIndex = 57;
            chkHidden.CheckedChanged += new System.EventHandler(chkHidden_CheckedChanged);
            //
            // tbTable
            //
            tbTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            tbTable.Location = new System.Drawing.Point(74, 24);
            tbTable.Name = "tbTable";
            tbTable.Size = new System.Drawing.Size(85, 20);
            tbTable.TabIndex = 26;
            tbTable.EditValueChanged += new System.EventHandler(tbTable_EditValueChanged);
            //
            // lbTable
            //
            lbTable.Location = new System.Drawing.Point(5, 27);
            lbTable.Name = "lbTable";
            lbTable.Size = new System.Drawing.Size(30, 13);
            lbTable.TabIndex = 1;
            lbTable.Text = "Table:";
            //
            // groupControl3
            //
            groupControl3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            groupControl3.Controls.Add(colorBorderColor);
            groupControl3.Controls.Add(labelControl13);
            groupControl3.Controls.Add(fnBorderColor);
            groupControl3.Controls.Add(trackbarBorderWidth);
            groupControl3.Controls.Add(labelControl14);
            groupControl3.Controls.Add(fnBorderWidth);
            groupControl3.Location = new System.Drawing.Point(3, 85);
            groupControl3.Name = "groupControl3";
            groupControl3.Size = new System.Drawing.Size(184, 91);
            groupControl3.TabIndex = 51;
            groupControl3.Text = "Border";
            //
            // colorBorderColor
            //
            colorBorderColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            colorBorderColor.EditValue = System.Drawing.Color.Empty;
            colorBorderColor.Location = new System.Drawing.Point(74, 24);
            colorBorderColor.Name = "colorBorderColor";
            colorBorderColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            colorBorderColor.Properties.ShowSystemColors = false;
            colorBorderColor.Size = new System.Drawing.Size(85, 20);
            colorBorderColor.TabIndex = 42;
            colorBorderColor.EditValueChanged += new System.EventHandler(colorBorderColor_EditValueChanged);
            //
            // labelControl13
            //
            labelControl13.Location = new System.Drawing.Point(5, 27);
            labelControl13.Name = "labelControl13";
            labelControl13.Size = new System.Drawing.Size(29, 13);
            labelControl13.TabIndex = 43;
            labelControl13.Text = "Color:";
            //
            // fnBorderColor
            //
            fnBorderColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            fnBorderColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            fnBorderColor.ImageIndex = 0;
            fnBorderColor.ImageList = ilFunction;
            fnBorderColor.Location = new System.Drawing.Point(159, 24);
            fnBorderColor.Name = "fnBorderColor";
            fnBorderColor.Size = new System.Drawing.Size(22, 20);
            fnBorderColor.TabIndex = 44;
            fnBorderColor.TabStop = false;
            fnBorderColor.Click += new System.EventHandler(fnBorderColor_Click);
            //
            // trackbarBorderWidth
            //
            trackbarBorderWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            trackbarBorderWidth.EditValue = null;
            trackbarBorderWidth.Location = new System.Drawing.Point(74, 46);
            trackbarBorderWidth.Name = "trackbarBorderWidth";
            trackbarBorderWidth.Properties.ShowValueToolTip = true;
            trackbarBorderWidth.Size = new System.Drawing.Size(85, 45);
            trackbarBorderWidth.TabIndex = 47;
            trackbarBorderWidth.EditValueChanged += new System.EventHandler(trackbarBorderWidth_EditValueChanged);
            //
            // labelControl14
            //
            labelControl14.Location = new System.Drawing.Point(5, 55);
            labelControl14.Name = "labelControl14";
            labelControl14.Size = new System.Drawing.Size(32, 13);
            labelControl14.TabIndex = 45;
            labelControl14.Text = "Width:";
            //
            // fnBorderWidth
            //
            fnBorderWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            fnBorderWidth.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            fnBorderWidth.ImageIndex = 0;
            fnBorderWidth.ImageList = ilFunction;
            fnBorderWidth.Location = new System.Drawing.Point(159, 48);
            fnBorderWidth.Name = "fnBorderWidth";
            fnBorderWidth.Size = new System.Drawing.Size(22, 20);
            fnBorderWidth.TabIndex = 46;
            fnBorderWidth.TabStop = false;
            fnBorderWidth.Click += new System.EventHandler(fnBorderWidth_Click);
            //
            // groupControl2
            //
            groupControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            groupControl2.Controls.Add(grpFont);
            groupControl2.Controls.Add(grpBorder);
            groupControl2.Controls.Add(grpColors);
            groupControl2.Controls.Add(grpText);
            groupControl2.Controls.Add(btnDeleteCell);
            groupControl2.Controls.Add(btnAddCell);
            groupControl2.Location = new System.Drawing.Point(3, 182);
            groupControl2.Name = "groupControl2";
            groupControl2.Size = new System.Drawing.Size(184, 563);
            groupControl2.TabIndex = 52;
            groupControl2.Text = "Cells";
            //
            // grpFont
            //
            grpFont.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            grpFont.Controls.Add(cbFontSelection);
            grpFont.Controls.Add(fnFontUnderline);
            grpFont.Controls.Add(chkFontUnderline);
            grpFont.Controls.Add(fnFontItalic);
            grpFont.Controls.Add(fnFontBold);
            grpFont.Controls.Add(chkFontItalic);
            grpFont.Controls.Add(chkFontBold);
            grpFont.Controls.Add(fnFontHeight);
            grpFont.Controls.Add(spinFontHeight);
            grpFont.Controls.Add(labelControl4);
            grpFont.Controls.Add(fnFont);
            grpFont.Controls.Add(labelControl3);
            grpFont.Location = new System.Drawing.Point(5, 406);
            grpFont.Name = "grpFont";
            grpFont.Size = new System.Drawing.Size(174, 151);
            grpFont.TabIndex = 55;
            grpFont.Text = "Font";
            //
            // cbFontSelection
            //
            cbFontSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            cbFontSelection.Location = new System.Drawing.Point(43, 24);
            cbFontSelection.Name = "cbFontSelection";
            cbFontSelection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            cbFontSelection.Size = new System.Drawing.Size(106, 20);
            cbFontSelection.TabIndex = 52;
            cbFontSelection.SelectedIndexChanged += new System.EventHandler(cbFontSelection_SelectedIndexChanged);
            //
            // fnFontUnderline
            //
            fnFontUnderline.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            fnFontUnderline.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            fnFontUnderline.ImageIndex = 0;
            fnFontUnderline.ImageList = ilFunction;
            fnFontUnderline.Location = new System.Drawing.Point(149, 122);
            fnFontUnderline.Name = "fnFontUnderline";
            fnFontUnderline.Size = new System.Drawing.Size(22, 20);
            fnFontUnderline.TabIndex = 57;
            fnFontUnderline.TabStop = false;
            fnFontUnderline.Click += new System.EventHandler(fnFontUnderline_Click);
            //
            // chkFontUnderline
            //
            chkFontUnderline.Location = new System.Drawing.Point(41, 123);
            chkFontUnderline.Name = "chkFontUnderline";
            chkFontUnderline.Properties.Caption = "Underline";
            chkFontUnderline.Size = new System.Drawing.Size(74, 19);
            chkFontUnderline.TabIndex = 56;
            chkFontUnderline.CheckedChanged += new System.EventHandler(chkFontUnderline_CheckedChanged);
            //
            // fnFontItalic
            //
            fnFontItalic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            fnFontItalic.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            fnFontItalic.ImageIndex = 0;
            fnFontItalic.ImageList = ilFunction;
            fnFontItalic.Location = new System.Drawing.Point(149, 97);
            fnFontItalic.Name = "fnFontItalic";
            fnFontItalic.Size = new System.Drawing.Size(22, 20);
            fnFontItalic.TabIndex = 55;
            fnFontItalic.TabStop = false;
            fnFontItalic.Click += new System.EventHandler(fnFontItalic_Click);
            //
            // fnFontBold
            //
            fnFontBold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            fnFontBold.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            fnFontBold.ImageIndex = 0;
            fnFontBold.ImageList = ilFunction;
            fnFontBold.Location = new System.Drawing.Point(149, 72);
            fnFontBold.Name = "fnFontBold";
            fnFontBold.Size = new System.Drawing.Size(22, 20);
            fnFontBold.TabIndex = 54;
            fnFontBold.TabStop = false;
            fnFontBold.Click += new System.EventHandler(fnFontBold_Click);
            //
            // chkFontItalic
            //
            chkFontItalic.Location = new System.Drawing.Point(41, 98);
            chkFontItalic.Name = "chkFontItalic";
            chkFontItalic.Properties.Caption = "Italic";
            chkFontItalic.Size = new System.Drawing.Size(52, 19);
            chkFontItalic.TabIndex = 53;
            chkFontItalic.CheckedChanged += new System.EventHandler(chkFontItalic_CheckedChanged);
            //
            // chkFontBold
            //
            chkFontBold.Location = new System.Drawing.Point(41, 73);
            chkFontBold.Name = "chkFontBold";
            chkFontBold.Properties.Caption = "Bold";
            chkFontBold.Size = new System.Drawing.Size(52, 19);
            chkFontBold.TabIndex = 52;
            chkFontBold.CheckedChanged += new System.EventHandler(chkFontBold_CheckedChanged);
            //
            // fnFontHeight
            //
            fnFontHeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            fnFontHeight.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            fnFontHeight.ImageIndex = 0;
            fnFontHeight.ImageList = ilFunction;
            fnFontHeight.Location = new System.Drawing.Point(149, 47);
            fnFontHeight.Name = "fnFontHeight";
            fnFontHeight.Size = new System.Drawing.Size(22, 20);
            fnFontHeight.TabIndex = 51;
            fnFontHeight.TabStop = false;
            fnFontHeight.Click += new System.EventHandler(fnFontHeight_Click);
            //
            // spinFontHeight
            //
            spinFontHeight.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            spinFontHeight.Location = new System.Drawing.Point(43, 47);
            spinFontHeight.Name = "spinFontHeight";
            spinFontHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            spinFontHeight.Properties.IsFloatValue = false;
            spinFontHeight.Properties.Mask.EditMask = "##0";
            spinFontHeight.Properties.MaxValue = new decimal(new int[] { 999, 0, 0, 0 });
            spinFontHeight.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            spinFontHeight.Size = new System.Drawing.Size(41, 20);
            spinFontHeight.TabIndex = 50;
            spinFontHeight.EditValueChanged += new System.EventHandler(spinFontHeight_EditValueChanged);
            //
            // labelControl4
            //
            labelControl4.Location = new System.Drawing.Point(5, 50);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(33, 13);
            labelControl4.TabIndex = 49;
            labelControl4.Text = "Points:";
            //
            // fnFont
            //
            fnFont.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            fnFont.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            fnFont.ImageIndex = 0;
            fnFont.ImageList = ilFunction;
            fnFont.Location = new System.Drawing.Point(149, 24);
            fnFont.Name = "fnFont";
            fnFont.Size = new System.Drawing.Size(22, 20);
            fnFont.TabIndex = 48;
            fnFont.TabStop = false;
            fnFont.Click += new System.EventHandler(fnFont_Click);
            //
            // labelControl3
            //
            labelControl3.Location = new System.Drawing.Point(5, 27);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(26, 13);
            labelControl3.TabIndex = 46;
            labelControl3.Text = "Font:";
            //
            // grpBorder
            //
            grpBorder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            grpBorder.Controls.Add(colorCellBorderColor);
            grpBorder.Controls.Add(labelControl1);
            grpBorder.Controls.Add(fnCellBorderColor);
            grpBorder.Controls.Add(trackCellBorderWidth);
            grpBorder.Controls.Add(labelControl2);
            grpBorder.Controls.Add(fnCellBorderWidth);
            grpBorder.Location = new System.Drawing.Point(5, 309);
            grpBorder.Name = "grpBorder";
            grpBorder.Size = new System.Drawing.Size(174, 91);
            grpBorder.TabIndex = 54;
            grpBorder.Text = "Border";
            //
            // colorCellBorderColor
            //
            colorCellBorderColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            colorCellBorderColor.EditValue = System.Drawing.Color.Empty;
            colorCellBorderColor.Location = new System.Drawing.Point(74, 24);
            colorCellBorderColor.Name = "colorCellBorderColor";
            colorCellBorderColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            colorCellBorderColor.Properties.ShowSystemColors = false;
            colorCellBorderColor.Size = new System.Drawing.Size(75, 20);
            colorCellBorderColor.TabIndex = 42;
            colorCellBorderColor.EditValueChanged += new System.EventHandler(colorCellBorderColor_EditValueChanged);
            //
            // labelControl1
            //
            labelControl1.Location = new System.Drawing.Point(5, 27);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(29, 13);
            labelControl1.TabIndex = 43;
            labelControl1.Text = "Color:";
            //
            // fnCellBorderColor
            //
            fnCellBorderColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            fnCellBorderColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            fnCellBorderColor.ImageIndex = 0;
            fnCellBorderColor.ImageList = ilFunction;
            fnCellBorderColor.Location = new System.Drawing.Point(149, 24);
            fnCellBorderColor.Name = "fnCellBorderColor";
            fnCellBorderColor.Size = new System.Drawing.Size(22, 20);
            fnCellBorderColor.TabIndex = 44;
            fnCellBorderColor.TabStop = false;
            fnCellBorderColor.Click += new System.EventHandler(fnCellBorderColor_Click);
            //
            // trackCellBorderWidth
            //
            trackCellBorderWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            trackCellBorderWidth.EditValue = null;
            trackCellBorderWidth.Location = new System.Drawing.Point(74, 46);
            trackCellBorderWidth.Name = "trackCellBorderWidth";
            trackCellBorderWidth.Properties.ShowValueToolTip = true;
            trackCellBorderWidth.Size = new System.Drawing.Size(75, 45);
            trackCellBorderWidth.TabIndex = 47;
            trackCellBorderWidth.EditValueChanged += new System.EventHandler(trackCellBorderWidth_EditValueChanged);
            //
            // labelControl2
            //
            labelControl2.Location = new System.Drawing.Point(5, 55);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(32, 13);
            labelControl2.TabIndex = 45;
            labelControl2.Text = "Width:";
            //
            // fnCellBorderWidth
            //
            fnCellBorderWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            fnCellBorderWidth.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            fnCellBorderWidth.ImageIndex = 0;
            fnCellBorderWidth.ImageList = ilFunction;
            fnCellBorderWidth.Location = new System.Drawing.Point(149, 48);
            fnCellBorderWidth.Name = "fnCellBorderWidth";
            fnCellBorderWidth.Size = new System.Drawing.Size(22, 20);
            fnCellBorderWidth.TabIndex = 46;
            fnCellBorderWidth.TabStop = false;
            fnCellBorderWidth.Click += new System.EventHandler(fnCellBorderWidth_Click);
            //
            // grpColors
            //
            grpColors.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            grpColors.Controls.Add(colorText);
            grpColors.Controls.Add(labelControl5);
            grpColors.Controls.Add(colorBackground);
            grpColors.Controls.Add(labelControl6);
            grpColors.Controls.Add(fnTextColor);
            grpColors.Controls.Add(fnBackgroundColor);
            grpColors.Location = new System.Drawing.Point(5, 222);
            grpColors.Name = "grpColors";
            grpColors.Size = new System.Drawing.Size(174, 81);
            grpColors.TabIndex = 53;
            grpColors.Text = "Colors";
            //
            // colorText
            //
            colorText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            colorText.EditValue = System.Drawing.Color.Empty;
            colorText.Location = new System.Drawing.Point(74, 24);
            colorText.Name = "colorText";
            colorText.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            colorText.Properties.ShowSystemColors = false;
            colorText.Size = new System.Drawing.Size(75, 20);
            colorText.TabIndex = 36;
            colorText.EditValueChanged += new System.EventHandler(colorText_EditValueChanged);
            //
            // labelControl5
            //
            labelControl5.Location = new System.Drawing.Point(5, 27);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new System.Drawing.Size(54, 13);
            labelControl5.TabIndex = 37;
            labelControl5.Text = "Text Color:";
            //
            // colorBackground
            //
            colorBackground.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            colorBackground.EditValue = System.Drawing.Color.Empty;
            colorBackground.Location = new System.Drawing.Point(74, 50);
            colorBackground.Name = "colorBackground";
            colorBackground.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            colorBackground.Properties.ShowSystemColors = false;
            colorBackground.Size = new System.Drawing.Size(75, 20);
            colorBackground.TabIndex = 38;
            colorBackground.EditValueChanged += new System.EventHandler(colorBackground_EditValueChanged);
            //
            // labelControl6
            //
            labelControl6.Location = new System.Drawing.Point(5, 53);
            labelControl6.Name = "labelControl6";
            labelControl6.Size = new System.Drawing.Size(60, 13);
            labelControl6.TabIndex = 39;
            labelControl6.Text = "Background:";
            //
            // fnTextColor
            //
            fnTextColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            fnTextColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            fnTextColor.ImageIndex = 0;
            fnTextColor.ImageList = ilFunction;
            fnTextColor.Location = new System.Drawing.Point(149, 24);
            fnTextColor.Name = "fnTextColor";
            fnTextColor.Size = new System.Drawing.Size(22, 20);
            fnTextColor.TabIndex = 40;
            fnTextColor.TabStop = false;
            fnTextColor.Click += new System.EventHandler(fnTextColor_Click);
            //
            // fnBackgroundColor
            //
            fnBackgroundColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            fnBackgroundColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            fnBackgroundColor.ImageIndex = 0;
            fnBackgroundColor.ImageList = ilFunction;
            fnBackgroundColor.Location = new System.Drawing.Point(149, 50);
            fnBackgroundColor.Name = "fnBackgroundColor";
            fnBackgroundColor.Size = new System.Drawing.Size(22, 20);
            fnBackgroundColor.TabIndex = 41;
            fnBackgroundColor.TabStop = false;
            fnBackgroundColor.Click += new System.EventHandler(fnBackgroundColor_Click);
            //
            // grpText
            //
            grpText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            grpText.Controls.Add(tbTableField);
            grpText.Controls.Add(popupContainerControlFixedText);
            grpText.Controls.Add(rbDataType);
            grpText.Controls.Add(popupFixedText);
            grpText.Controls.Add(lbFixedText);
            grpText.Controls.Add(fnSampleText);
            grpText.Controls.Add(lbVariable);
            grpText.Controls.Add(fnTextAlignment);
            grpText.Controls.Add(labelControl8);
            grpText.Controls.Add(cbTextAlignment);
            grpText.Location = new System.Drawing.Point(5, 53);
            grpText.Name = "grpText";
            grpText.Size = new System.Drawing.Size(174, 163);
            grpText.TabIndex = 52;
            grpText.Text = "Text";
            //
            // tbTableField
            //
            tbTableField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            tbTableField.Location = new System.Drawing.Point(74, 107);
            tbTableField.Name = "tbTableField";
            tbTableField.Size = new System.Drawing.Size(75, 20);
            tbTableField.TabIndex = 54;
            tbTableField.EditValueChanged += new System.EventHandler(tbTableField_TextChanged);
            //
            // popupContainerControlFixedText
            //
            popupContainerControlFixedText.Controls.Add(memoEditFixedText);
            popupContainerControlFixedText.Location = new System.Drawing.Point(165, 153);
            popupContainerControlFixedText.Name = "popupContainerControlFixedText";
            popupContainerControlFixedText.Size = new System.Drawing.Size(89, 60);
            popupContainerControlFixedText.TabIndex = 53;
            //
            // memoEditFixedText
            //
            memoEditFixedText.Dock = System.Windows.Forms.DockStyle.Fill;
            memoEditFixedText.Location = new System.Drawing.Point(0, 0);
            memoEditFixedText.Name = "memoEditFixedText";
            memoEditFixedText.Size = new System.Drawing.Size(89, 60);
            memoEditFixedText.TabIndex = 0;
            memoEditFixedText.UseOptimizedRendering = true;
            //
            // rbDataType
            //
            rbDataType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            rbDataType.Location = new System.Drawing.Point(5, 24);
            rbDataType.Name = "rbDataType";
            rbDataType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("F", "Fixed Text"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("V", "Table Value")});
            rbDataType.Size = new System.Drawing.Size(164, 54);
            rbDataType.TabIndex = 0;
            rbDataType.SelectedIndexChanged += new System.EventHandler(rbDataType_SelectedIndexChanged);
            //
            // popupFixedText
            //
            popupFixedText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            popupFixedText.Location = new System.Drawing.Point(74, 81);
            popupFixedText.Name = "popupFixedText";
            popupFixedText.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            popupFixedText.Properties.PopupControl = popupContainerControlFixedText;
            popupFixedText.Properties.ShowPopupCloseButton = false;
            popupFixedText.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            popupFixedText.Properties.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(popupFixedText_Properties_QueryResultValue);
            popupFixedText.Properties.QueryPopUp += new System.ComponentModel.CancelEventHandler(popupFixedText_Properties_QueryPopUp);
            popupFixedText.Size = new System.Drawing.Size(75, 20);
            popupFixedText.TabIndex = 52;
            popupFixedText.EditValueChanged += new System.EventHandler(popupFixedText_EditValueChanged);
            //
            // lbFixedText
            //
            lbFixedText.Location = new System.Drawing.Point(5, 84);
            lbFixedText.Name = "lbFixedText";
            lbFixedText.Size = new System.Drawing.Size(63, 13);
            lbFixedText.TabIndex = 1;
            lbFixedText.Text = "Sample Text:";
            //
            // fnSampleText
            //
            fnSampleText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            fnSampleText.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            fnSampleText.ImageIndex = 0;
            fnSampleText.ImageList = ilFunction;
            fnSampleText.Location = new System.Drawing.Point(149, 81);
            fnSampleText.Name = "fnSampleText";
            fnSampleText.Size = new System.Drawing.Size(22, 20);
            fnSampleText.TabIndex = 13;
            fnSampleText.TabStop = false;
            fnSampleText.ToolTipController = tooltipCtrl;
            fnSampleText.Click += new System.EventHandler(fnSampleText_Click);
            //
            // lbVariable
            //
            lbVariable.Location = new System.Drawing.Point(5, 110);
            lbVariable.Name = "lbVariable";
            lbVariable.Size = new System.Drawing.Size(55, 13);
            lbVariable.TabIndex = 3;
            lbVariable.Text = "Table Field:";
            //
            // fnTextAlignment
            //
            fnTextAlignment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            fnTextAlignment.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            fnTextAlignment.ImageIndex = 0;
            fnTextAlignment.ImageList = ilFunction;
            fnTextAlignment.Location = new System.Drawing.Point(149, 133);
            fnTextAlignment.Name = "fnTextAlignment";
            fnTextAlignment.Size = new System.Drawing.Size(22, 20);
            fnTextAlignment.TabIndex = 27;
            fnTextAlignment.TabStop = false;
            fnTextAlignment.ToolTipController = tooltipCtrl;
            fnTextAlignment.Click += new System.EventHandler(fnTextAlignment_Click);
            //
            // labelControl8
            //
            labelControl8.Location = new System.Drawing.Point(5, 136);
            labelControl8.Name = "labelControl8";
            labelControl8.Size = new System.Drawing.Size(51, 13);
            labelControl8.TabIndex = 25;
            labelControl8.Text = "Alignment:";
            //
            // cbTextAlignment
            //
            cbTextAlignment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            cbTextAlignment.Location = new System.Drawing.Point(74, 133);
            cbTextAlignment.Name = "cbTextAlignment";
            cbTextAlignment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            cbTextAlignment.Properties.SmallImages = ilAlignment;
            cbTextAlignment.Size = new System.Drawing.Size(75, 20);
            cbTextAlignment.TabIndex = 26;
            cbTextAlignment.SelectedIndexChanged += new System.EventHandler(cbTextAlignment_SelectedIndexChanged);
            //
            // btnDeleteCell
            //
            btnDeleteCell.Image = Properties.Resources.Delete_16;
            btnDeleteCell.Location = new System.Drawing.Point(120, 24);
            btnDeleteCell.Name = "btnDeleteCell";
            btnDeleteCell.Size = new System.Drawing.Size(59, 23);
            btnDeleteCell.TabIndex = 1;
            btnDeleteCell.Text = "Del";
            btnDeleteCell.Click += new System.EventHandler(btnDeleteCell_Click);
            //
            // btnAddCell
            //
            btnAddCell.Image = Properties.Resources.Add_16;
            btnAddCell.Location = new System.Drawing.Point(5, 24);
            btnAddCell.Name = "btnAddCell";
            btnAddCell.Size = new System.Drawing.Size(59, 23);
            btnAddCell.TabIndex = 0;
            btnAddCell.Text = "Add";
            btnAddCell.Click += new System.EventHandler(btnAddCell_Click);
            //
            // groupControl4
            //
            groupControl4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            groupControl4.Controls.Add(labelControl9);
            groupControl4.Controls.Add(cbRelativeTo);
            groupControl4.Location = new System.Drawing.Point(3, 751);
            groupControl4.Name = "groupControl4";
            groupControl4.Size = new System.Drawing.Size(184, 63);
            groupControl4.TabIndex = 61;
            groupControl4.Text = "Relative Position";
            //
            // labelControl9
            //
            labelControl9.Location = new System.Drawing.Point(5, 27);
            labelControl9.Name = "labelControl9";
            labelControl9.Size = new System.Drawing.Size(58, 13);
            labelControl9.TabIndex = 5;
            labelControl9.Text = "Relative To:";
            //
            // cbRelativeTo
            //
            cbRelativeTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            cbRelativeTo.Location = new System.Drawing.Point(74, 24);
            cbRelativeTo.Name = "cbRelativeTo";
            cbRelativeTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            cbRelativeTo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            cbRelativeTo.Size = new System.Drawing.Size(85, 20);
            cbRelativeTo.TabIndex = 6;
            cbRelativeTo.SelectedIndexChanged += new System.EventHandler(cbRelativeTo_SelectedIndexChanged);
            //
            // ucReportEditor_Table
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(groupControl4);
            Controls.Add(groupControl2);
            Controls.Add(groupControl3);
            Controls.Add(groupControl1);
            Name = "ucReportEditor_Table";
            Size = new System.Drawing.Size(190, 822);
            Load += new System.EventHandler(ucReportEditor_Table_Load);
            ((System.ComponentModel.ISupportInitialize)(groupControl1)).EndInit();
            groupControl1.ResumeLayout(false);
            groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(chkHidden.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tbTable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl3)).EndInit();
            groupControl3.ResumeLayout(false);
            groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(colorBorderColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trackbarBorderWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trackbarBorderWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl2)).EndInit();
            groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(grpFont)).EndInit();
            grpFont.ResumeLayout(false);
            grpFont.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(cbFontSelection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chkFontUnderline.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chkFontItalic.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chkFontBold.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spinFontHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(grpBorder)).EndInit();
            grpBorder.ResumeLayout(false);
            grpBorder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(colorCellBorderColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trackCellBorderWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trackCellBorderWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(grpColors)).EndInit();
            grpColors.ResumeLayout(false);
            grpColors.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(colorText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(colorBackground.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(grpText)).EndInit();
            grpText.ResumeLayout(false);
            grpText.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(tbTableField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(popupContainerControlFixedText)).EndInit();
            popupContainerControlFixedText.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(memoEditFixedText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rbDataType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(popupFixedText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cbTextAlignment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl4)).EndInit();
            groupControl4.ResumeLayout(false);
            groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(cbRelativeTo.Properties)).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Owns the components created with it in InitializeComponent and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Two images, plain at index 0 and checked at index 1; GetFunctionButtonImageIndex decides
        /// which one each fn button shows.
        /// </summary>
        private System.Windows.Forms.ImageList ilFunction;
        private DevExpress.Utils.ToolTipController tooltipCtrl;
        /// <summary>
        /// Nine alignment images whose order must match the ElementAlignment values, used as
        /// cbTextAlignment's small images.
        /// </summary>
        private System.Windows.Forms.ImageList ilAlignment;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        /// <summary>
        /// Edits the table's TableName, the name listed in every table's Relative To combo.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit tbTable;
        private DevExpress.XtraEditors.LabelControl lbTable;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private ZColorPickEdit colorBorderColor;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private ValsaRio.ucPromptLayout.PropertyScriptToolTipButton fnBorderColor;
        /// <summary>
        /// The table's border width; EditValue starts null until the Load handler assigns it.
        /// </summary>
        private DevExpress.XtraEditors.TrackBarControl trackbarBorderWidth;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private ValsaRio.ucPromptLayout.PropertyScriptToolTipButton fnBorderWidth;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        /// <summary>
        /// Enabled only when the table has more than one cell and the simulator is off.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnDeleteCell;
        private DevExpress.XtraEditors.SimpleButton btnAddCell;
        /// <summary>
        /// One of the four cell groups, enabled only while a cell is selected.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl grpFont;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbFontSelection;
        private ValsaRio.ucPromptLayout.PropertyScriptToolTipButton fnFontUnderline;
        private DevExpress.XtraEditors.CheckEdit chkFontUnderline;
        private ValsaRio.ucPromptLayout.PropertyScriptToolTipButton fnFontItalic;
        private ValsaRio.ucPromptLayout.PropertyScriptToolTipButton fnFontBold;
        private DevExpress.XtraEditors.CheckEdit chkFontItalic;
        private DevExpress.XtraEditors.CheckEdit chkFontBold;
        private ValsaRio.ucPromptLayout.PropertyScriptToolTipButton fnFontHeight;
        /// <summary>
        /// Whole numbers from 1 to 999 only.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinFontHeight;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private ValsaRio.ucPromptLayout.PropertyScriptToolTipButton fnFont;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.GroupControl grpBorder;
        private ZColorPickEdit colorCellBorderColor;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private ValsaRio.ucPromptLayout.PropertyScriptToolTipButton fnCellBorderColor;
        private DevExpress.XtraEditors.TrackBarControl trackCellBorderWidth;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private ValsaRio.ucPromptLayout.PropertyScriptToolTipButton fnCellBorderWidth;
        private DevExpress.XtraEditors.GroupControl grpColors;
        private ZColorPickEdit colorText;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private ZColorPickEdit colorBackground;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private ValsaRio.ucPromptLayout.PropertyScriptToolTipButton fnTextColor;
        private ValsaRio.ucPromptLayout.PropertyScriptToolTipButton fnBackgroundColor;
        private DevExpress.XtraEditors.GroupControl grpText;
        /// <summary>
        /// Popup that hosts memoEditFixedText for multi-line fixed text.
        /// </summary>
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControlFixedText;
        private DevExpress.XtraEditors.MemoEdit memoEditFixedText;
        /// <summary>
        /// Values F and V, set from UseFixedText and read back by rbDataType_SelectedIndexChanged.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup rbDataType;
        private DevExpress.XtraEditors.PopupContainerEdit popupFixedText;
        private DevExpress.XtraEditors.LabelControl lbFixedText;
        private ValsaRio.ucPromptLayout.PropertyScriptToolTipButton fnSampleText;
        private DevExpress.XtraEditors.LabelControl lbVariable;
        private ValsaRio.ucPromptLayout.PropertyScriptToolTipButton fnTextAlignment;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbTextAlignment;
        private DevExpress.XtraEditors.TextEdit tbTableField;
        private ValsaRio.ucPromptLayout.PropertyScriptToolTipButton fnHidden;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.CheckEdit chkHidden;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        /// <summary>
        /// List-only combo with its text editor hidden, filled by FillRelativeCombo with the
        /// report's table names.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cbRelativeTo;
    }
}
