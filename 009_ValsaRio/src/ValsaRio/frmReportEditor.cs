/*
 * Hosts a report design surface in an MDI child form. Toolbar buttons create new report objects
 * sized for the report's units and hand them to the embedded ucReportEditor control. Public
 * methods such as SelectionCountChanged, ShowPropertiesForm and SetContainedObject react to
 * selection changes by updating the toolbar, the main window and the object settings panel. The
 * design panel is scaled from the zoom slider and the report's height-to-width ratio, and two
 * ruler range controls are kept in step with the report size and units, with a loading flag raised
 * during programmatic updates so the ruler handlers ignore them. Focus and close events register
 * and unregister this form with the main window, and clipboard, ribbon and key commands are
 * forwarded to the designer control.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using NorsaTec;
using EvneNex;
using EvneNex.Reports;
using ValsaRio.ucReportEditor;


namespace ValsaRio
{
    partial class frmReportEditor : ProgramDesignerMDIForm
    {
        /// <summary>
        /// Report must be non-null, because Load, UpdateStatus, ResizePanel, UpdateRanges and the
        /// toolbar handlers all read it without checking.
        /// </summary>
        public frmReportEditor(ITReport Report)
        {
            // Set first: the zoom and resize handlers read the report while the form is being built.
            _report = Report;
            InitializeComponent();
        }
        private void frmReportEditor_Load(object sender, EventArgs e)
        {
            // Raised for the whole load so that range changes caused by setting up the rulers are
            // not treated as user edits.
            _bFormLoading = true;

            // Any exception during setup is logged rather than rethrown, so the form still opens
            // with whatever state was reached.
            try
            {
                // Update Display Status Values
                UpdateStatus();

                // Initialize the Designer Control
                this.ucReportEditor.Initialize(_report);

                // Update anything which depends on the units being set
                this.ucReportEditor.UnitsChanged();

                // Disable Buttons
                rptDelete.Enabled = false;
                // Both rulers are disabled, so they show the report size but the user cannot drag
                // them.
                rangeWidth.Enabled = false;
                rangeHeight.Enabled = false;

            }
            catch (System.Exception ex)
            {
                // The flag below is reset even after a logged exception, because the catch does
                // not leave the method.
                ErrorLogging.LogException(ex);
            }

            _bFormLoading = false;
        }
        /// <summary>
        /// Clearing the script editor first and then registering this form means the main window
        /// treats at most one kind of editor as active on entry.
        /// </summary>
        private void frmReportEditor_Enter(object sender, EventArgs e)
        {
            // Turn Off Element Toolbars
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.SetActiveScriptEditor(null);

            // Set this as the Active Connection
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.SetActiveReportEditor(this);

        }
        /// <summary>
        /// Activation and Enter are handled separately: this handler only turns off the element
        /// toolbar, while Enter switches the active editor.
        /// </summary>
        private void frmReportEditor_Activated(object sender, EventArgs e)
        {
            // Turn Off Element Toolbars
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.EnableElementToolbar(false);
        }
        /// <summary>
        /// Recomputes the panel size from the current zoom value, so a wider window gives a wider
        /// design panel at the same zoom.
        /// </summary>
        private void frmReportEditor_Resize(object sender, EventArgs e)
        {
            ResizePanel(GlobalHelpers.SafeDouble(rptZoom.EditValue));
            UpdateRanges();
        }
        /// <summary>
        /// Unregisters this form so the main window does not keep routing commands to a closed
        /// editor.
        /// </summary>
        private void frmReportEditor_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Turn off the Form
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.SetActiveReportEditor(null);
        }

        /// <summary>
        /// Runs whenever the zoom slider moves, which ranges up to 200 with steps of 5.
        /// </summary>
        private void repositoryItemZoomTrackBar1_EditValueChanged(object sender, EventArgs e)
        {
            // The sender is the in-place track bar editor, not the bar item, so the value is read
            // from the control itself.
            DevExpress.XtraEditors.ZoomTrackBarControl ctlZoomTrackBar = sender as DevExpress.XtraEditors.ZoomTrackBarControl;
            // For example, a value of 150 sets the label to "150%".
            if (ctlZoomTrackBar != null)
                rptZoomLabel.Caption = ctlZoomTrackBar.EditValue.ToString() + "%";

            // The new value is passed directly instead of reading rptZoom.EditValue, which may not
            // yet hold the value being dragged.
            ResizePanel(GlobalHelpers.SafeDouble(ctlZoomTrackBar.EditValue));
            UpdateRanges();

        }

        /// <summary>
        /// Does nothing unless the main window exists, so the title, settings panels and rulers are
        /// only refreshed when hosted.
        /// </summary>
        public override void UpdateStatus()
        {
            if (GlobalCore.MainForm != null)
            {
                // The window title is built from the report's design-time name.
                this.Text = "Report Editor - " + _report.ReportName.DesignValue;

                // Mark each object as changed
                foreach (var objUpdate in xtraScrollableControlObjectSettings.Controls)
                {
                    // Only settings panels derived from ucReportEditor_Base are refreshed; other
                    // controls in the panel are skipped.
                    ucReportEditor_Base ctlBase = objUpdate as ucReportEditor_Base;
                    if (ctlBase != null)
                        ctlBase.UpdateStatus();
                }

                // The panel is resized before the ranges are updated so both reflect the same zoom
                // and report size.
                ResizePanel(GlobalHelpers.SafeDouble(rptZoom.EditValue));
                UpdateRanges();
            }
        }


        /// <summary>
        /// A negative zoom level means "use the toolbar's current zoom", so callers can pass -1 to
        /// keep the zoom unchanged.
        /// </summary>
        public void ResizePanel(double dZoomLevel)
        {
            if (dZoomLevel < 0)
                dZoomLevel = GlobalHelpers.SafeDouble(rptZoom.EditValue);

            // Converts a percentage to a factor, for example 150 becomes 1.5.
            double dZoom = dZoomLevel / 100;

            // Width follows the visible scroll area, not the report size, so 100% zoom fits the
            // panel to the window's width.
            Int32 iWidth = (Int32)(xtraScrollableControlWidth.ClientRectangle.Width * dZoom);
            // Height keeps the report's aspect ratio: for an 8.5 by 11 report and a width of 326,
            // this gives 11 / 8.5 * 326 = 421.9, truncated to 421.
            Int32 iHeight = (Int32)(_report.ReportHeight.DesignValue / _report.ReportWidth.DesignValue * iWidth);

            // panelView holds the rulers and the design control, which are anchored inside it and
            // resize with it.
            panelView.Width = iWidth;
            panelView.Height = iHeight;
        }

        // Used to Update the popups after a change was made
        public void ConvertSizes(ITReport.ReportUnitsEnum OldValue, ITReport.ReportUnitsEnum NewValue)
        {
            // Raised so that any range events fired while the size changes are ignored by the
            // ruler handlers.
            _bFormLoading = true;

            // Only the report's own width and height are converted here; report objects are not
            // touched.
            try
            {
                // When OldValue and NewValue are the same, no branch matches and the sizes stay as
                // they are.
                switch (OldValue)
                {
                    // An inch is treated as 2.54 centimetres or 300 pixels, so an 8.5 inch width
                    // becomes 21.59 cm or 2550 px.
                    case ITReport.ReportUnitsEnum.Inches:
                        if (NewValue == ITReport.ReportUnitsEnum.Centimeters)
                        {
                            _report.ReportHeight.DesignValue = _report.ReportHeight.DesignValue * 2.54;
                            _report.ReportWidth.DesignValue = _report.ReportWidth.DesignValue * 2.54;
                        }
                        else if (NewValue == ITReport.ReportUnitsEnum.Pixels)
                        {
                            _report.ReportHeight.DesignValue = _report.ReportHeight.DesignValue * 300;
                            _report.ReportWidth.DesignValue = _report.ReportWidth.DesignValue * 300;
                        }
                        break;
                    // A centimetre is treated as 118 pixels, so 21.59 cm becomes about 2547.6 px.
                    case ITReport.ReportUnitsEnum.Centimeters:
                        if (NewValue == ITReport.ReportUnitsEnum.Inches)
                        {
                            _report.ReportHeight.DesignValue = _report.ReportHeight.DesignValue / 2.54;
                            _report.ReportWidth.DesignValue = _report.ReportWidth.DesignValue / 2.54;
                        }
                        else if (NewValue == ITReport.ReportUnitsEnum.Pixels)
                        {
                            _report.ReportHeight.DesignValue = _report.ReportHeight.DesignValue * 118;
                            _report.ReportWidth.DesignValue = _report.ReportWidth.DesignValue * 118;
                        }
                        break;
                    // Covers Pixels and any other old unit: pixel sizes are divided by 300 for
                    // inches or by 118 for centimetres.
                    default:
                        if (NewValue == ITReport.ReportUnitsEnum.Inches)
                        {
                            _report.ReportHeight.DesignValue = _report.ReportHeight.DesignValue / 300.0;
                            _report.ReportWidth.DesignValue = _report.ReportWidth.DesignValue / 300.0;
                        }
                        else if (NewValue == ITReport.ReportUnitsEnum.Centimeters)
                        {
                            _report.ReportHeight.DesignValue = _report.ReportHeight.DesignValue / 118.0;
                            _report.ReportWidth.DesignValue = _report.ReportWidth.DesignValue / 118.0;
                        }
                        break;
                }

            }
            catch (System.Exception ex)
            {
                // The flag is cleared below even after an error, so the rulers respond to the user
                // again.
                ErrorLogging.LogException(ex);
            }

            _bFormLoading = false;
        }
        /// <summary>
        /// UpdateStatus already refreshes the ranges when the main window exists; the explicit call
        /// keeps the rulers right when it does not.
        /// </summary>
        public void UnitsChanged()
        {
            // Update Everything
            UpdateStatus();
            UpdateRanges();

            // The design control is told last, after the report size and rulers reflect the new
            // units.
            this.ucReportEditor.UnitsChanged();
        }

        /// <summary>
        /// Rebuilds both rulers from the report size so the ruler maximum and the selected range
        /// span the whole report, for example 0 to 8.5 for a letter-width report in inches.
        /// </summary>
        public void UpdateRanges()
        {
            // Setting SelectedRange below fires RangeChanged; the flag makes those handlers return
            // early so this refresh is not recorded as an edit.
            _bFormLoading = true;
            try
            {
                    
                // Set the Range
                ITReport.ReportUnitsEnum eUnits = _report.ReportUnits.DesignValue;
                switch (eUnits)
                {
                    // Inches and centimetres share one setup with fractional sizes and a ruler
                    // tick every 0.5 units.
                    case ITReport.ReportUnitsEnum.Inches:
                    case ITReport.ReportUnitsEnum.Centimeters:
                        numericRangeControlClientWidth.Minimum = 0d;
                        numericRangeControlClientWidth.Maximum = _report.ReportWidth.DesignValue;
                        numericRangeControlClientWidth.RulerDelta = 0.5;

                        // Maximum is set before Minimum for the selection, so the range always
                        // spans from zero to the full width.
                        rangeWidth.SelectedRange.Maximum = _report.ReportWidth.DesignValue;
                        rangeWidth.SelectedRange.Minimum = 0;

                        break;
                    // Pixel sizes, and any other unit, are truncated to whole numbers with a tick
                    // every 100, so 2550.7 px gives a maximum of 2550.
                    default:
                        numericRangeControlClientWidth.Minimum = 0;
                        numericRangeControlClientWidth.Maximum = (Int32)_report.ReportWidth.DesignValue;
                        numericRangeControlClientWidth.RulerDelta = 100;

                        rangeWidth.SelectedRange.Maximum = (Int32)_report.ReportWidth.DesignValue;
                        rangeWidth.SelectedRange.Minimum = 0;

                        break;
                }



                // Set the Range
                eUnits = _report.ReportUnits.DesignValue;
                // The height ruler follows the same rules as the width ruler, using ReportHeight
                // instead of ReportWidth.
                switch (eUnits)
                {
                    case ITReport.ReportUnitsEnum.Inches:
                    case ITReport.ReportUnitsEnum.Centimeters:
                        numericRangeControlClientHeight.Minimum = 0d;
                        numericRangeControlClientHeight.Maximum = _report.ReportHeight.DesignValue;
                        numericRangeControlClientHeight.RulerDelta = 0.5;

                        rangeHeight.SelectedRange.Maximum = _report.ReportHeight.DesignValue;
                        rangeHeight.SelectedRange.Minimum = 0d;
                        break;
                    default:
                        numericRangeControlClientHeight.Minimum = 0;
                        numericRangeControlClientHeight.Maximum = (Int32)_report.ReportHeight.DesignValue;
                        numericRangeControlClientHeight.RulerDelta = 100;

                        rangeHeight.SelectedRange.Maximum = (Int32)_report.ReportHeight.DesignValue;
                        rangeHeight.SelectedRange.Minimum = 0;
                        break;
                }


            }
            catch (System.Exception ex)
            {
                // A failure in either ruler is logged and leaves the other ruler's earlier values
                // in place.
                ErrorLogging.LogException(ex);
            }

            _bFormLoading = false;
        }
        /// <summary>
        /// Only user-driven changes get past this check; programmatic updates set _bFormLoading
        /// first.
        /// </summary>
        private void rangeWidth_RangeChanged(object sender, DevExpress.XtraEditors.RangeControlRangeEventArgs range)
        {
            if (this._bFormLoading)
                return;

            // The panel is recomputed from the current zoom, since this handler receives the range
            // but does not store it.
            ResizePanel(GlobalHelpers.SafeDouble(rptZoom.EditValue));

            // Refresh the Editor
            this.ucReportEditor.Invalidate();

            // Set the Changed Flag
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.SetChangeFlag();

            // Marks both the main window and this form as changed so the edit is tracked in both
            // places.
            SetChanged(true);
        }
        /// <summary>
        /// Mirrors rangeWidth_RangeChanged for the vertical ruler, including the early return
        /// during programmatic updates.
        /// </summary>
        private void rangeHeight_RangeChanged(object sender, DevExpress.XtraEditors.RangeControlRangeEventArgs range)
        {
            if (_bFormLoading)
                return;

            ResizePanel(GlobalHelpers.SafeDouble(rptZoom.EditValue));

            // Refresh the Editor
            this.ucReportEditor.Invalidate();

            // Set the Changed Flag
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.SetChangeFlag();
            // The form's own changed state is set after the main window flag, matching the width
            // handler.
            SetChanged(true);
        }

        /// <summary>
        /// Each add-object handler follows the same pattern: create the object, give it a default
        /// position and size in the report's units, then let the design control place it within the
        /// visible area.
        /// </summary>
        private void rptText_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // If the report's units match none of the cases below, the object keeps whatever
            // position and size it was constructed with.
            ITReportObject_Text obj = new ITReportObject_Text();

            // Set the Size to the Center of the Visible Window
            switch (_report.ReportUnits.DesignValue)
            {
                case ITReport.ReportUnitsEnum.Inches:
                    obj.Left.DesignValue = 0.25;
                    obj.Top.DesignValue = 0.25;
                    obj.Height.DesignValue = 0.25;
                    obj.Width.DesignValue = 0.5;
                    break;
                // These centimetre values are the inch values times 2.54: 0.25 in becomes 0.635 cm
                // and 0.5 in becomes 1.27 cm.
                case ITReport.ReportUnitsEnum.Centimeters:
                    obj.Left.DesignValue = 0.5;
                    obj.Top.DesignValue = 0.5;
                    obj.Height.DesignValue = 0.635;
                    obj.Width.DesignValue = 1.27;
                    break;
                case ITReport.ReportUnitsEnum.Pixels:
                    obj.Left.DesignValue = 20;
                    obj.Top.DesignValue = 20;
                    obj.Height.DesignValue = 20;
                    obj.Width.DesignValue = 100;
                    break;
           }

            // AutoScrollPosition is negative when scrolled, so negating it gives the visible
            // area's offset; scrolling down 40 pixels yields a rectangle starting at Y = 40.
            Rectangle rClientArea = new Rectangle(-xtraScrollableControlWidth.AutoScrollPosition.X, -xtraScrollableControlWidth.AutoScrollPosition.Y, xtraScrollableControlWidth.Width, xtraScrollableControlWidth.Height);

            // The design control receives both the object and the visible area and is responsible
            // for adding it to the report.
            this.ucReportEditor.AddObject(obj, rClientArea);
        }
        private void rptImage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Images start square, 0.5 inch or 100 pixels on a side, at the same offsets as text
            // objects.
            ITReportObject_Image obj = new ITReportObject_Image();

            // Set the Size to the Center of the Visible Window
            switch (_report.ReportUnits.DesignValue)
            {
                case ITReport.ReportUnitsEnum.Inches:
                    obj.Left.DesignValue = 0.25;
                    obj.Top.DesignValue = 0.25;
                    obj.Height.DesignValue = 0.5;
                    obj.Width.DesignValue = 0.5;
                    break;
                case ITReport.ReportUnitsEnum.Centimeters:
                    obj.Left.DesignValue = 0.5;
                    obj.Top.DesignValue = 0.5;
                    obj.Height.DesignValue = 1.27;
                    obj.Width.DesignValue = 1.27;
                    break;
                case ITReport.ReportUnitsEnum.Pixels:
                    obj.Left.DesignValue = 20;
                    obj.Top.DesignValue = 20;
                    obj.Height.DesignValue = 100;
                    obj.Width.DesignValue = 100;
                    break;
            }

            Rectangle rClientArea = new Rectangle(-xtraScrollableControlWidth.AutoScrollPosition.X, -xtraScrollableControlWidth.AutoScrollPosition.Y, xtraScrollableControlWidth.Width, xtraScrollableControlWidth.Height);

            this.ucReportEditor.AddObject(obj, rClientArea);

        }
        /// <summary>
        /// Boxes use the same default sizes as images.
        /// </summary>
        private void rptBox_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ITReportObject_Box obj = new ITReportObject_Box();

            // Set the Size to the Center of the Visible Window
            switch (_report.ReportUnits.DesignValue)
            {
                case ITReport.ReportUnitsEnum.Inches:
                    obj.Left.DesignValue = 0.25;
                    obj.Top.DesignValue = 0.25;
                    obj.Height.DesignValue = 0.5;
                    obj.Width.DesignValue = 0.5;
                    break;
                case ITReport.ReportUnitsEnum.Centimeters:
                    obj.Left.DesignValue = 0.5;
                    obj.Top.DesignValue = 0.5;
                    obj.Height.DesignValue = 1.27;
                    obj.Width.DesignValue = 1.27;
                    break;
                case ITReport.ReportUnitsEnum.Pixels:
                    obj.Left.DesignValue = 20;
                    obj.Top.DesignValue = 20;
                    obj.Height.DesignValue = 100;
                    obj.Width.DesignValue = 100;
                    break;
            }

            Rectangle rClientArea = new Rectangle(-xtraScrollableControlWidth.AutoScrollPosition.X, -xtraScrollableControlWidth.AutoScrollPosition.Y, xtraScrollableControlWidth.Width, xtraScrollableControlWidth.Height);

            this.ucReportEditor.AddObject(obj, rClientArea);
        }
        private void rptTable_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // In inches, tables start 0.5 from the top-left rather than 0.25 as the other objects
            // do.
            ITReportObject_Table obj = new ITReportObject_Table();

            // Set the Size to the Center of the Visible Window
            switch (_report.ReportUnits.DesignValue)
            {
                case ITReport.ReportUnitsEnum.Inches:
                    obj.Left.DesignValue = 0.5;
                    obj.Top.DesignValue = 0.5;
                    obj.Height.DesignValue = 0.5;
                    obj.Width.DesignValue = 0.5;
                    break;
                case ITReport.ReportUnitsEnum.Centimeters:
                    obj.Left.DesignValue = 0.5;
                    obj.Top.DesignValue = 0.5;
                    obj.Height.DesignValue = 1.27;
                    obj.Width.DesignValue = 1.27;
                    break;
                case ITReport.ReportUnitsEnum.Pixels:
                    obj.Left.DesignValue = 20;
                    obj.Top.DesignValue = 20;
                    obj.Height.DesignValue = 100;
                    obj.Width.DesignValue = 100;
                    break;
            }

            Rectangle rClientArea = new Rectangle(-xtraScrollableControlWidth.AutoScrollPosition.X, -xtraScrollableControlWidth.AutoScrollPosition.Y, xtraScrollableControlWidth.Width, xtraScrollableControlWidth.Height);

            this.ucReportEditor.AddObject(obj, rClientArea);
        }
        private void rptBarcode_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The barcode gets a starting text so it has content to display as soon as it is
            // added.
            ITReportObject_Barcode obj = new ITReportObject_Barcode();
            obj.FixedText.DesignValue = "123456";

            // Set the Size to the Center of the Visible Window
            switch (_report.ReportUnits.DesignValue)
            {
                // Barcodes start twice as wide as they are high, for example 1.0 by 0.5 inches.
                case ITReport.ReportUnitsEnum.Inches:
                    obj.Left.DesignValue = 0.25;
                    obj.Top.DesignValue = 0.25;
                    obj.Height.DesignValue = 0.5;
                    obj.Width.DesignValue = 1.0;
                    break;
                case ITReport.ReportUnitsEnum.Centimeters:
                    obj.Left.DesignValue = 0.5;
                    obj.Top.DesignValue = 0.5;
                    obj.Height.DesignValue = 1.27;
                    obj.Width.DesignValue = 2.5;
                    break;
                case ITReport.ReportUnitsEnum.Pixels:
                    obj.Left.DesignValue = 20;
                    obj.Top.DesignValue = 20;
                    obj.Height.DesignValue = 100;
                    obj.Width.DesignValue = 200;
                    break;
            }

            Rectangle rClientArea = new Rectangle(-xtraScrollableControlWidth.AutoScrollPosition.X, -xtraScrollableControlWidth.AutoScrollPosition.Y, xtraScrollableControlWidth.Width, xtraScrollableControlWidth.Height);

            this.ucReportEditor.AddObject(obj, rClientArea);
        }
        private void rptSubreport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Subreports use the same default position and size as barcodes in every unit.
            ITReportObject_Subreport obj = new ITReportObject_Subreport();

            // Set the Size to the Center of the Visible Window
            switch (_report.ReportUnits.DesignValue)
            {
                case ITReport.ReportUnitsEnum.Inches:
                    obj.Left.DesignValue = 0.25;
                    obj.Top.DesignValue = 0.25;
                    obj.Height.DesignValue = 0.5;
                    obj.Width.DesignValue = 1.0;
                    break;
                case ITReport.ReportUnitsEnum.Centimeters:
                    obj.Left.DesignValue = 0.5;
                    obj.Top.DesignValue = 0.5;
                    obj.Height.DesignValue = 1.27;
                    obj.Width.DesignValue = 2.5;
                    break;
                case ITReport.ReportUnitsEnum.Pixels:
                    obj.Left.DesignValue = 20;
                    obj.Top.DesignValue = 20;
                    obj.Height.DesignValue = 100;
                    obj.Width.DesignValue = 200;
                    break;
            }

            Rectangle rClientArea = new Rectangle(-xtraScrollableControlWidth.AutoScrollPosition.X, -xtraScrollableControlWidth.AutoScrollPosition.Y, xtraScrollableControlWidth.Width, xtraScrollableControlWidth.Height);

            this.ucReportEditor.AddObject(obj, rClientArea);
        }
        /// <summary>
        /// Deletion is left to the design control, which owns the selection.
        /// </summary>
        private void rptDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Delete Objects
            ucReportEditor.DeleteSelected();
        }
        /// <summary>
        /// Enables Delete and cut/copy only when at least one object is selected, and tells the
        /// main window which selection state applies.
        /// </summary>
        public void SelectionCountChanged(Int32 iSelectionCount)
        {
            rptDelete.Enabled = (iSelectionCount > 0);

            if (GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.EnableCutCopy(iSelectionCount > 0);

                // Zero, exactly one and more than one selection each map to their own main window
                // call.
                if (iSelectionCount == 0)
                {
                    GlobalCore.MainForm.ReportNoObjectsSelected();
                }
                else if (iSelectionCount == 1)
                {
                    GlobalCore.MainForm.ReportSingleObjectSelected();
                }
                else if (iSelectionCount > 1)
                {
                    GlobalCore.MainForm.ReportMultipleObjectsSelected();
                }
            }
        }

        /// <summary>
        /// Rebuilds the settings panel only when the selection changes; a null object, meaning
        /// nothing selected, always rebuilds so the report-level settings are shown again.
        /// </summary>
        public void ShowPropertiesForm(ITReportObject Obj)
        {

            // Reselecting the same object does nothing, so an open settings panel is not rebuilt
            // on every click.
            if (this.objectSelected != Obj || Obj == null)
            {
                // Save the Selection
                objectSelected = Obj;

                // Remove Existing
                foreach (var objClose in xtraScrollableControlObjectSettings.Controls)
                {
                    ((Control)objClose).Dispose();
                }
                // Clearing after disposal leaves the panel empty before the new settings view is
                // created.
                xtraScrollableControlObjectSettings.Controls.Clear();

                // Instantiate the correct control
                ucReportEditor_Base ctlPropertiesView = null;
                // With nothing selected, the report's own settings are shown.
                if (Obj == null)
                {
                    // The object type decides which settings view is created; an unrecognised type
                    // leaves the panel empty.
                    ctlPropertiesView = new ucReportEditor_Report(_report, Obj);
                }
                else if (Obj is ITReportObject_Text)
                {
                    ctlPropertiesView = new ucReportEditor_Text(_report, Obj);
                }
                else if (Obj is ITReportObject_Image)
                {
                    ctlPropertiesView = new ucReportEditor_Image(_report, Obj);
                }
                else if (Obj is ITReportObject_Box)
                {
                    ctlPropertiesView = new ucReportEditor_Box(_report, Obj);
                }
                else if (Obj is ITReportObject_Table)
                {
                    ctlPropertiesView = new ucReportEditor_Table(_report, Obj);
                }
                else if (Obj is ITReportObject_Barcode)
                {
                    ctlPropertiesView = new ucReportEditor_Barcode(_report, Obj);
                }
                else if (Obj is ITReportObject_Subreport)
                {
                    ctlPropertiesView = new ucReportEditor_Subreport(_report, Obj);
                }

                // Add To the Control Stack if it's assigned
                if (ctlPropertiesView != null)
                {
                    // Add Control
                    xtraScrollableControlObjectSettings.Controls.Add(ctlPropertiesView);

                    // resize to width of container
                    ctlPropertiesView.Width = xtraScrollableControlObjectSettings.ClientRectangle.Width;

                    // Set Anchoring
                    ctlPropertiesView.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

                    // Initialize
                    ctlPropertiesView.Initialize(this);
                }
            }
        }
        /// <summary>
        /// Passes a selection from a settings panel to the design surface, while SetContainedObject
        /// goes the other way and updates the settings panels.
        /// </summary>
        public void SetContainedObjectToUserControl(ITReportObject Obj)
        {
            this.ucReportEditor.SetContainedObject(Obj);
        }
        /// <summary>
        /// Same change check as ShowPropertiesForm: an unchanged non-null object is ignored, and
        /// null is always pushed to the panels.
        /// </summary>
        public void SetContainedObject(ITReportObject Obj)
        {
            // Update User Control Element
            if (this.objectContainedSelected != Obj || Obj == null)
            {
                // Save the Selection
                objectContainedSelected = Obj;
                
                // Update on Each Display Element
                foreach (var objClose in xtraScrollableControlObjectSettings.Controls)
                {
                    // Each settings view decides for itself what to do with the contained object.
                    ucReportEditor_Base ctlPropertiesView = objClose as ucReportEditor_Base;
                    if (ctlPropertiesView != null)
                        ctlPropertiesView.SetContainedObject(Obj);
                }
            }
        }
        /// <summary>
        /// Invalidate only queues a repaint of the design control; it does not redraw right away.
        /// </summary>
        public void ForceRedraw()
        {
            this.ucReportEditor.Invalidate();
        }

        #region Clipboard Support

        /// <summary>
        /// Clipboard and ribbon commands go straight to the design control, which works on the
        /// current selection.
        /// </summary>
        public void ClipboardCut()
        {
            this.ucReportEditor.ClipboardCut();
        }
        public void ClipboardCopy()
        {
            this.ucReportEditor.ClipboardCopy();
        }
        public void ClipboardPaste()
        {
            this.ucReportEditor.ClipboardPaste();
        }

        public void RibbonOperation(ValsaRio.frmMain.RibbonOperations eOperation)
        {
            this.ucReportEditor.RibbonOperation(eOperation);
        }


        #endregion

        /// <summary>
        /// Every command key is first offered to the design control, then handled normally; the
        /// base result decides whether the key counts as processed.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // Run the Process Key
            System.Windows.Forms.PreviewKeyDownEventArgs e = new System.Windows.Forms.PreviewKeyDownEventArgs(keyData);
            // The key is wrapped in PreviewKeyDownEventArgs so the design control can reuse its
            // key handling.
            this.ucReportEditor.ProcessFormKey(e);

            // Return all unknown keys to the control
            return base.ProcessCmdKey(ref msg, keyData);
        }



    }
}
