/*
 * Renders an editable report page scaled to the control and turns mouse, keyboard, menu and ribbon
 * input into changes to the report's objects: selection, dragging, handle resizing, arrow nudging,
 * edge snapping, alignment, sizing, spacing, clipboard and deletion. Geometry is kept in report
 * units (each DesignValue) and converted by dividing the client width and height by the report
 * width and height. MouseDown chooses a mode, copies starting geometry into each selected object's
 * Temp fields and sets a capture flag; MouseMove applies the mouse delta to those Temp values;
 * MouseUp or Escape ends the mode. The first selected object is the primary that drives snapping,
 * alignment and the status bar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using NorsaTec;
using EvneNex;
using ValsaRio.Properties;
using ValsaRio.Undo;

namespace ValsaRio.ucReportEditor
{
    /// <summary>
    /// Single design surface: the report comes from Initialize, the parent frmReportEditor receives
    /// selection-count, property-panel and contained-object notifications, and GlobalCore.MainForm
    /// supplies the simulator state, the change flag, the status bar and the keyboard clipboard
    /// commands. Nearly every handler wraps its body in try/catch and hands exceptions to
    /// ErrorLogging, so a failure during painting or input is logged rather than passed up to the
    /// message loop.
    /// </summary>
    internal class ucReportEditor : XtraUserControl
    {
        #region Private Data Members

        /// <summary>
        /// Report being edited. Paint draws only the white background while it is null; the other
        /// handlers expect Initialize to have been called first.
        /// </summary>
        private EvneNex.Reports.ITReport _report;

        /// <summary>
        /// Read-only access; the report is replaced only through Initialize.
        /// </summary>
        public EvneNex.Reports.ITReport Report
        {
            get { return _report; }
        }

        /// <summary>
        /// When true, dragging, resizing, inner resizing, hover cursors and arrow-key nudging are
        /// skipped, and the selection is drawn with the editable flag turned off when passed to
        /// ReportObjectResize.
        /// </summary>
        private bool _bElementsLocked;

        /// <summary>
        /// Current selection, public so the parent form can read it. Order matters: index 0 is the
        /// primary object that Paint draws as primary, that snapping and the align and same-size
        /// commands use as reference, and that the status bar reports.
        /// </summary>
        public List<EvneNex.Reports.ITReportObject> listSelectedObjects =
            new List<EvneNex.Reports.ITReportObject>();

        /// <summary>
        /// Rubber-band selection state. The last point is kept so MouseMove can erase the previous
        /// reversible rectangle by drawing it again before drawing the new one, and MouseUp builds
        /// the selection rectangle from it.
        /// </summary>
        private bool _bSelectMouseCapture;
        private Point _ptSelectMouseOriginal;
        private Point _ptSelectMouseLast;

        /// <summary>
        /// Move-drag state. _bMoveMouseHasMoved turns true only once the converted delta is
        /// non-zero, so a plain click neither sets the change flag nor records undo, and Paint
        /// keeps showing handles instead of the movement rectangle until the mouse really moves.
        /// The inner-resize drag sets it as well.
        /// </summary>
        private bool _bMoveMouseCapture;
        private Point _ptMoveMouseOriginal;
        private bool _bMoveMouseHasMoved;

        /// <summary>
        /// Handle-resize state: which handle was grabbed and where. _eResizeHandle is reset to
        /// Unknown on every mouse release, and CheckOneSideAlignment uses that to tell a resize,
        /// where snapping also changes width or height, from a move, where it only shifts position.
        /// </summary>
        private bool _bResizeMouseCapture;
        private Point _ptResizeMouseOriginal;
        private ReportObjectResize.HandleLocations _eResizeHandle = ReportObjectResize.HandleLocations.Unknown;

        /// <summary>
        /// Smallest width and height a handle resize may produce, in report units. The defaults of
        /// 1 suit pixel units; UnitsChanged swaps in 0.02 for centimetres and 0.01 for inches.
        /// </summary>
        private double _dMinElementHeight = 1;
        private double _dMinElementWidth = 1;

        /// <summary>
        /// State for dragging the edge of an object contained inside the single selected object.
        /// _objObjectInternalResize is the contained object being resized, found by
        /// CheckObjectContainedResize at mouse-down and cleared at mouse-up.
        /// </summary>
        private bool _bObjectInternalResizeMouseCapture;
        private Point _ptObjectInternalResizeOriginal;
        private EvneNex.Reports.ITReportObject _objObjectInternalResize;
        /// <summary>
        /// Contained object highlighted inside the selection and handed to RenderToGraphics on
        /// every paint. Set by a left click inside a contained object or by SetContainedObject, and
        /// cleared when a click hits empty space.
        /// </summary>
        private EvneNex.Reports.ITReportObject _objObjectSelectedInternal;

        /// <summary>
        /// Snap guides in report units, stored as rectangles of zero or near-zero thickness.
        /// Cleared at the start of every mouse event and rebuilt by CheckAlignmentGuides during a
        /// drag, so they are visible only while an object is being dragged.
        /// </summary>
        private List<RectangleF> _listAlignmentGuides = new List<RectangleF>();

        /// <summary>
        /// Each selected object's rectangle as it stood at mouse-down, keyed by object. Refilled on
        /// every press that hits an object, for SaveUndoForMoveOrResize to pair with the rectangle
        /// after the drag.
        /// </summary>
        private Dictionary<EvneNex.Reports.ITReportObject, RectangleF> _BeforeMovementResize =
            new Dictionary<EvneNex.Reports.ITReportObject, RectangleF>();

        /// <summary>
        /// Cursor chosen by hover hit-testing in MouseMove. It is reapplied on mouse-down and on
        /// every move event during a drag so the move or resize cursor stays shown while dragging;
        /// MouseUp resets it to the default.
        /// </summary>
        private Cursor _cursorCurrent = Cursors.Default;

        #endregion //Private Data Members

        /// <summary>
        /// Selectable plus TabStop let the control take focus so KeyPress and the arrow keys reach
        /// it; UserMouse makes the control do its own mouse processing.
        /// </summary>
        public ucReportEditor()
        {
            InitializeComponent();

            SetStyle(ControlStyles.Selectable, true);
            SetStyle(ControlStyles.UserMouse, true);
            TabStop = true;
        }

        #region Class Functions

        #region Public Functions

        /// <summary>
        /// Must be called before any editing. It stores the report and refreshes the property panel
        /// so it matches the current, possibly empty, selection. No repaint is requested here.
        /// </summary>
        public void Initialize(EvneNex.Reports.ITReport Report)
        {
            _report = Report;
            ShowPropertiesForm();
        }

        /// <summary>
        /// Appends the object to the report, pulls it into the part of the control currently
        /// visible to the user, then makes it the sole selection. rectVisible is in control pixels;
        /// each of its edges is turned into report units with the report-size-to-control-size
        /// ratio.
        /// </summary>
        public void AddObject(EvneNex.Reports.ITReportObject NewObj, Rectangle rectVisible)
        {
            _report.listReportObjects.Add(NewObj);

            // Pixel-to-unit conversion. Example: report width 8 and control width 800 give 0.01
            // units per pixel, so a visible rectangle from x=200 to x=600 spans 2 to 6 in report
            // units. dPixelDown holds the visible top and dPixelUp the visible bottom.
            var dPixelFrom = rectVisible.Left * (_report.ReportWidth.DesignValue / Width);
            var dPixelDown = rectVisible.Top * (_report.ReportHeight.DesignValue / Height);
            var dPixelTo = rectVisible.Right * (_report.ReportWidth.DesignValue / Width);
            var dPixelUp = rectVisible.Bottom * (_report.ReportHeight.DesignValue / Height);
            // Right and bottom are checked before left and top, so an object too large for the
            // visible area ends up at the visible left or top. Example with the visible range 2 to
            // 6: Left 7 exceeds 6, so Left becomes 6 minus the width; with width 5 that gives 1,
            // which is then raised to 2.
            if (NewObj.Left.DesignValue > dPixelTo)
            {
                NewObj.Left.DesignValue = dPixelTo - NewObj.Width.DesignValue;
            }

            if (NewObj.Left.DesignValue < dPixelFrom)
            {
                NewObj.Left.DesignValue = dPixelFrom;
            }

            if (NewObj.Top.DesignValue > dPixelUp)
            {
                NewObj.Top.DesignValue = dPixelUp - NewObj.Height.DesignValue;
            }

            if (NewObj.Top.DesignValue < dPixelDown)
            {
                NewObj.Top.DesignValue = dPixelDown;
            }


            // The new object becomes the only selection, so the property panel shows it right
            // away.
            listSelectedObjects.Clear();
            listSelectedObjects.Add(NewObj);

            ShowPropertiesForm();
            Invalidate();
        }

        /// <summary>
        /// Adjusts the minimum element size to the report's current unit. Any other unit value
        /// leaves the previous minimums in place. Existing objects are not resized; the minimum
        /// only applies to later handle resizing.
        /// </summary>
        public void UnitsChanged()
        {
            switch (_report.ReportUnits.DesignValue)
            {
                case EvneNex.Reports.ITReport.ReportUnitsEnum.Centimeters:
                {
                    _dMinElementHeight = 0.02;
                    _dMinElementWidth = 0.02;
                }
                    break;

                case EvneNex.Reports.ITReport.ReportUnitsEnum.Inches:
                {
                    _dMinElementHeight = 0.01;
                    _dMinElementWidth = 0.01;
                }
                    break;

                case EvneNex.Reports.ITReport.ReportUnitsEnum.Pixels:
                {
                    _dMinElementHeight = 1;
                    _dMinElementWidth = 1;
                }
                    break;

                default:
                {
                }
                    break;
            }
        }

        /// <summary>
        /// Lets the parent form choose the highlighted contained object. No repaint is requested,
        /// so it shows on the next paint.
        /// </summary>
        public void SetContainedObject(EvneNex.Reports.ITReportObject Obj)
        {
            _objObjectSelectedInternal = Obj;
        }

        #endregion //Public Functions

        #region Private Functions

        #region UI Events

        /// <summary>
        /// Paints in a fixed order: white background, dashed border on the control edges, report
        /// content, snap guides, then selection decorations on top so handles are never covered by
        /// content. Pixels per report unit are derived from the client size, so the whole report
        /// always fills the control.
        /// </summary>
        private void ucReportEditor_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                //clear background
                using (var BackgroundBrush = new SolidBrush(Color.White))
                {
                    e.Graphics.FillRectangle(BackgroundBrush, ClientRectangle);
                }

                // Without a report there is nothing more to draw and no scale can be computed.
                if (_report == null)
                {
                    return;
                }

                //border
                using (var ReportBorderPen = new Pen(Color.LightGray))
                {
                    ReportBorderPen.DashStyle = DashStyle.Dash;

                    e.Graphics.DrawLine(ReportBorderPen, 0, 0, 0, ClientRectangle.Height);
                    e.Graphics.DrawLine(ReportBorderPen, ClientRectangle.Width, 0, ClientRectangle.Width,
                        ClientRectangle.Height);
                    e.Graphics.DrawLine(ReportBorderPen, 0, 0, ClientRectangle.Width, 0);
                    e.Graphics.DrawLine(ReportBorderPen, 0, ClientRectangle.Height, ClientRectangle.Width,
                        ClientRectangle.Height);
                }

                // Clamps every object back inside the report before rendering, so objects pushed
                // off the page by a drag, a nudge or a change of report size come back on the next
                // paint. It changes the model, not just the drawing.
                FixObjectPositions();

                //report background
                var dReportDPIX = ClientRectangle.Width / Report.ReportWidth.DesignValue;
                // Scale used for both rendering and guides. Example: an 800 by 600 pixel client
                // and an 8 by 6 inch report give 100 pixels per inch in each direction.
                var dReportDPIY = ClientRectangle.Height / Report.ReportHeight.DesignValue;
                // A new ReportImage is built for every paint with the computed scale, and the
                // highlighted contained object is passed along with it.
                var ri = new ReportImage.ReportImage(_report);
                ri.ReportDPI = new SizeF((float) dReportDPIX, (float) dReportDPIY);
                ri.RenderToGraphics(e.Graphics, ClientRectangle, GlobalCore.Program, false, _objObjectSelectedInternal);

                //draw alignment lines
                using (var AlignmentGuidePen = new Pen(Color.RoyalBlue, 1.0f))
                {
                    // Guides are stored in report units and mapped to pixels here; the second
                    // point is pulled in by one pixel so the line ends inside the guide's extent.
                    foreach (var rectDraw in _listAlignmentGuides)
                    {
                        var ptDraw1 = new Point((int) (rectDraw.Left * dReportDPIX) + ClientRectangle.Left,
                            (int) (rectDraw.Top * dReportDPIY) + ClientRectangle.Top);
                        var ptDraw2 = new Point((int) ((rectDraw.Left + rectDraw.Width) * dReportDPIX) - 1 +
                                                ClientRectangle.Left,
                            (int) ((rectDraw.Top + rectDraw.Height) * dReportDPIY) - 1 + ClientRectangle.Top);

                        // Guides are degenerate rectangles, so the longer pixel span decides the
                        // orientation and the other coordinate is flattened. Example at 100 px per
                        // unit: guide (2, 1, 0, 3) maps to (200, 100) and (199, 399); the Y span
                        // 299 beats the X span 1, so a vertical line is drawn at x = 200.
                        if (Math.Abs(ptDraw1.X - ptDraw2.X) > Math.Abs(ptDraw1.Y - ptDraw2.Y))
                        {
                            ptDraw2.Y = ptDraw1.Y;
                        }
                        else
                        {
                            ptDraw2.X = ptDraw1.X;
                        }

                        e.Graphics.DrawLine(AlignmentGuidePen, ptDraw1, ptDraw2);
                    }
                }

                //draw handles
                var ResizeHitTest = new ReportObjectResize();
                // Only the first selected object is drawn as primary, matching its role as
                // reference for snapping and alignment.
                var bPrimary = true;
                foreach (var ReportObj in listSelectedObjects)
                {
                    //draw selection rectangle
                    if (_bMoveMouseHasMoved == false)
                    {
                        // Handles are drawn only until the drag has actually moved something; once
                        // _bMoveMouseHasMoved is set, the movement rectangle replaces them until
                        // MouseUp clears the flag.
                        ResizeHitTest.DrawSelectionRectangle(e.Graphics, ReportObj, _report,
                            ClientRectangle, !_bElementsLocked, bPrimary);
                        ResizeHitTest.DrawSelectionHandles(e.Graphics, ReportObj, _report,
                            ClientRectangle, !_bElementsLocked, bPrimary);
                    }
                    else
                    {
                        ResizeHitTest.DrawMovementRectangle(e.Graphics, ReportObj, _report,
                            ClientRectangle, !_bElementsLocked, bPrimary);
                    }

                    bPrimary = false;
                }
            }
            catch (Exception exu)
            {
                ErrorLogging.LogException(exu);
            }
        }

        /// <summary>
        /// Decides what a press means. Selected objects are hit-tested first, so a handle of a
        /// selected object is found before any object under it; only when none is hit are all
        /// report objects tested. The press then either clears the selection and starts a rubber
        /// band, changes the selection and starts a move or inner resize, or starts a handle
        /// resize. Right clicks open a context menu matching the selection unless the simulator is
        /// running.
        /// </summary>
        private void ucReportEditor_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Context menus are suppressed while the simulator is active; left-button
                // selection still works.
                var bProgramIsRunning = GlobalCore.MainForm != null && GlobalCore.MainForm.IsSimulatorActive();

                Cursor.Current = _cursorCurrent;

                // Guides left from the previous drag are dropped so they are not painted after
                // this press.
                _listAlignmentGuides.Clear();

                //check all objects, this object test then previous to see if selection should change
                EvneNex.Reports.ITReportObject ObjHit = null;
                var ResizeHitTest = new ReportObjectResize();
                var HandleHit = ReportObjectResize.HandleLocations.Unknown;
                // Walks the selection from the end backwards. A body hit keeps that object; a
                // handle hit counts because the object is already selected; a miss resets ObjHit
                // so that, if nothing is found, ObjHit ends up null and the full object list is
                // searched.
                for (var i = listSelectedObjects.Count - 1; i >= 0; i--)
                {
                    ObjHit = listSelectedObjects[i];
                    HandleHit = ResizeHitTest.HitTest(e.Location, ObjHit, _report, ClientRectangle);
                    if (HandleHit == ReportObjectResize.HandleLocations.ElementBody)
                    {
                        //hit this object, quit and keep it selected
                        break;
                    }

                    if (HandleHit != ReportObjectResize.HandleLocations.Unknown)
                    {
                        //handles only count for selected objects
                        if (listSelectedObjects.Contains(ObjHit))
                            break;

                        HandleHit = ReportObjectResize.HandleLocations.Unknown;
                    }
                    else
                    {
                        ObjHit = null;
                    }
                }

                // Searches every report object from last to first, so where objects overlap the
                // one later in the list is taken. A handle hit on an object outside the selection
                // is downgraded to Unknown, since Paint draws handles only for selected objects.
                if (ObjHit == null)
                {
                    for (var i = _report.listReportObjects.Count - 1; i >= 0; i--)
                    {
                        ObjHit = _report.listReportObjects.GetObjectAt(i);
                        HandleHit = ResizeHitTest.HitTest(e.Location, ObjHit, _report, ClientRectangle);
                        if (HandleHit == ReportObjectResize.HandleLocations.ElementBody)
                        {
                            //hit this object, quit and keep it selected
                            break;
                        }

                        if (HandleHit != ReportObjectResize.HandleLocations.Unknown)
                        {
                            //handles only count for selected objects
                            if (listSelectedObjects.Contains(ObjHit))
                                break;

                            HandleHit = ReportObjectResize.HandleLocations.Unknown;
                        }
                        else
                        {
                            ObjHit = null;
                        }
                    }
                }

                // Empty space: the selection, the highlighted contained object and the property
                // panel are cleared before a left press begins rubber-band selection, so the
                // rubber band always builds a fresh selection.
                if (ObjHit == null)
                {
                    //no object selected
                    listSelectedObjects.Clear();
                    SelectionCountChanged();
                    _objObjectSelectedInternal = null;
                    ShowPropertiesForm();


                    if (e.Button == MouseButtons.Left)
                    {
                        _ptSelectMouseOriginal = e.Location;
                        _ptSelectMouseLast = e.Location;
                        _bSelectMouseCapture = true;
                    }
                    else if (e.Button == MouseButtons.Right && bProgramIsRunning == false)
                    {
                        popupMenuNoObject.ShowPopup(PointToScreen(e.Location));
                    }
                }
                else
                {
                    if (HandleHit == ReportObjectResize.HandleLocations.ElementBody)
                    {
                        // Ctrl+click toggles membership without disturbing the order of the
                        // others. Without Ctrl, clicking a selected object promotes it to index 0,
                        // the primary, and keeps the group so the whole group can be dragged;
                        // clicking an unselected object replaces the selection.
                        if ((ModifierKeys & Keys.Control) != 0)
                        {
                            if (listSelectedObjects.Contains(ObjHit) == false)
                                listSelectedObjects.Add(ObjHit);
                            else
                                listSelectedObjects.Remove(ObjHit);
                        }
                        else
                        {
                            if (listSelectedObjects.Contains(ObjHit))
                            {
                                listSelectedObjects.Remove(ObjHit);
                                listSelectedObjects.Insert(0, ObjHit);
                            }
                            else
                            {
                                listSelectedObjects.Clear();
                                listSelectedObjects.Add(ObjHit);
                            }
                        }

                        SelectionCountChanged();
                        ShowPropertiesForm();


                        // A left press starts a drag. An inner resize is only possible with
                        // exactly one object selected; otherwise a move of the whole selection
                        // begins.
                        if (e.Button == MouseButtons.Left)
                        {
                            var bInternalResizeGrab = false;

                            // With one selection, the object is asked whether the press lands on a
                            // resizable edge of something it contains; if so, that contained
                            // object's starting geometry is stored in its Temp fields before the
                            // drag begins. Separately, a press inside a contained object makes it
                            // the highlighted one, but only when the parent is a frmReportEditor,
                            // which is told about it.
                            if (listSelectedObjects.Count == 1)
                            {
                                _objObjectInternalResize =
                                    listSelectedObjects[0].CheckObjectContainedResize(e.Location, _report,
                                        ClientRectangle);
                                if (_objObjectInternalResize != null)
                                {
                                    bInternalResizeGrab = true;

                                    _objObjectInternalResize.TempLeft = _objObjectInternalResize.Left.DesignValue;
                                    _objObjectInternalResize.TempTop = _objObjectInternalResize.Top.DesignValue;
                                    _objObjectInternalResize.TempWidth = _objObjectInternalResize.Width.DesignValue;
                                    _objObjectInternalResize.TempHeight = _objObjectInternalResize.Height.DesignValue;
                                }

                                var objHitInternal =
                                    listSelectedObjects[0].HitTestObjectContained(e.Location, _report, ClientRectangle);
                                if (objHitInternal != null)
                                {
                                    if (ParentForm is frmReportEditor == true)
                                    {
                                        (ParentForm as frmReportEditor).SetContainedObject(objHitInternal);
                                        _objObjectSelectedInternal = objHitInternal;
                                    }
                                }
                            }

                            // Capture keeps mouse messages coming to this control while the button
                            // is held, even when the pointer leaves it. Both branches reset
                            // _bMoveMouseHasMoved so a new drag starts in the not-yet-moved state.
                            if (bInternalResizeGrab)
                            {
                                _bObjectInternalResizeMouseCapture = true;
                                _ptObjectInternalResizeOriginal = e.Location;
                                _bMoveMouseHasMoved = false;
                                Capture = true;
                            }
                            else
                            {
                                // Each selected object's current position is copied to TempLeft
                                // and TempTop; MouseMove adds the total mouse delta to these
                                // values instead of accumulating per-event steps, and Escape
                                // restores them.
                                _bMoveMouseCapture = true;
                                _bMoveMouseHasMoved = false;
                                Capture = true;
                                _ptMoveMouseOriginal = e.Location;
                                foreach (var ReportObj in listSelectedObjects)
                                {
                                    ReportObj.TempLeft = ReportObj.Left.DesignValue;
                                    ReportObj.TempTop = ReportObj.Top.DesignValue;
                                }
                            }
                        }
                        else if (e.Button == MouseButtons.Right && bProgramIsRunning == false)
                        {
                            if (listSelectedObjects.Count == 1)
                            {
                                popupMenuSingleObject.ShowPopup(PointToScreen(e.Location));
                            }
                            else if (listSelectedObjects.Count > 1)
                            {
                                popupMenuMultipleObject.ShowPopup(PointToScreen(e.Location));
                            }
                        }
                    }
                    else
                    {
                        // Press on a handle of a selected object: every selected object's full
                        // geometry is saved, because the same handle delta is applied to all of
                        // them.
                        _bResizeMouseCapture = true;
                        _eResizeHandle = HandleHit;
                        _ptResizeMouseOriginal = e.Location;
                        foreach (var ReportObj in listSelectedObjects)
                        {
                            ReportObj.TempLeft = ReportObj.Left.DesignValue;
                            ReportObj.TempTop = ReportObj.Top.DesignValue;
                            ReportObj.TempWidth = ReportObj.Width.DesignValue;
                            ReportObj.TempHeight = ReportObj.Height.DesignValue;
                        }
                    }

                    // Snapshot of each selected object's rectangle before any drag, kept for
                    // SaveUndoForMoveOrResize. It is taken for right clicks too, since it sits
                    // outside the button check.
                    _BeforeMovementResize.Clear();
                    foreach (var ReportObj in listSelectedObjects)
                    {
                        var rectBefore = new RectangleF((float) ReportObj.Left.DesignValue,
                            (float) ReportObj.Top.DesignValue, (float) ReportObj.Width.DesignValue,
                            (float) ReportObj.Height.DesignValue);
                        _BeforeMovementResize.Add(ReportObj, rectBefore);
                    }
                }

                Invalidate();
            }
            catch (Exception exu)
            {
                ErrorLogging.LogException(exu);
            }
        }

        /// <summary>
        /// Handles one of several exclusive states, checked in order: move drag, rubber band,
        /// handle resize, inner resize, and otherwise hover feedback that picks a cursor. Mouse
        /// deltas are converted to report units with the current scale, and each drag branch
        /// ignores positions outside the client area, so objects stay at their last in-bounds
        /// position while the pointer is outside.
        /// </summary>
        private void ucReportEditor_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                _listAlignmentGuides.Clear();

                // While the simulator runs, no drag, rubber band or cursor change happens and the
                // status bar is not updated.
                if (GlobalCore.MainForm != null && GlobalCore.MainForm.IsSimulatorActive())
                {
                    return;
                }

                // Pixels per report unit, used to turn the pixel delta into a report-unit delta.
                // Example at 100 px per unit: a 25 px drag gives 0.25.
                var dReportDPIX = ClientRectangle.Width / Report.ReportWidth.DesignValue;
                var dReportDPIY = ClientRectangle.Height / Report.ReportHeight.DesignValue;

                if (_bMoveMouseCapture == true && _bElementsLocked == false)
                {
                    Cursor.Current = _cursorCurrent;

                    if (ClientRectangle.Contains(e.Location))
                    {
                        var d = new SizeF(e.Location.X - _ptMoveMouseOriginal.X,
                            e.Location.Y - _ptMoveMouseOriginal.Y);
                        d.Width /= (float) dReportDPIX;
                        d.Height /= (float) dReportDPIY;

                        // A zero delta, meaning the pointer is back at or still on the press
                        // point, does not count. The flag only turns true here; MouseUp and Escape
                        // reset it.
                        if (_bMoveMouseHasMoved == false && d.IsEmpty == false)
                        {
                            _bMoveMouseHasMoved = true;
                        }

                        //update all selected objects
                        var dOffSetX = new SizeF(0, 0);
                        if (listSelectedObjects.Count > 0)
                        {
                            // The primary object is moved first so snapping can adjust it; the
                            // other selected objects then follow by the same amount. Example:
                            // TempLeft 1.0 and delta 0.25 put the primary at 1.25.
                            var ObjectPrimarySelected = listSelectedObjects[0];
                            ObjectPrimarySelected.Left.DesignValue = ObjectPrimarySelected.TempLeft + d.Width;
                            ObjectPrimarySelected.Top.DesignValue = ObjectPrimarySelected.TempTop + d.Height;

                            // dOffSetX records the primary's position before snapping; after
                            // CheckAlignmentGuides the snapped position is subtracted, leaving the
                            // snap's shift with its sign reversed. Example: placed at 1.25 and
                            // snapped to 1.27 gives -0.02, so the others get delta + 0.02 and keep
                            // their spacing relative to the primary.
                            dOffSetX.Width = (float) ObjectPrimarySelected.Left.DesignValue;
                            dOffSetX.Height = (float) ObjectPrimarySelected.Top.DesignValue;

                            // Snapping and the change flag wait until real movement, so a click
                            // that only selects leaves the document unchanged and the object
                            // unsnapped.
                            if (_bMoveMouseHasMoved == true)
                            {
                                if (GlobalCore.MainForm != null)
                                    GlobalCore.MainForm.SetChangeFlag();

                                CheckAlignmentGuides();
                            }

                            dOffSetX.Width -= (float) ObjectPrimarySelected.Left.DesignValue;
                            dOffSetX.Height -= (float) ObjectPrimarySelected.Top.DesignValue;

                            for (var i = 1; i < listSelectedObjects.Count; i++)
                            {
                                var ObjectSelected = listSelectedObjects[i];
                                ObjectSelected.Left.DesignValue = ObjectSelected.TempLeft + d.Width - dOffSetX.Width;
                                ObjectSelected.Top.DesignValue = ObjectSelected.TempTop + d.Height - dOffSetX.Height;
                            }

                            Invalidate();
                        }
                    }
                }
                else if (_bSelectMouseCapture == true)
                {
                    //erase old rectangle
                    ReportObjectResize.DrawReversibleRectangle(this, _ptSelectMouseOriginal, _ptSelectMouseLast);

                    //remember last point
                    _ptSelectMouseLast = e.Location;
                    //draw new rectangle
                    ReportObjectResize.DrawReversibleRectangle(this, _ptSelectMouseOriginal, e.Location);
                }
                else if (_bResizeMouseCapture == true && _bElementsLocked == false)
                {
                    // Handle resize: the same delta and handle are applied to each selected
                    // object, each from its own Temp values, so a group resizes in step. Before
                    // clamping, edges away from the handle stay put; edges under the handle move
                    // by the delta, and on left and top handles width or height changes by the
                    // opposite amount.
                    Cursor.Current = _cursorCurrent;

                    if (ClientRectangle.Contains(e.Location))
                    {
                        var d = new SizeF(e.Location.X - _ptResizeMouseOriginal.X,
                            e.Location.Y - _ptResizeMouseOriginal.Y);
                        d.Width /= (float) dReportDPIX;
                        d.Height /= (float) dReportDPIY;

                        foreach (var ReportObj in listSelectedObjects)
                        {
                            switch (_eResizeHandle)
                            {
                                case ReportObjectResize.HandleLocations.UpperLeft:
                                {
                                    ReportObj.Left.DesignValue = ReportObj.TempLeft + d.Width;
                                    ReportObj.Top.DesignValue = ReportObj.TempTop + d.Height;
                                    ReportObj.Width.DesignValue = ReportObj.TempWidth - d.Width;
                                    ReportObj.Height.DesignValue = ReportObj.TempHeight - d.Height;

                                    // When the height would drop below the minimum, for example
                                    // TempHeight 0.5 and a 0.6 drag downward, it is held at the
                                    // minimum and Top is recomputed from TempTop + TempHeight so
                                    // the bottom edge stays where it started.
                                    if (ReportObj.Height.DesignValue < _dMinElementHeight)
                                    {
                                        ReportObj.Height.DesignValue = _dMinElementHeight;
                                        ReportObj.Top.DesignValue = ReportObj.TempTop + ReportObj.TempHeight -
                                                                    _dMinElementHeight;
                                    }

                                    if (ReportObj.Width.DesignValue < _dMinElementWidth)
                                    {
                                        ReportObj.Width.DesignValue = _dMinElementWidth;
                                        ReportObj.Left.DesignValue = ReportObj.TempLeft + ReportObj.TempWidth -
                                                                     _dMinElementHeight;
                                    }
                                }
                                    break;

                                // Left handles: Left moves with the delta and Width shrinks by the
                                // same amount, keeping the right edge. Example: TempLeft 1,
                                // TempWidth 2 and delta 0.3 give Left 1.3 and Width 1.7.
                                case ReportObjectResize.HandleLocations.MiddleLeft:
                                {
                                    ReportObj.Left.DesignValue = ReportObj.TempLeft + d.Width;
                                    ReportObj.Width.DesignValue = ReportObj.TempWidth - d.Width;

                                    if (ReportObj.Width.DesignValue < _dMinElementWidth)
                                    {
                                        ReportObj.Width.DesignValue = _dMinElementWidth;
                                        ReportObj.Left.DesignValue = ReportObj.TempLeft + ReportObj.TempWidth -
                                                                     _dMinElementHeight;
                                    }
                                }
                                    break;

                                // Lower-left combines the left-edge change with a bottom-edge
                                // change; height grows with a downward delta and only its size is
                                // clamped, since Top does not move.
                                case ReportObjectResize.HandleLocations.LowerLeft:
                                {
                                    ReportObj.Left.DesignValue = ReportObj.TempLeft + d.Width;
                                    ReportObj.Width.DesignValue = ReportObj.TempWidth - d.Width;
                                    ReportObj.Height.DesignValue = ReportObj.TempHeight + d.Height;

                                    if (ReportObj.Height.DesignValue < _dMinElementHeight)
                                    {
                                        ReportObj.Height.DesignValue = _dMinElementHeight;
                                    }

                                    if (ReportObj.Width.DesignValue < _dMinElementWidth)
                                    {
                                        ReportObj.Width.DesignValue = _dMinElementWidth;
                                        ReportObj.Left.DesignValue = ReportObj.TempLeft + ReportObj.TempWidth -
                                                                     _dMinElementHeight;
                                    }
                                }
                                    break;

                                case ReportObjectResize.HandleLocations.LowerMiddle:
                                {
                                    ReportObj.Height.DesignValue = ReportObj.TempHeight + d.Height;
                                    if (ReportObj.Height.DesignValue < _dMinElementHeight)
                                    {
                                        ReportObj.Height.DesignValue = _dMinElementHeight;
                                    }
                                }
                                    break;

                                // Right and bottom handles only change size, so clamping needs no
                                // position correction.
                                case ReportObjectResize.HandleLocations.LowerRight:
                                {
                                    ReportObj.Width.DesignValue = ReportObj.TempWidth + d.Width;
                                    ReportObj.Height.DesignValue = ReportObj.TempHeight + d.Height;

                                    if (ReportObj.Height.DesignValue < _dMinElementHeight)
                                    {
                                        ReportObj.Height.DesignValue = _dMinElementHeight;
                                    }

                                    if (ReportObj.Width.DesignValue < _dMinElementWidth)
                                    {
                                        ReportObj.Width.DesignValue = _dMinElementWidth;
                                    }
                                }
                                    break;

                                case ReportObjectResize.HandleLocations.MiddleRight:
                                {
                                    ReportObj.Width.DesignValue = ReportObj.TempWidth + d.Width;

                                    if (ReportObj.Width.DesignValue < _dMinElementWidth)
                                    {
                                        ReportObj.Width.DesignValue = _dMinElementWidth;
                                    }
                                }
                                    break;

                                // Upper-right treats height like the upper handles (Top moves,
                                // bottom fixed) and width like the right handles.
                                case ReportObjectResize.HandleLocations.UpperRight:
                                {
                                    ReportObj.Top.DesignValue = ReportObj.TempTop + d.Height;
                                    ReportObj.Width.DesignValue = ReportObj.TempWidth + d.Width;
                                    ReportObj.Height.DesignValue = ReportObj.TempHeight - d.Height;

                                    if (ReportObj.Height.DesignValue < _dMinElementHeight)
                                    {
                                        ReportObj.Height.DesignValue = _dMinElementHeight;
                                        ReportObj.Top.DesignValue = ReportObj.TempTop + ReportObj.TempHeight -
                                                                    _dMinElementHeight;
                                    }

                                    if (ReportObj.Width.DesignValue < _dMinElementWidth)
                                    {
                                        ReportObj.Width.DesignValue = _dMinElementWidth;
                                    }
                                }
                                    break;

                                case ReportObjectResize.HandleLocations.UpperMiddle:
                                {
                                    ReportObj.Top.DesignValue = ReportObj.TempTop + d.Height;
                                    ReportObj.Height.DesignValue = ReportObj.TempHeight - d.Height;

                                    if (ReportObj.Height.DesignValue < _dMinElementHeight)
                                    {
                                        ReportObj.Height.DesignValue = _dMinElementHeight;
                                        ReportObj.Top.DesignValue = ReportObj.TempTop + ReportObj.TempHeight -
                                                                    _dMinElementHeight;
                                    }
                                }
                                    break;
                            }
                        }

                        // Unlike the move branch, the change flag and snapping run on every
                        // in-bounds move event here, even when the delta is zero.
                        if (GlobalCore.MainForm != null)
                            GlobalCore.MainForm.SetChangeFlag();

                        CheckAlignmentGuides();
                        Invalidate();
                    }
                }
                else if (_bObjectInternalResizeMouseCapture == true && _bElementsLocked == false)
                {
                    // Inner resize: the delta from the press point, in report units, is passed to
                    // the selected object's ObjectContainedResize together with the contained
                    // object recorded at mouse-down. Nothing happens unless exactly one object is
                    // selected.
                    Cursor.Current = _cursorCurrent;

                    if (ClientRectangle.Contains(e.Location))
                    {
                        var d = new SizeF(e.Location.X - _ptObjectInternalResizeOriginal.X,
                            e.Location.Y - _ptObjectInternalResizeOriginal.Y);
                        d.Width /= (float) dReportDPIX;
                        d.Height /= (float) dReportDPIY;

                        if (_bMoveMouseHasMoved == false && d.IsEmpty == false)
                        {
                            _bMoveMouseHasMoved = true;
                        }

                        if (_objObjectInternalResize != null && listSelectedObjects.Count == 1)
                        {
                            listSelectedObjects[0].ObjectContainedResize(_objObjectInternalResize, d);
                            if (GlobalCore.MainForm != null)
                                GlobalCore.MainForm.SetChangeFlag();

                            Invalidate();
                        }
                    }
                }
                else if (_bElementsLocked == false && listSelectedObjects.Count > 0)
                {
                    //cursors
                    var ResizeHitTest = new ReportObjectResize();
                    // Hover feedback: each selected object is hit-tested in order and the first
                    // non-default cursor wins, so where handles of two selected objects overlap,
                    // the earlier one in the list decides. With a single selection, a body
                    // position that CheckObjectContainedResize reports as a contained edge shows
                    // the horizontal-resize cursor.
                    foreach (var ObjectInternal in listSelectedObjects)
                    {
                        var handle = ResizeHitTest.HitTest(e.Location, ObjectInternal, _report, ClientRectangle);
                        if (listSelectedObjects.Count == 1 &&
                            handle == ReportObjectResize.HandleLocations.ElementBody &&
                            ObjectInternal.CheckObjectContainedResize(e.Location, _report, ClientRectangle) != null)
                        {
                            handle = ReportObjectResize.HandleLocations.MiddleLeft;
                        }

                        switch (handle)
                        {
                            case ReportObjectResize.HandleLocations.UpperLeft:
                            case ReportObjectResize.HandleLocations.LowerRight:
                                _cursorCurrent = Cursors.SizeNWSE;
                                break;
                            case ReportObjectResize.HandleLocations.LowerLeft:
                            case ReportObjectResize.HandleLocations.UpperRight:
                                _cursorCurrent = Cursors.SizeNESW;
                                break;
                            case ReportObjectResize.HandleLocations.MiddleLeft:
                            case ReportObjectResize.HandleLocations.MiddleRight:
                                _cursorCurrent = Cursors.SizeWE;
                                break;
                            case ReportObjectResize.HandleLocations.LowerMiddle:
                            case ReportObjectResize.HandleLocations.UpperMiddle:
                                _cursorCurrent = Cursors.SizeNS;
                                break;
                            case ReportObjectResize.HandleLocations.ElementBody:
                                _cursorCurrent = Cursors.SizeAll;
                                break;
                            default:
                                _cursorCurrent = Cursors.Default;
                                break;
                        }

                        // Applied at once and kept in _cursorCurrent so MouseDown and the drag
                        // branches can apply it again.
                        Cursor.Current = _cursorCurrent;
                        if (Cursor.Current != Cursors.Default)
                            break;
                    }
                }

                // The status bar shows the primary object's size and position after every move
                // event that gets past the simulator check, whether or not anything changed.
                UpdateStatusElementSizeAndPosition();
            }
            catch (Exception exu)
            {
                ErrorLogging.LogException(exu);
            }
        }

        /// <summary>
        /// Ends whichever mode is active; only one branch runs. Guides and cursor are reset first
        /// on every release, and mouse capture is released at the end whatever the mode was.
        /// </summary>
        private void ucReportEditor_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                _eResizeHandle = ReportObjectResize.HandleLocations.Unknown;

                _listAlignmentGuides.Clear();
                _cursorCurrent = Cursors.Default;
                Cursor.Current = Cursors.Default;


                if (_bMoveMouseCapture == true)
                {
                    // A move that never left the press point is a plain click and records no undo
                    // step.
                    if (_bMoveMouseHasMoved)
                        SaveUndoForMoveOrResize();

                    _bMoveMouseCapture = false;
                    _bMoveMouseHasMoved = false;
                    Invalidate();
                }
                else if (_bSelectMouseCapture == true)
                {
                    //erase selection rectangle
                    ReportObjectResize.DrawReversibleRectangle(this, _ptSelectMouseOriginal, e.Location);

                    //calculate selection rectangle
                    var rectSelect = new Rectangle(Math.Min(_ptSelectMouseOriginal.X, _ptSelectMouseLast.X),
                        Math.Min(_ptSelectMouseOriginal.Y, _ptSelectMouseLast.Y),
                        Math.Abs(_ptSelectMouseOriginal.X - _ptSelectMouseLast.X),
                        Math.Abs(_ptSelectMouseOriginal.Y - _ptSelectMouseLast.Y));

                    //do selection
                    var ResizeHitTest = new ReportObjectResize();
                    // The rubber band is normalised from the press point and the last point
                    // MouseMove saw, so dragging up or left works too. Example: press (300, 200)
                    // and last (100, 250) give x 100, y 200, width 200, height 50. Objects that
                    // ReportObjectResize.HitTest reports inside it are added to the selection,
                    // which the press already cleared.
                    for (var i = 0; i < _report.listReportObjects.Count; i++)
                    {
                        var obj = _report.listReportObjects.GetObjectAt(i);
                        if (ResizeHitTest.HitTest(rectSelect, obj, _report, ClientRectangle))
                        {
                            listSelectedObjects.Add(obj);
                            SelectionCountChanged();
                        }
                    }

                    // The panels are updated once after the loop: the property panel shows an
                    // object only when exactly one was caught, and cut and copy are enabled for a
                    // non-empty selection.
                    ShowPropertiesForm();
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.EnableClipboardCutCopyForElements(listSelectedObjects.Count > 0);

                    _bSelectMouseCapture = false;
                    Invalidate();
                }
                else if (_bResizeMouseCapture == true)
                {
                    // Handle resizes always record an undo step, even when the handles did not
                    // move.
                    _bResizeMouseCapture = false;
                    Invalidate();

                    SaveUndoForMoveOrResize();
                }
                else if (_bObjectInternalResizeMouseCapture == true)
                {
                    // Inner resize only clears its state here; no undo step is recorded for it.
                    _bObjectInternalResizeMouseCapture = false;
                    _objObjectInternalResize = null;
                }

                Capture = false;
            }
            catch (Exception exu)
            {
                ErrorLogging.LogException(exu);
            }
        }

        #endregion //UI Events

        /// <summary>
        /// Snaps the primary object against every other object on six references: left, right, top
        /// and bottom edges and horizontal and vertical centres. The calls run in sequence, so a
        /// later reference can shift the object again after an earlier one snapped it.
        /// </summary>
        private void CheckAlignmentGuides()
        {
            if (listSelectedObjects.Count > 0)
            {
                var ObjSelected = listSelectedObjects[0];
                CheckOneSideAlignment(ObjSelected, ReportObjectResize.HandleLocations.UpperLeft);
                CheckOneSideAlignment(ObjSelected, ReportObjectResize.HandleLocations.LowerRight);
                CheckOneSideAlignment(ObjSelected, ReportObjectResize.HandleLocations.UpperRight);
                CheckOneSideAlignment(ObjSelected, ReportObjectResize.HandleLocations.LowerLeft);
                CheckOneSideAlignment(ObjSelected, ReportObjectResize.HandleLocations.UpperMiddle);
                CheckOneSideAlignment(ObjSelected, ReportObjectResize.HandleLocations.MiddleLeft);
            }
        }


        /// <summary>
        /// Snaps one reference of Obj to the matching reference of any other object within the
        /// pixel threshold and records a guide line. The HandleLocations values serve only as keys
        /// here: UpperLeft compares left edges, LowerRight right edges, UpperRight top edges,
        /// LowerLeft bottom edges, UpperMiddle horizontal centres and MiddleLeft vertical centres.
        /// rectGuide starts as a point on Obj and widens with each matching object.
        /// </summary>
        private void CheckOneSideAlignment(EvneNex.Reports.ITReportObject Obj,
            ReportObjectResize.HandleLocations eLocation)
        {
            //determine original guide
            RectangleF rectGuide = new RectangleF();
            try
            {
                var dReportDPIX = ClientRectangle.Width / Report.ReportWidth.DesignValue;
                var dReportDPIY = ClientRectangle.Height / Report.ReportHeight.DesignValue;

                // Starting guide point on the primary object, in report units, before any other
                // object extends it.
                switch (eLocation)
                {
                    case ReportObjectResize.HandleLocations.UpperLeft:
                        rectGuide = new RectangleF((float) Obj.Left.DesignValue, (float) Obj.Top.DesignValue, 0, 0);
                        break;
                    case ReportObjectResize.HandleLocations.LowerRight:
                        rectGuide = new RectangleF((float) Obj.Left.DesignValue + (float) Obj.Width.DesignValue,
                            (float) Obj.Top.DesignValue, 0, 0);
                        break;
                    case ReportObjectResize.HandleLocations.UpperRight:
                        rectGuide = new RectangleF((float) Obj.Left.DesignValue, (float) Obj.Top.DesignValue, 0, 0);
                        break;
                    case ReportObjectResize.HandleLocations.LowerLeft:
                        rectGuide = new RectangleF((float) Obj.Left.DesignValue,
                            (float) Obj.Top.DesignValue + (float) Obj.Height.DesignValue, 0, 0);
                        break;
                    case ReportObjectResize.HandleLocations.UpperMiddle:
                        rectGuide = new RectangleF((float) Obj.Left.DesignValue + (float) (Obj.Width.DesignValue / 2.0),
                            (float) Obj.Top.DesignValue, 0, 0);
                        break;
                    case ReportObjectResize.HandleLocations.MiddleLeft:
                        rectGuide = new RectangleF((float) Obj.Left.DesignValue,
                            (float) Obj.Top.DesignValue + (float) Obj.Height.DesignValue / 2.0f, 0, 0);
                        break;
                }

                //iterate each object
                for (var i = 0; i < _report.listReportObjects.Count; i++)
                {
                    var ObjCheck = _report.listReportObjects.GetObjectAt(i);
                    // The primary never snaps to itself; other selected objects are still
                    // candidates.
                    if (listSelectedObjects[0] != ObjCheck)
                    {
                        //snap when within 2 pixels
                        var dPixelSnap = 2;
                        // Threshold in screen pixels: 2, or 1 while Alt is held.
                        if ((ModifierKeys & Keys.Alt) != 0)
                            dPixelSnap = 1;

                        //determine same point and distance from that point
                        var dDifference = 9999.0;
                        // Signed distance in report units from Obj's reference to the other
                        // object's reference; positive means the other reference lies further
                        // right or lower. The initial value is replaced in each of the six cases.
                        switch (eLocation)
                        {
                            case ReportObjectResize.HandleLocations.UpperLeft:
                                dDifference = ObjCheck.Left.DesignValue - Obj.Left.DesignValue;
                                break;
                            case ReportObjectResize.HandleLocations.LowerRight:
                                dDifference = ObjCheck.Left.DesignValue + ObjCheck.Width.DesignValue -
                                              (Obj.Left.DesignValue + Obj.Width.DesignValue);
                                break;
                            case ReportObjectResize.HandleLocations.UpperRight:
                                dDifference = ObjCheck.Top.DesignValue - Obj.Top.DesignValue;
                                break;
                            case ReportObjectResize.HandleLocations.LowerLeft:
                                dDifference = ObjCheck.Top.DesignValue + ObjCheck.Height.DesignValue -
                                              (Obj.Top.DesignValue + Obj.Height.DesignValue);
                                break;
                            case ReportObjectResize.HandleLocations.UpperMiddle:
                                dDifference = ObjCheck.Left.DesignValue + ObjCheck.Width.DesignValue / 2.0 -
                                              (Obj.Left.DesignValue + Obj.Width.DesignValue / 2.0);
                                break;
                            case ReportObjectResize.HandleLocations.MiddleLeft:
                                dDifference = ObjCheck.Top.DesignValue + ObjCheck.Height.DesignValue / 2.0 -
                                              (Obj.Top.DesignValue + Obj.Height.DesignValue / 2.0);
                                break;
                        }

                        // The distance is converted to pixels before comparing with the threshold.
                        // Example at 100 px per unit: left edges 2.013 and 2.0 give -0.013, which
                        // is 1.3 pixels, under 2, so the edge snaps.
                        if (Math.Abs(dDifference * dReportDPIX) < dPixelSnap)
                        {
                            //modify this object so it is align

                            switch (eLocation)
                            {
                                // Edge snaps move Obj so the references coincide. During a resize
                                // (_eResizeHandle set) the opposite edge is kept instead: with the
                                // example above Left becomes 2.0 and Width grows by 0.013, leaving
                                // the right edge where it was.
                                case ReportObjectResize.HandleLocations.UpperLeft:
                                    Obj.Left.DesignValue = ObjCheck.Left.DesignValue;
                                    if (_eResizeHandle != ReportObjectResize.HandleLocations.Unknown)
                                        Obj.Width.DesignValue -= dDifference;
                                    break;
                                // Right edge: placing Left at the other object's right minus Obj's
                                // width equals Left + difference; during a resize Left is then
                                // moved back by the difference and Width gains it, so only the
                                // right edge lands on the other object.
                                case ReportObjectResize.HandleLocations.LowerRight:
                                    Obj.Left.DesignValue = ObjCheck.Left.DesignValue + ObjCheck.Width.DesignValue -
                                                           Obj.Width.DesignValue;

                                    if (_eResizeHandle != ReportObjectResize.HandleLocations.Unknown)
                                        Obj.Left.DesignValue -= dDifference;
                                    if (_eResizeHandle != ReportObjectResize.HandleLocations.Unknown)
                                        Obj.Width.DesignValue += dDifference;
                                    break;
                                case ReportObjectResize.HandleLocations.UpperRight:
                                    Obj.Top.DesignValue = ObjCheck.Top.DesignValue;
                                    if (_eResizeHandle != ReportObjectResize.HandleLocations.Unknown)
                                        Obj.Height.DesignValue -= dDifference;
                                    break;
                                case ReportObjectResize.HandleLocations.LowerLeft:
                                    Obj.Top.DesignValue = ObjCheck.Top.DesignValue + ObjCheck.Height.DesignValue -
                                                          Obj.Height.DesignValue;
                                    if (_eResizeHandle != ReportObjectResize.HandleLocations.Unknown)
                                        Obj.Top.DesignValue -= dDifference;
                                    if (_eResizeHandle != ReportObjectResize.HandleLocations.Unknown)
                                        Obj.Height.DesignValue += dDifference;
                                    break;
                                // Centre snaps only move the object, even during a resize.
                                case ReportObjectResize.HandleLocations.UpperMiddle:
                                    Obj.Left.DesignValue = ObjCheck.Left.DesignValue + ObjCheck.Width.DesignValue / 2.0 -
                                                           Obj.Width.DesignValue / 2.0;
                                    break;
                                case ReportObjectResize.HandleLocations.MiddleLeft:
                                    Obj.Top.DesignValue = ObjCheck.Top.DesignValue + ObjCheck.Height.DesignValue / 2.0 -
                                                          Obj.Height.DesignValue / 2.0;
                                    break;
                            }

                            // Removes the guide added for an earlier match on this same reference
                            // before adding a longer one, so each reference keeps one guide while
                            // it accumulates across several matching objects.
                            _listAlignmentGuides.Remove(rectGuide);
                            switch (eLocation)
                            {
                                // The guide is the union of its current extent with a point on the
                                // other object: its top, or its bottom when the other object
                                // starts lower than Obj, so the line reaches across both. It is
                                // then rebuilt at the other object's reference coordinate so it
                                // lies exactly on the snapped edge.
                                case ReportObjectResize.HandleLocations.UpperLeft:
                                {
                                    var y = ObjCheck.Top.DesignValue;
                                    if (ObjCheck.Top.DesignValue > Obj.Top.DesignValue)
                                    {
                                        y = ObjCheck.Top.DesignValue + ObjCheck.Height.DesignValue;
                                    }

                                    var rectTemp =
                                        RectangleF.Union(rectGuide, new RectangleF((float) ObjCheck.Left.DesignValue,
                                            (float) y, 0f, 0f));
                                    rectGuide = new RectangleF((float) ObjCheck.Left.DesignValue, rectTemp.Top, 0f,
                                        rectTemp.Height);
                                }
                                    break;

                                case ReportObjectResize.HandleLocations.LowerRight:
                                {
                                    var y = ObjCheck.Top.DesignValue;
                                    if (ObjCheck.Top.DesignValue > Obj.Top.DesignValue)
                                    {
                                        y = ObjCheck.Top.DesignValue + ObjCheck.Height.DesignValue;
                                    }

                                    var rectTemp =
                                        RectangleF.Union(rectGuide, new RectangleF(
                                            (float) ObjCheck.Left.DesignValue + (float) ObjCheck.Width.DesignValue,
                                            (float) y, 0.00001f, 0.00001f));
                                    rectGuide = new RectangleF(
                                        (float) ObjCheck.Left.DesignValue + (float) ObjCheck.Width.DesignValue,
                                        rectTemp.Top, 0.00001f, rectTemp.Height);
                                }
                                    break;

                                case ReportObjectResize.HandleLocations.UpperRight:
                                {
                                    var x = ObjCheck.Left.DesignValue;
                                    if (ObjCheck.Left.DesignValue > Obj.Left.DesignValue)
                                    {
                                        x = ObjCheck.Left.DesignValue + ObjCheck.Width.DesignValue;
                                    }

                                    var rectTemp =
                                        RectangleF.Union(rectGuide,
                                            new RectangleF((float) x, (float) ObjCheck.Top.DesignValue, 0.00001f,
                                                0.00001f));
                                    rectGuide = new RectangleF(rectTemp.Left, (float) ObjCheck.Top.DesignValue,
                                        rectTemp.Width, 0.00001f);
                                }
                                    break;
                                case ReportObjectResize.HandleLocations.LowerLeft:
                                {
                                    var x = ObjCheck.Left.DesignValue;
                                    if (ObjCheck.Left.DesignValue > Obj.Left.DesignValue)
                                    {
                                        x = ObjCheck.Left.DesignValue + ObjCheck.Width.DesignValue;
                                    }

                                    var rectTemp =
                                        RectangleF.Union(rectGuide, new RectangleF((float) x,
                                            (float) ObjCheck.Top.DesignValue +
                                            (float) ObjCheck.Height.DesignValue, 0.00001f, 0.00001f));
                                    rectGuide = new RectangleF(rectTemp.Left,
                                        (float) ObjCheck.Top.DesignValue + (float) ObjCheck.Height.DesignValue,
                                        rectTemp.Width, 0.00001f);
                                }
                                    break;

                                case ReportObjectResize.HandleLocations.UpperMiddle:
                                {
                                    var rectTemp = RectangleF.Union(rectGuide, new RectangleF(
                                        (float) ObjCheck.Left.DesignValue +
                                        (float) (ObjCheck.Width.DesignValue / 2.0),
                                        (float) ObjCheck.Top.DesignValue, 0.00001f,
                                        0.00001f));
                                    rectGuide = new RectangleF(
                                        (float) ObjCheck.Left.DesignValue +
                                        (float) (ObjCheck.Width.DesignValue / 2.0), rectTemp.Top, 0.00001f,
                                        rectTemp
                                            .Height);
                                }
                                    break;
                                case ReportObjectResize.HandleLocations.MiddleLeft:
                                {
                                    var rectTemp = RectangleF.Union(rectGuide, new RectangleF(
                                        (float) ObjCheck.Left.DesignValue +
                                        (float) (ObjCheck.Height.DesignValue / 2.0),
                                        (float) ObjCheck.Top.DesignValue, 0.00001f, 0.00001f));
                                    rectGuide = new RectangleF(rectTemp.Left,
                                        (float) ObjCheck.Top.DesignValue + (float) (ObjCheck.Height.DesignValue / 2.0),
                                        rectTemp.Width, 0.00001f);
                                }
                                    break;
                            }

                            _listAlignmentGuides.Add(rectGuide);
                        }
                    }
                }
            }
            catch (Exception exu)
            {
                ErrorLogging.LogException(exu);
            }
        }


        /// <summary>
        /// Reports the primary object's size and position to the main form's status bar, or zeros
        /// when nothing is selected. Values are truncated to integers, so in inches a 2.75 by 1.9
        /// object shows as 2 by 1.
        /// </summary>
        public void UpdateStatusElementSizeAndPosition()
        {
            try
            {
                if (listSelectedObjects.Count > 0)
                {
                    var ObjSelected = listSelectedObjects[0];
                    var size = new Size((int) ObjSelected.Width.DesignValue, (int) ObjSelected.Height.DesignValue);
                    var pt = new Point((int) ObjSelected.Left.DesignValue, (int) ObjSelected.Top.DesignValue);

                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.SetStatusElementSizeAndPosition(size, pt);
                }
                else
                {
                    var size = new Size();
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.SetStatusElementSizeAndPosition(size, new Point());
                }
            }
            catch (Exception exu)
            {
                ErrorLogging.LogException(exu);
            }
        }

        /// <summary>
        /// Called after a move that changed positions and after every handle resize; for each
        /// selected object it builds the rectangle after the drag and looks up the one captured in
        /// _BeforeMovementResize at mouse-down.
        /// </summary>
        private void SaveUndoForMoveOrResize()
        {
            try
            {
                var undo = new UndoMovementResizeList();
                foreach (var Obj in listSelectedObjects)
                {
                    var rectAfter = new RectangleF((float) Obj.Left.DesignValue, (float) Obj.Top.DesignValue,
                        (float) Obj.Width.DesignValue, (float) Obj.Height.DesignValue);
                    if (_BeforeMovementResize.ContainsKey(Obj))
                    {
                        var rectBefore = _BeforeMovementResize[Obj];
                    }
                }
            }
            catch (Exception exu)
            {
                ErrorLogging.LogException(exu);
            }
        }

        /// <summary>
        /// Removes the whole selection after a Yes/No confirmation; answering No leaves the report
        /// and selection unchanged. The selection is cleared after removal so no handles are drawn
        /// for removed objects.
        /// </summary>
        public void DeleteSelected()
        {
            try
            {
                if (XtraMessageBox.Show(Resources.ReportObject_RemoveConfirm,
                        Resources.ReportObject_RemoveConfirmTitle, MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    foreach (var Obj in listSelectedObjects)
                    {
                        _report.listReportObjects.RemoveObject(Obj);
                    }

                    listSelectedObjects.Clear();
                    SelectionCountChanged();
                    Invalidate();
                }
            }
            catch (Exception exu)
            {
                ErrorLogging.LogException(exu);
            }
        }

        /// <summary>
        /// Passes the current selection count to the parent frmReportEditor; with any other parent
        /// it does nothing.
        /// </summary>
        private void SelectionCountChanged()
        {
            try
            {
                if (ParentForm is frmReportEditor)
                {
                    (ParentForm as frmReportEditor).SelectionCountChanged(listSelectedObjects.Count);
                }
            }
            catch (Exception exu)
            {
                ErrorLogging.LogException(exu);
            }
        }

        /// <summary>
        /// The property panel shows an object only for a single selection; zero or several selected
        /// objects pass null.
        /// </summary>
        private void ShowPropertiesForm()
        {
            try
            {
                if (ParentForm is frmReportEditor)
                {
                    if (listSelectedObjects.Count == 1)
                    {
                        (ParentForm as frmReportEditor).ShowPropertiesForm(listSelectedObjects[0]);
                    }
                    else
                    {
                        (ParentForm as frmReportEditor).ShowPropertiesForm(null);
                    }
                }
            }
            catch (Exception exu)
            {
                ErrorLogging.LogException(exu);
            }
        }

        /// <summary>
        /// Copy runs first, so the clipboard holds the objects even if the deletion confirmation is
        /// declined.
        /// </summary>
        public void ClipboardCut()
        {
            ClipboardCopy();
            DeleteSelected();
        }

        /// <summary>
        /// Serialises the selected objects into an archive in memory and puts the bytes on the
        /// clipboard under the custom format named by frmMain.strClipboardReportObjectList. An
        /// empty selection leaves the clipboard as it was.
        /// </summary>
        public void ClipboardCopy()
        {
            try
            {
                if (listSelectedObjects.Count > 0)
                    using (var ms = new MemoryStream())
                    {
                        var arch = new EvneNex.Archiver.ArchiverSave();
                        // The archive is created under the format name, which ClipboardPaste
                        // checks as the first element before reading any object; then each
                        // selected object saves itself into it in selection order.
                        arch.CreateArchive(ms, frmMain.strClipboardReportObjectList, true);

                        foreach (var Obj in listSelectedObjects) Obj.Save(arch);

                        arch.SaveArchive();

                        ms.Flush();
                        var data = ms.ToArray();
                        // The bytes are taken only after SaveArchive has written everything into
                        // the stream.
                        Clipboard.SetData(frmMain.strClipboardReportObjectList, data);
                    }
            }
            catch (Exception exu)
            {
                ErrorLogging.LogException(exu);
            }
        }

        /// <summary>
        /// Reads clipboard bytes written by ClipboardCopy and adds a copy of each archived object
        /// to the report. Pasted objects are not selected.
        /// </summary>
        public void ClipboardPaste()
        {
            try
            {
                if (Clipboard.ContainsData(frmMain.strClipboardReportObjectList))
                {
                    using (var ms = new MemoryStream(Clipboard.GetData(frmMain.strClipboardReportObjectList) as byte[],
                               false))
                    {
                        //open archive and check the corret version
                        var arch = new EvneNex.Archiver.ArchiverLoad();
                        // Nothing is added unless the archive opens and its first element matches
                        // the clipboard format name.
                        if (arch.OpenArchive(ms) == true)
                        {
                            var strClassID = "";
                            strClassID = arch.GetNextElement(true);
                            if (strClassID == frmMain.strClipboardReportObjectList)
                            {
                                // Each following element name is a class id; the loop stops when
                                // GetNextElement returns a zero-length name. Ids that ClassFactory
                                // does not return an object for are skipped, but their sub-archive
                                // is still closed.
                                do
                                {
                                    strClassID = arch.GetNextElement(true);
                                    if (strClassID.Length > 0)
                                    {
                                        //get the serialized version
                                        var newArchLoad = arch.CreateFromElement();

                                        //create the new from from class factory
                                        var NewObject =
                                            EvneNex.Reports.ITReportObject.ClassFactory(strClassID);
                                        if (NewObject != null)
                                        {
                                            //load the object
                                            NewObject.Load(newArchLoad);

                                            // A name already used in the report is replaced by a
                                            // new GUID string and the copy is shifted, so pasting
                                            // into the same report gives a distinct, offset
                                            // object. The shift converts 10 pixels with the
                                            // horizontal scale and adds it to both Top and Left;
                                            // at 100 px per unit that is 0.1.
                                            if (_report.listReportObjects.GetObjectByName(NewObject.ObjectName
                                                    .DesignValue) != null)
                                            {
                                                NewObject.ObjectName.DesignValue = Guid.NewGuid().ToString();

                                                var dReportDPIX = ClientRectangle.Width / Report.ReportWidth.DesignValue;
                                                var dReportDPIY = ClientRectangle.Height /
                                                                  Report.ReportHeight.DesignValue;
                                                var dMouseSpacingX = 10 / dReportDPIX;
                                                var dMouseSpacingY = 10 / dReportDPIY;

                                                NewObject.Top.DesignValue += dMouseSpacingX;
                                                NewObject.Left.DesignValue += dMouseSpacingX;
                                            }

                                            // Objects whose names do not clash keep their name and
                                            // are placed exactly where they were copied from.
                                            _report.listReportObjects.Add(NewObject);
                                        }

                                        newArchLoad.CloseArchive();
                                    }
                                } while (strClassID != "");
                            }
                        }
                    }

                    Invalidate();
                }
            }
            catch (Exception exu)
            {
                ErrorLogging.LogException(exu);
            }
        }

        /// <summary>
        /// Runs a ribbon command by calling the matching context-menu handler with null sender and
        /// args; those handlers do not read their arguments. FlowPosition, RenameElement and any
        /// other value do nothing.
        /// </summary>
        public void RibbonOperation(frmMain.RibbonOperations eOperation)
        {
            switch (eOperation)
            {
                case frmMain.RibbonOperations.AlignBottom:
                    mnuRMOAlignBottom_ItemClick(null, null);
                    break;
                case frmMain.RibbonOperations.AlignCenter:
                    mnuRMOAlignCenter_ItemClick(null, null);
                    break;
                case frmMain.RibbonOperations.AlignHorzCenter:
                    mnuRMOAlignHorzCenter_ItemClick(null, null);
                    break;
                case frmMain.RibbonOperations.AlignLeft:
                    mnuRMOAlignLeft_ItemClick(null, null);
                    break;
                case frmMain.RibbonOperations.AlignRight:
                    mnuRMOAlignRight_ItemClick(null, null);
                    break;
                case frmMain.RibbonOperations.AlignTop:
                    mnuRMOAlignTop_ItemClick(null, null);
                    break;
                case frmMain.RibbonOperations.AlignVertCenter:
                    mnuRMOAlignVertCenter_ItemClick(null, null);
                    break;
                case frmMain.RibbonOperations.CenterHorz:
                    mnuRSOCenterHorizontal_ItemClick(null, null);
                    break;
                case frmMain.RibbonOperations.CenterVert:
                    mnuRSOCenterVertical_ItemClick(null, null);
                    break;
                case frmMain.RibbonOperations.SameBoth:
                    mnuRMOSameBoth_ItemClick(null, null);
                    break;
                case frmMain.RibbonOperations.SameHeight:
                    mnuRMOSameHeight_ItemClick(null, null);
                    break;
                case frmMain.RibbonOperations.SameWidth:
                    mnuRMOSameWidth_ItemClick(null, null);
                    break;
                case frmMain.RibbonOperations.SpaceAcross:
                    mnuRMOSpaceEvenlyAcross_ItemClick(null, null);
                    break;
                case frmMain.RibbonOperations.SpaceDown:
                    mnuRMOSpaceEvenlyDown_ItemClick(null, null);
                    break;
                case frmMain.RibbonOperations.FlowPosition:
                    break;
                case frmMain.RibbonOperations.RenameElement:
                    break;
                default:
                    break;
            }
        }

        #region Right Mouse Button context menus

        /// <summary>
        /// Paste is enabled only when the clipboard holds data in the report-object format.
        /// </summary>
        private void popupMenuNoObject_BeforePopup(object sender, CancelEventArgs e)
        {
            try
            {
                var bClipboardHasStuff = Clipboard.ContainsData(frmMain.strClipboardReportObjectList);
                mnuRNOPaste.Enabled = bClipboardHasStuff;
            }
            catch (Exception exu)
            {
                ErrorLogging.LogException(exu);
            }
        }

        private void mnuRNOPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            ClipboardPaste();
        }

        private void popupMenuSingleObject_BeforePopup(object sender, CancelEventArgs e)
        {
        }

        private void mnuRSOCut_ItemClick(object sender, ItemClickEventArgs e)
        {
            ClipboardCut();
        }

        private void mnuRSOCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            ClipboardCopy();
        }

        private void mnuRSORemove_ItemClick(object sender, ItemClickEventArgs e)
        {
            DeleteSelected();
        }

        /// <summary>
        /// Centres the primary object horizontally on the report; other selected objects stay put.
        /// Example: report width 8 and object width 2 give Left 3.
        /// </summary>
        private void mnuRSOCenterHorizontal_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (listSelectedObjects.Count > 0)
                {
                    var ObjSelected = listSelectedObjects[0];
                    var dCenterPos = (_report.ReportWidth.DesignValue - ObjSelected.Width.DesignValue) / 2.0;
                    ObjSelected.Left.DesignValue = dCenterPos;
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.SetChangeFlag();

                    Invalidate();
                }
            }
            catch (Exception exu)
            {
                ErrorLogging.LogException(exu);
            }
        }

        private void mnuRSOCenterVertical_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (listSelectedObjects.Count > 0)
                {
                    var ObjSelected = listSelectedObjects[0];
                    var dCenterPos = (_report.ReportHeight.DesignValue - ObjSelected.Height.DesignValue) / 2.0;
                    ObjSelected.Top.DesignValue = dCenterPos;
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.SetChangeFlag();
                    Invalidate();
                }
            }
            catch (Exception exu)
            {
                ErrorLogging.LogException(exu);
            }
        }

        private void popupMenuMultipleObject_BeforePopup(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Align commands take the primary object at index 0 as reference and move every other
        /// selected object to it; the reference itself never moves, and null entries are skipped.
        /// </summary>
        private void mnuRMOAlignLeft_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (listSelectedObjects.Count > 0)
                {
                    var ObjSelected = listSelectedObjects[0];
                    if (ObjSelected != null)
                    {
                        var dAlignTo = ObjSelected.Left.DesignValue;
                        for (var i = 1; i < listSelectedObjects.Count; i++)
                        {
                            ObjSelected = listSelectedObjects[i];
                            if (ObjSelected != null)
                                ObjSelected.Left.DesignValue = dAlignTo;
                        }

                        if (GlobalCore.MainForm != null)
                            GlobalCore.MainForm.SetChangeFlag();

                        Invalidate();
                    }
                }
            }
            catch (Exception exu)
            {
                ErrorLogging.LogException(exu);
            }
        }

        /// <summary>
        /// Right alignment works on right edges: with the reference at Left 1 and Width 4 the
        /// target is 5, so an object of width 2 gets Left 3.
        /// </summary>
        private void mnuRMOAlignRight_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (listSelectedObjects.Count > 0)
                {
                    var ObjSelected = listSelectedObjects[0];
                    if (ObjSelected != null)
                    {
                        var dAlignTo = ObjSelected.Left.DesignValue + ObjSelected.Width.DesignValue;
                        for (var i = 1; i < listSelectedObjects.Count; i++)
                        {
                            ObjSelected = listSelectedObjects[i];
                            if (ObjSelected != null)
                                ObjSelected.Left.DesignValue = dAlignTo - ObjSelected.Width.DesignValue;
                        }


                        if (GlobalCore.MainForm != null)
                            GlobalCore.MainForm.SetChangeFlag();

                        Invalidate();
                    }
                }
            }
            catch (Exception exu)
            {
                ErrorLogging.LogException(exu);
            }
        }

        /// <summary>
        /// Like AlignLeft, but on Top.
        /// </summary>
        private void mnuRMOAlignTop_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (listSelectedObjects.Count > 0)
                {
                    var ObjSelected = listSelectedObjects[0];
                    if (ObjSelected != null)
                    {
                        var dAlignTo = ObjSelected.Top.DesignValue;
                        for (var i = 1; i < listSelectedObjects.Count; i++)
                        {
                            ObjSelected = listSelectedObjects[i];
                            if (ObjSelected != null)
                                ObjSelected.Top.DesignValue = dAlignTo;
                        }

                        if (GlobalCore.MainForm != null)
                            GlobalCore.MainForm.SetChangeFlag();

                        Invalidate();
                    }
                }
            }
            catch (Exception exu)
            {
                ErrorLogging.LogException(exu);
            }
        }

        /// <summary>
        /// Bottom edges: the target is the reference's Top + Height, and each object's Top becomes
        /// that target minus its own height.
        /// </summary>
        private void mnuRMOAlignBottom_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (listSelectedObjects.Count > 0)
                {
                    var ObjSelected = listSelectedObjects[0];
                    if (ObjSelected != null)
                    {
                        var dAlignTo = ObjSelected.Top.DesignValue + ObjSelected.Height.DesignValue;
                        for (var i = 1; i < listSelectedObjects.Count; i++)
                        {
                            ObjSelected = listSelectedObjects[i];
                            if (ObjSelected != null)
                                ObjSelected.Top.DesignValue = dAlignTo - ObjSelected.Height.DesignValue;
                        }

                        if (GlobalCore.MainForm != null)
                            GlobalCore.MainForm.SetChangeFlag();

                        Invalidate();
                    }
                }
            }
            catch (Exception exu)
            {
                ErrorLogging.LogException(exu);
            }
        }

        /// <summary>
        /// Horizontal centres: reference Left 1 and Width 4 give a centre of 3, so an object of
        /// width 1 gets Left 2.5.
        /// </summary>
        private void mnuRMOAlignHorzCenter_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (listSelectedObjects.Count > 0)
                {
                    var ObjSelected = listSelectedObjects[0];
                    if (ObjSelected != null)
                    {
                        var dAlignTo = ObjSelected.Left.DesignValue + ObjSelected.Width.DesignValue / 2.0;
                        for (var i = 1; i < listSelectedObjects.Count; i++)
                        {
                            ObjSelected = listSelectedObjects[i];
                            if (ObjSelected != null)
                                ObjSelected.Left.DesignValue = dAlignTo - ObjSelected.Width.DesignValue / 2.0;
                        }

                        if (GlobalCore.MainForm != null)
                            GlobalCore.MainForm.SetChangeFlag();

                        Invalidate();
                    }
                }
            }
            catch (Exception exu)
            {
                ErrorLogging.LogException(exu);
            }
        }

        /// <summary>
        /// Vertical centres, computed like the horizontal case from Top and Height.
        /// </summary>
        private void mnuRMOAlignVertCenter_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (listSelectedObjects.Count > 0)
                {
                    var ObjSelected = listSelectedObjects[0];
                    if (ObjSelected != null)
                    {
                        var dAlignTo = ObjSelected.Top.DesignValue + ObjSelected.Height.DesignValue / 2.0;
                        for (var i = 1; i < listSelectedObjects.Count; i++)
                        {
                            ObjSelected = listSelectedObjects[i];
                            if (ObjSelected != null)
                                ObjSelected.Top.DesignValue = dAlignTo - ObjSelected.Height.DesignValue / 2.0;
                        }

                        if (GlobalCore.MainForm != null)
                            GlobalCore.MainForm.SetChangeFlag();

                        Invalidate();
                    }
                }
            }
            catch (Exception exu)
            {
                ErrorLogging.LogException(exu);
            }
        }

        /// <summary>
        /// Applies both centre alignments, so every selected object ends up centred on the
        /// reference's midpoint.
        /// </summary>
        private void mnuRMOAlignCenter_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (listSelectedObjects.Count > 0)
                {
                    var ObjSelected = listSelectedObjects[0];
                    if (ObjSelected != null)
                    {
                        var dAlignToHorz = ObjSelected.Left.DesignValue + ObjSelected.Width.DesignValue / 2.0;

                        var dAlignToVert = ObjSelected.Top.DesignValue + ObjSelected.Height.DesignValue / 2.0;
                        for (var i = 1; i < listSelectedObjects.Count; i++)
                        {
                            ObjSelected = listSelectedObjects[i];
                            if (ObjSelected != null)
                            {
                                ObjSelected.Top.DesignValue = dAlignToVert - ObjSelected.Height.DesignValue / 2.0;
                                ObjSelected.Left.DesignValue = dAlignToHorz - ObjSelected.Width.DesignValue / 2.0;
                            }
                        }

                        if (GlobalCore.MainForm != null)
                            GlobalCore.MainForm.SetChangeFlag();

                        Invalidate();
                    }
                }
            }
            catch (Exception exu)
            {
                ErrorLogging.LogException(exu);
            }
        }

        /// <summary>
        /// Copies the reference's height to the others without moving their Top, so they grow or
        /// shrink downward. No minimum size is enforced here.
        /// </summary>
        private void mnuRMOSameHeight_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (listSelectedObjects.Count > 0)
                {
                    var ObjSelected = listSelectedObjects[0];
                    if (ObjSelected != null)
                    {
                        var dSameVal = ObjSelected.Height.DesignValue;
                        for (var i = 1; i < listSelectedObjects.Count; i++)
                        {
                            ObjSelected = listSelectedObjects[i];
                            if (ObjSelected != null)
                                ObjSelected.Height.DesignValue = dSameVal;
                        }

                        if (GlobalCore.MainForm != null)
                            GlobalCore.MainForm.SetChangeFlag();

                        Invalidate();
                    }
                }
            }
            catch (Exception exu)
            {
                ErrorLogging.LogException(exu);
            }
        }

        /// <summary>
        /// Width counterpart of SameHeight; Left is unchanged.
        /// </summary>
        private void mnuRMOSameWidth_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (listSelectedObjects.Count > 0)
                {
                    var ObjSelected = listSelectedObjects[0];
                    if (ObjSelected != null)
                    {
                        var dSameVal = ObjSelected.Width.DesignValue;
                        for (var i = 1; i < listSelectedObjects.Count; i++)
                        {
                            ObjSelected = listSelectedObjects[i];
                            if (ObjSelected != null)
                                ObjSelected.Width.DesignValue = dSameVal;
                        }

                        if (GlobalCore.MainForm != null)
                            GlobalCore.MainForm.SetChangeFlag();

                        Invalidate();
                    }
                }
            }
            catch (Exception exu)
            {
                ErrorLogging.LogException(exu);
            }
        }

        /// <summary>
        /// Copies width and height together from the reference.
        /// </summary>
        private void mnuRMOSameBoth_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (listSelectedObjects.Count > 0)
                {
                    var ObjSelected = listSelectedObjects[0];
                    if (ObjSelected != null)
                    {
                        var dSameVal = ObjSelected.Width.DesignValue;
                        var dSameVal2 = ObjSelected.Height.DesignValue;
                        for (var i = 1; i < listSelectedObjects.Count; i++)
                        {
                            ObjSelected = listSelectedObjects[i];
                            if (ObjSelected != null)
                            {
                                ObjSelected.Width.DesignValue = dSameVal;
                                ObjSelected.Height.DesignValue = dSameVal2;
                            }
                        }

                        if (GlobalCore.MainForm != null)
                            GlobalCore.MainForm.SetChangeFlag();

                        Invalidate();
                    }
                }
            }
            catch (Exception exu)
            {
                ErrorLogging.LogException(exu);
            }
        }

        /// <summary>
        /// Distributes the selection vertically with equal gaps. The objects with the smallest and
        /// largest Top keep their place; the gap is (last Top − first Top − heights of all but the
        /// last) / (n − 1), and objects are stacked from the first Top downward. Example: Tops 0, 1
        /// and 5, each height 1, give gap 1.5, so the middle object moves to 2.5 and the last stays
        /// at 5. With one object the loops do nothing.
        /// </summary>
        private void mnuRMOSpaceEvenlyDown_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (listSelectedObjects.Count > 0)
                {
                    var ObjSelected = new List<EvneNex.Reports.ITReportObject>();
                    foreach (var Obj in listSelectedObjects)
                    {
                        ObjSelected.Add(Obj);
                    }

                    // A sorted copy is used so the order of listSelectedObjects, and therefore the
                    // primary object, is not changed.
                    ObjSelected.Sort((e1, e2) => { return e1.Top.DesignValue.CompareTo(e2.Top.DesignValue); });

                    //lock the first and last
                    var dFirst = ObjSelected[0].Top.DesignValue;
                    var dSecond = ObjSelected[ObjSelected.Count - 1].Top.DesignValue;
                    double dSum = 0;
                    for (var i = 0; i < ObjSelected.Count - 1; i++)
                    {
                        dSum += ObjSelected[i].Height.DesignValue;
                    }

                    double dLeft = dSecond - dFirst;
                    dLeft -= dSum;
                    dLeft /= listSelectedObjects.Count - 1;
                    var dCurr = dFirst;
                    for (var i = 0; i < ObjSelected.Count - 1; i++)
                    {
                        ObjSelected[i].Top.DesignValue = dCurr;
                        dCurr += dLeft + ObjSelected[i].Height.DesignValue;
                    }

                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.SetChangeFlag();

                    Invalidate();
                }
            }
            catch (Exception exu)
            {
                ErrorLogging.LogException(exu);
            }
        }

        /// <summary>
        /// Horizontal counterpart of SpaceEvenlyDown using Left and Width: the leftmost and
        /// rightmost objects stay, and the others are laid out from the left with equal gaps.
        /// </summary>
        private void mnuRMOSpaceEvenlyAcross_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (listSelectedObjects.Count > 0)
                {
                    var ObjSelected = new List<EvneNex.Reports.ITReportObject>();
                    foreach (var Obj in listSelectedObjects)
                    {
                        ObjSelected.Add(Obj);
                    }

                    ObjSelected.Sort((e1, e2) => { return e1.Left.DesignValue.CompareTo(e2.Left.DesignValue); });

                    //lock the first and last
                    var dFirst = ObjSelected[0].Left.DesignValue;
                    var dSecond = ObjSelected[ObjSelected.Count - 1].Left.DesignValue;
                    double dSum = 0;
                    for (var i = 0; i < ObjSelected.Count - 1; i++)
                    {
                        dSum += ObjSelected[i].Width.DesignValue;
                    }

                    double dLeft = dSecond - dFirst;
                    dLeft -= dSum;
                    dLeft /= listSelectedObjects.Count - 1;
                    var dCurr = dFirst;
                    for (var i = 0; i < ObjSelected.Count - 1; i++)
                    {
                        ObjSelected[i].Left.DesignValue = dCurr;
                        dCurr += dLeft + ObjSelected[i].Width.DesignValue;
                    }

                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.SetChangeFlag();

                    Invalidate();
                }
            }
            catch (Exception exu)
            {
                ErrorLogging.LogException(exu);
            }
        }

        private void mnuRMOCut_ItemClick(object sender, ItemClickEventArgs e)
        {
            ClipboardCut();
        }

        private void mnuRMOCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            ClipboardCopy();
        }

        private void mnuRMODelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            DeleteSelected();
        }

        #endregion

        /// <summary>
        /// Shortcuts arrive as control characters: Escape (27) cancels a drag in progress, and
        /// Ctrl+C (3), Ctrl+V (22), Ctrl+X (24) and Ctrl+F (6) are forwarded to the main form. The
        /// clipboard shortcuts are ignored while the simulator runs; Find is not.
        /// </summary>
        private void ucReportEditor_KeyPress(object sender, KeyPressEventArgs e)
        {
            var bProgramIsRunning = GlobalCore.MainForm != null && GlobalCore.MainForm.IsSimulatorActive();

            if (e.KeyChar == 27)
            {
                Capture = false;
                // Escape during a move puts every selected object back at the Temp position saved
                // at mouse-down and ends the drag without recording undo.
                if (_bMoveMouseCapture)
                {
                    _bMoveMouseCapture = false;
                    _bMoveMouseHasMoved = false;

                    foreach (var Obj in listSelectedObjects)
                    {
                        Obj.Left.DesignValue = Obj.TempLeft;
                        Obj.Top.DesignValue = Obj.TempTop;
                    }

                    Invalidate();
                    return;
                }

                // Cancelling a rubber band leaves the selection empty, as the press already
                // cleared it.
                if (_bSelectMouseCapture)
                {
                    _bSelectMouseCapture = false;
                    Invalidate();
                    return;
                }

                // Escape during a handle resize restores position and size from the Temp values.
                if (_bResizeMouseCapture)
                {
                    _bResizeMouseCapture = false;

                    foreach (var Obj in listSelectedObjects)
                    {
                        Obj.Left.DesignValue = Obj.TempLeft;
                        Obj.Top.DesignValue = Obj.TempTop;
                        Obj.Width.DesignValue = Obj.TempWidth;
                        Obj.Height.DesignValue = Obj.TempHeight;
                    }

                    Invalidate();
                }
            }
            else if (e.KeyChar == 3)
            {
                //copy
                if (GlobalCore.MainForm != null && bProgramIsRunning == false)
                {
                    GlobalCore.MainForm.ClipboardCopy();
                }
            }
            else if (e.KeyChar == 22)
            {
                //paste
                if (GlobalCore.MainForm != null && bProgramIsRunning == false)
                {
                    GlobalCore.MainForm.ClipboardPaste();
                }
            }
            else if (e.KeyChar == 24)
            {
                //cut
                if (GlobalCore.MainForm != null && bProgramIsRunning == false)
                {
                    GlobalCore.MainForm.ClipboardCut();
                }
            }
            else if (e.KeyChar == 6)
            {
                //find
                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.FindSelected();
                }
            }
        }


        /// <summary>
        /// Declaring the arrow keys as input keys keeps them from moving focus to another control,
        /// so they reach this control.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                {
                    return true;
                }
                default:
                {
                }
                    break;
            }

            return base.IsInputKey(keyData);
        }

        /// <summary>
        /// Called by the hosting form with its preview-key event. Keys already flagged as input
        /// keys are ignored; otherwise, when this control has focus, arrows nudge every selected
        /// object by one screen pixel in report units and Delete removes the selection after
        /// confirmation. Nudging is blocked while the simulator runs or elements are locked.
        /// </summary>
        public void ProcessFormKey(PreviewKeyDownEventArgs e)
        {
            var bProgramIsRunning = GlobalCore.MainForm != null && GlobalCore.MainForm.IsSimulatorActive();

            if (e.IsInputKey == false)
            {
                if (Focused && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left ||
                                e.KeyCode == Keys.Right))
                {
                    //move element

                    if (bProgramIsRunning == false && _bElementsLocked == false)
                    {
                        // One pixel in report units: at 100 px per inch a nudge is 0.01 inch. Up
                        // lowers Top, moving the object toward the top of the page.
                        var dReportDPIX = ClientRectangle.Width / Report.ReportWidth.DesignValue;
                        var dReportDPIY = ClientRectangle.Height / Report.ReportHeight.DesignValue;
                        var dCursorDistanceX = 1.0 / dReportDPIX;
                        var dCursorDistanceY = 1.0 / dReportDPIY;

                        foreach (var Obj in listSelectedObjects)
                        {
                            switch (e.KeyCode)
                            {
                                case Keys.Up:
                                    Obj.Top.DesignValue -= dCursorDistanceY;
                                    break;
                                case Keys.Down:
                                    Obj.Top.DesignValue += dCursorDistanceY;
                                    break;
                                case Keys.Left:
                                    Obj.Left.DesignValue -= dCursorDistanceX;
                                    break;
                                case Keys.Right:
                                    Obj.Left.DesignValue += dCursorDistanceX;
                                    break;
                            }
                        }
                    }

                    // Focus is taken again after an arrow key is handled.
                    Focus();
                }
                else if (Focused && e.KeyCode == Keys.Delete && bProgramIsRunning == false)
                {
                    DeleteSelected();
                }

                // For every key that gets past the input-key check, guides are cleared, the
                // document is flagged as changed and the status bar and display are refreshed.
                _listAlignmentGuides.Clear();

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                UpdateStatusElementSizeAndPosition();
                Invalidate();
            }
        }

        /// <summary>
        /// Keeps every report object inside the page: overflow past the right or bottom edge pulls
        /// the object back, then negative positions are raised to 0. Because the minimum is applied
        /// last, an object larger than the report ends up at 0 and overflows to the right or
        /// bottom. Example: report width 8, object width 10, Left 1: the right edge 11 exceeds 8,
        /// Left becomes -2, then 0.
        /// </summary>
        private void FixObjectPositions()
        {
            double dMinX = 0;
            double dMinY = 0;
            double dMaxX = _report.ReportWidth.DesignValue;
            double dMaxY = _report.ReportHeight.DesignValue;

            for (var i = 0; i < _report.listReportObjects.Count; i++)
            {
                var Obj = _report.listReportObjects.GetObjectAt(i);
                if (Obj.Left.DesignValue + Obj.Width.DesignValue > dMaxX)
                {
                    Obj.Left.DesignValue = _report.ReportWidth.DesignValue - Obj.Width.DesignValue;
                }

                if (Obj.Top.DesignValue + Obj.Height.DesignValue > dMaxY)
                {
                    Obj.Top.DesignValue = _report.ReportHeight.DesignValue - Obj.Height.DesignValue;
                }

                if (Obj.Left.DesignValue < dMinX) Obj.Left.DesignValue = dMinX;

                if (Obj.Top.DesignValue < dMinY) Obj.Top.DesignValue = dMinY;
            }
        }

        #endregion //Private Functions

        #endregion //Class Functions

        #region Component Designer generated code

        /// <summary>
        /// Releases the component container, which owns the bar manager and the three popup menus,
        /// before the base control disposes itself.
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
        /// Builds a bar manager with four zero-size dock controls and 21 menu items, each wired to
        /// its ItemClick handler and grouped into three popup menus for a single object, multiple
        /// objects and empty space. It also turns on double buffering for the full redraw done on
        /// each paint and hooks up the Paint, KeyPress and mouse handlers.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            barManager1 = new BarManager(components);
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            mnuRNOPaste = new BarButtonItem();
            mnuRSOCut = new BarButtonItem();
            mnuRSOCopy = new BarButtonItem();
            mnuRSORemove = new BarButtonItem();
            mnuRMOCut = new BarButtonItem();
            mnuRMOCopy = new BarButtonItem();
            mnuRMODelete = new BarButtonItem();
            mnuRSOCenterHorizontal = new BarButtonItem();
            mnuRSOCenterVertical = new BarButtonItem();
            mnuRMOAlignLeft = new BarButtonItem();
            mnuRMOAlignRight = new BarButtonItem();
            mnuRMOAlignTop = new BarButtonItem();
            mnuRMOAlignBottom = new BarButtonItem();
            mnuRMOAlignHorzCenter = new BarButtonItem();
            mnuRMOAlignVertCenter = new BarButtonItem();
            mnuRMOAlignCenter = new BarButtonItem();
            mnuRMOSameHeight = new BarButtonItem();
            mnuRMOSameWidth = new BarButtonItem();
            mnuRMOSameBoth = new BarButtonItem();
            mnuRMOSpaceEvenlyDown = new BarButtonItem();
            mnuRMOSpaceEvenlyAcross = new BarButtonItem();
            popupMenuSingleObject = new PopupMenu(components);
            popupMenuMultipleObject = new PopupMenu(components);
            popupMenuNoObject = new PopupMenu(components);
            ((ISupportInitialize) barManager1).BeginInit();
            ((ISupportInitialize) popupMenuSingleObject).BeginInit();
            ((ISupportInitialize) popupMenuMultipleObject).BeginInit();
            ((ISupportInitialize) popupMenuNoObject).BeginInit();
            SuspendLayout();
            //
            // barManager1
            //
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.Items.AddRange(new BarItem[]
            {
                mnuRNOPaste, mnuRSOCut, mnuRSOCopy, mnuRSORemove, mnuRMOCut, mnuRMOCopy, mnuRMODelete,
                mnuRSOCenterHorizontal, mnuRSOCenterVertical, mnuRMOAlignLeft, mnuRMOAlignRight, mnuRMOAlignTop,
                mnuRMOAlignBottom, mnuRMOAlignHorzCenter, mnuRMOAlignVertCenter, mnuRMOAlignCenter,
                mnuRMOSameHeight, mnuRMOSameWidth, mnuRMOSameBoth, mnuRMOSpaceEvenlyDown, mnuRMOSpaceEvenlyAcross
            });
            barManager1.MaxItemId = 21;
            //
            // barDockControlTop
            //
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Size = new Size(150, 0);
            //
            // barDockControlBottom
            //
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 150);
            barDockControlBottom.Size = new Size(150, 0);
            //
            // barDockControlLeft
            //
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 0);
            barDockControlLeft.Size = new Size(0, 150);
            //
            // barDockControlRight
            //
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(150, 0);
            barDockControlRight.Size = new Size(0, 150);
            //
            // mnuRNOPaste
            //
            mnuRNOPaste.Caption = "Paste";
            mnuRNOPaste.Glyph = Resources.Paste_16;
            mnuRNOPaste.Id = 0;
            mnuRNOPaste.Name = "mnuRNOPaste";
            mnuRNOPaste.ItemClick += mnuRNOPaste_ItemClick;
            //
            // mnuRSOCut
            //
            mnuRSOCut.Caption = "Cut";
            mnuRSOCut.Glyph = Resources.Cut_16;
            mnuRSOCut.Id = 1;
            mnuRSOCut.Name = "mnuRSOCut";
            mnuRSOCut.ItemClick += mnuRSOCut_ItemClick;
            //
            // mnuRSOCopy
            //
            mnuRSOCopy.Caption = "Copy";
            mnuRSOCopy.Glyph = Resources.Copy_16;
            mnuRSOCopy.Id = 2;
            mnuRSOCopy.Name = "mnuRSOCopy";
            mnuRSOCopy.ItemClick += mnuRSOCopy_ItemClick;
            //
            // mnuRSORemove
            //
            mnuRSORemove.Caption = "Remove";
            mnuRSORemove.Glyph = Resources.Delete_16;
            mnuRSORemove.Id = 3;
            mnuRSORemove.Name = "mnuRSORemove";
            mnuRSORemove.ItemClick += mnuRSORemove_ItemClick;
            //
            // mnuRMOCut
            //
            mnuRMOCut.Caption = "Cut";
            mnuRMOCut.Glyph = Resources.Cut_16;
            mnuRMOCut.Id = 4;
            mnuRMOCut.Name = "mnuRMOCut";
            mnuRMOCut.ItemClick += mnuRMOCut_ItemClick;
            //
            // mnuRMOCopy
            //
            mnuRMOCopy.Caption = "Copy";
            mnuRMOCopy.Glyph = Resources.Copy_16;
            mnuRMOCopy.Id = 5;
            mnuRMOCopy.Name = "mnuRMOCopy";
            mnuRMOCopy.ItemClick += mnuRMOCopy_ItemClick;
            //
            // mnuRMODelete
            //
            mnuRMODelete.Caption = "Remove";
            mnuRMODelete.Glyph = Resources.Delete_16;
            mnuRMODelete.Id = 6;
            mnuRMODelete.Name = "mnuRMODelete";
            mnuRMODelete.ItemClick += mnuRMODelete_ItemClick;
            //
            // mnuRSOCenterHorizontal
            //
            mnuRSOCenterHorizontal.Caption = "Center Horizontal";
            mnuRSOCenterHorizontal.Glyph = Resources.CenterHorz_16;
            mnuRSOCenterHorizontal.Id = 7;
            mnuRSOCenterHorizontal.Name = "mnuRSOCenterHorizontal";
            mnuRSOCenterHorizontal.ItemClick += mnuRSOCenterHorizontal_ItemClick;
            //
            // mnuRSOCenterVertical
            //
            mnuRSOCenterVertical.Caption = "Center Vertical";
            mnuRSOCenterVertical.Glyph = Resources.CenterVert_16;
            mnuRSOCenterVertical.Id = 8;
            mnuRSOCenterVertical.Name = "mnuRSOCenterVertical";
            mnuRSOCenterVertical.ItemClick += mnuRSOCenterVertical_ItemClick;
            //
            // mnuRMOAlignLeft
            //
            mnuRMOAlignLeft.Caption = "Align Left";
            mnuRMOAlignLeft.Glyph = Resources.AlignLeft_16;
            mnuRMOAlignLeft.Id = 9;
            mnuRMOAlignLeft.Name = "mnuRMOAlignLeft";
            mnuRMOAlignLeft.ItemClick += mnuRMOAlignLeft_ItemClick;
            //
            // mnuRMOAlignRight
            //
            mnuRMOAlignRight.Caption = "Align Right";
            mnuRMOAlignRight.Glyph = Resources.AlignRight_16;
            mnuRMOAlignRight.Id = 10;
            mnuRMOAlignRight.Name = "mnuRMOAlignRight";
            mnuRMOAlignRight.ItemClick += mnuRMOAlignRight_ItemClick;
            //
            // mnuRMOAlignTop
            //
            mnuRMOAlignTop.Caption = "Align Top";
            mnuRMOAlignTop.Glyph = Resources.AlignTop_16;
            mnuRMOAlignTop.Id = 11;
            mnuRMOAlignTop.Name = "mnuRMOAlignTop";
            mnuRMOAlignTop.ItemClick += mnuRMOAlignTop_ItemClick;
            //
            // mnuRMOAlignBottom
            //
            mnuRMOAlignBottom.Caption = "Align Bottom";
            mnuRMOAlignBottom.Glyph = Resources.AlignBottom_16;
            mnuRMOAlignBottom.Id = 12;
            mnuRMOAlignBottom.Name = "mnuRMOAlignBottom";
            mnuRMOAlignBottom.ItemClick += mnuRMOAlignBottom_ItemClick;
            //
            // mnuRMOAlignHorzCenter
            //
            mnuRMOAlignHorzCenter.Caption = "Align Horz Center";
            mnuRMOAlignHorzCenter.Glyph = Resources.AlignHorzCenter_16;
            mnuRMOAlignHorzCenter.Id = 13;
            mnuRMOAlignHorzCenter.Name = "mnuRMOAlignHorzCenter";
            mnuRMOAlignHorzCenter.ItemClick += mnuRMOAlignHorzCenter_ItemClick;
            //
            // mnuRMOAlignVertCenter
            //
            mnuRMOAlignVertCenter.Caption = "Align Vert Center";
            mnuRMOAlignVertCenter.Glyph = Resources.AlignVertCenter_16;
            mnuRMOAlignVertCenter.Id = 14;
            mnuRMOAlignVertCenter.Name = "mnuRMOAlignVertCenter";
            mnuRMOAlignVertCenter.ItemClick += mnuRMOAlignVertCenter_ItemClick;
            //
            // mnuRMOAlignCenter
            //
            mnuRMOAlignCenter.Caption = "Align Center";
            mnuRMOAlignCenter.Glyph = Resources.AlignCenter_16;
            mnuRMOAlignCenter.Id = 15;
            mnuRMOAlignCenter.Name = "mnuRMOAlignCenter";
            mnuRMOAlignCenter.ItemClick += mnuRMOAlignCenter_ItemClick;
            //
            // mnuRMOSameHeight
            //
            mnuRMOSameHeight.Caption = "Same Height";
            mnuRMOSameHeight.Glyph = Resources.SameHeight_16;
            mnuRMOSameHeight.Id = 16;
            mnuRMOSameHeight.Name = "mnuRMOSameHeight";
            mnuRMOSameHeight.ItemClick += mnuRMOSameHeight_ItemClick;
            //
            // mnuRMOSameWidth
            //
            mnuRMOSameWidth.Caption = "Same Width";
            mnuRMOSameWidth.Glyph = Resources.SameWidth_16;
            mnuRMOSameWidth.Id = 17;
            mnuRMOSameWidth.Name = "mnuRMOSameWidth";
            mnuRMOSameWidth.ItemClick += mnuRMOSameWidth_ItemClick;
            //
            // mnuRMOSameBoth
            //
            mnuRMOSameBoth.Caption = "Same Both";
            mnuRMOSameBoth.Glyph = Resources.SameBoth_16;
            mnuRMOSameBoth.Id = 18;
            mnuRMOSameBoth.Name = "mnuRMOSameBoth";
            mnuRMOSameBoth.ItemClick += mnuRMOSameBoth_ItemClick;
            //
            // mnuRMOSpaceEvenlyDown
            //
            mnuRMOSpaceEvenlyDown.Caption = "Space Evenly Down";
            mnuRMOSpaceEvenlyDown.Glyph = Resources.SpaceEvenlyDown_16;
            mnuRMOSpaceEvenlyDown.Id = 19;
            mnuRMOSpaceEvenlyDown.Name = "mnuRMOSpaceEvenlyDown";
            mnuRMOSpaceEvenlyDown.ItemClick += mnuRMOSpaceEvenlyDown_ItemClick;
            //
            // mnuRMOSpaceEvenlyAcross
            //
            mnuRMOSpaceEvenlyAcross.Caption = "Space Evenly Across";
            mnuRMOSpaceEvenlyAcross.Glyph = Resources.SpaceEvenlyAcross_16;
            mnuRMOSpaceEvenlyAcross.Id = 20;
            mnuRMOSpaceEvenlyAcross.Name = "mnuRMOSpaceEvenlyAcross";
            mnuRMOSpaceEvenlyAcross.ItemClick += mnuRMOSpaceEvenlyAcross_ItemClick;
            //
            // popupMenuSingleObject
            //
            popupMenuSingleObject.LinksPersistInfo.AddRange(new LinkPersistInfo[]
            {
                new LinkPersistInfo(mnuRSOCut),
                new LinkPersistInfo(mnuRSOCopy),
                new LinkPersistInfo(mnuRSORemove, true),
                new LinkPersistInfo(mnuRSOCenterHorizontal, true),
                new LinkPersistInfo(mnuRSOCenterVertical)
            });
            popupMenuSingleObject.Manager = barManager1;
            popupMenuSingleObject.Name = "popupMenuSingleObject";
            popupMenuSingleObject.BeforePopup += popupMenuSingleObject_BeforePopup;
            //
            // popupMenuMultipleObject
            //
            popupMenuMultipleObject.LinksPersistInfo.AddRange(new LinkPersistInfo[]
            {
                new LinkPersistInfo(mnuRMOAlignLeft, true),
                new LinkPersistInfo(mnuRMOAlignRight),
                new LinkPersistInfo(mnuRMOAlignTop),
                new LinkPersistInfo(mnuRMOAlignBottom),
                new LinkPersistInfo(mnuRMOAlignHorzCenter),
                new LinkPersistInfo(mnuRMOAlignVertCenter),
                new LinkPersistInfo(mnuRMOAlignCenter),
                new LinkPersistInfo(mnuRMOSameHeight, true),
                new LinkPersistInfo(mnuRMOSameWidth),
                new LinkPersistInfo(mnuRMOSameBoth),
                new LinkPersistInfo(mnuRMOSpaceEvenlyDown, true),
                new LinkPersistInfo(mnuRMOSpaceEvenlyAcross),
                new LinkPersistInfo(mnuRMOCut, true),
                new LinkPersistInfo(mnuRMOCopy),
                new LinkPersistInfo(mnuRMODelete, true)
            });
            popupMenuMultipleObject.Manager = barManager1;
            popupMenuMultipleObject.Name = "popupMenuMultipleObject";
            popupMenuMultipleObject.BeforePopup += popupMenuMultipleObject_BeforePopup;
            //
            // popupMenuNoObject
            //
            popupMenuNoObject.LinksPersistInfo.AddRange(new LinkPersistInfo[]
            {
                new LinkPersistInfo(mnuRNOPaste)
            });
            popupMenuNoObject.Manager = barManager1;
            popupMenuNoObject.Name = "popupMenuNoObject";
            popupMenuNoObject.BeforePopup += popupMenuNoObject_BeforePopup;
            //
            // ucReportEditor
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            DoubleBuffered = true;
            Name = "ucReportEditor";
            Paint += ucReportEditor_Paint;
            KeyPress += ucReportEditor_KeyPress;
            MouseDown += ucReportEditor_MouseDown;
            MouseMove += ucReportEditor_MouseMove;
            MouseUp += ucReportEditor_MouseUp;
            ((ISupportInitialize) barManager1).EndInit();
            ((ISupportInitialize) popupMenuSingleObject).EndInit();
            ((ISupportInitialize) popupMenuMultipleObject).EndInit();
            ((ISupportInitialize) popupMenuNoObject).EndInit();
            ResumeLayout(false);
        }

        #endregion

        #region Class Data

        /// <summary>
        /// Container owning the designer components; disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Owns the popup menus and their items; its Form is this control.
        /// </summary>
        private BarManager barManager1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        /// <summary>
        /// Three context menus chosen in MouseDown: single object when one is selected, multiple
        /// objects when more are, and no object when the press hits nothing.
        /// </summary>
        private PopupMenu popupMenuSingleObject;
        private PopupMenu popupMenuMultipleObject;
        private BarButtonItem mnuRNOPaste;
        private PopupMenu popupMenuNoObject;
        private BarButtonItem mnuRSOCut;
        private BarButtonItem mnuRSOCopy;
        private BarButtonItem mnuRSORemove;
        private BarButtonItem mnuRMOCut;
        private BarButtonItem mnuRMOCopy;
        private BarButtonItem mnuRMODelete;
        private BarButtonItem mnuRSOCenterHorizontal;
        private BarButtonItem mnuRSOCenterVertical;
        private BarButtonItem mnuRMOAlignLeft;
        private BarButtonItem mnuRMOAlignRight;
        private BarButtonItem mnuRMOAlignTop;
        private BarButtonItem mnuRMOAlignBottom;
        private BarButtonItem mnuRMOAlignHorzCenter;
        private BarButtonItem mnuRMOAlignVertCenter;
        private BarButtonItem mnuRMOAlignCenter;
        private BarButtonItem mnuRMOSameHeight;
        private BarButtonItem mnuRMOSameWidth;
        private BarButtonItem mnuRMOSameBoth;
        private BarButtonItem mnuRMOSpaceEvenlyDown;
        private BarButtonItem mnuRMOSpaceEvenlyAcross;

        #endregion //Class Data
    }
}
