/*
 * Edits the appearance of a static shape element: fill colors, color mode, corner radius, border
 * color, width and edges, and drop shadow color and distance. Initialize binds the element, the
 * parent form and a shared tooltip controller. Load fills the mode list, drops Transparent from
 * the color pickers and calls UpdateStatus. UpdateStatus copies each DesignValue into its editor
 * while _bFormLoading is set, so the change handlers return early. Each handler records undo with
 * the old value, assigns the new DesignValue, sets the change flag and refreshes the parent form.
 * The fn buttons open a script editor for their property.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorsaTec;
using EvneNex;
using EvneNex.Elements;

namespace ValsaRio.ucPromptLayout.StaticShape
{
    public partial class ucStaticShapeAppearance : XtraUserControl
    {
        /// <summary>
        /// The element being edited. Every handler casts it to ITStaticShape and does nothing when
        /// it is null or of another type, so the control stays inert until Initialize supplies a
        /// static shape.
        /// </summary>
        private ITElement _Element;
        /// <summary>
        /// Receives UpdateStatus after every edit. It is dereferenced without a null check whenever
        /// an ITStaticShape element is bound, so it must be set together with _Element, as
        /// Initialize does.
        /// </summary>
        protected frmPromptLayout _ParentForm;
        /// <summary>
        /// Guard flag: while true, every change handler returns at once. Load and UpdateStatus set
        /// it around programmatic editor updates, so filling an editor creates no undo record, sets
        /// no change flag and writes nothing back into the element.
        /// </summary>
        private bool _bFormLoading;

        /// <summary>
        /// InitializeComponent builds the editors and wires their events, but no element is bound
        /// until Initialize is called.
        /// </summary>
        public ucStaticShapeAppearance()
        {
            InitializeComponent();
        }

        //--------------------------------------------------------------------------------

        public void Initialize(ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
        {
            // Load's call to UpdateStatus fills the editors only if this assignment has already
            // happened. Otherwise the editors keep their designer defaults until UpdateStatus is
            // called again.
            _Element = Element;
            _ParentForm = ParentForm;

            // use the same tooltip controller
            fnBackground.ToolTipController = TTC;
            fnBorderColor.ToolTipController = TTC;
            fnBorderWidth.ToolTipController = TTC;
            fnBorderBottom.ToolTipController = TTC;
            fnBorderLeft.ToolTipController = TTC;
            fnBorderRight.ToolTipController = TTC;
            fnBorderTop.ToolTipController = TTC;
            fnCornerRadius.ToolTipController = TTC;
            fnForeground.ToolTipController = TTC;
            fnMode.ToolTipController = TTC;
            fnDropShadowColor.ToolTipController = TTC;
            fnDropShadowDistance.ToolTipController = TTC;

            // set properties
            var element = Element as ITStaticShape;
            // When Element is not an ITStaticShape, the function buttons get no property and the
            // value editors stay unbound, because all later code checks the same cast.
            if (element != null)
            {
                // Each fn button gets the element property that its neighbouring editor changes.
                // The same pairs recur in UpdateStatus and in the click handlers, so a new
                // property needs an entry in all three places.
                this.fnBackground.SetProperty(element.BackgroundColor);
                this.fnBorderColor.SetProperty(element.BorderColor);
                this.fnBorderWidth.SetProperty(element.BorderWidth);
                this.fnBorderTop.SetProperty(element.BorderTop);
                this.fnBorderLeft.SetProperty(element.BorderLeft);
                this.fnBorderBottom.SetProperty(element.BorderBottom);
                this.fnBorderRight.SetProperty(element.BorderRight);
                this.fnCornerRadius.SetProperty(element.CornerRadius);
                this.fnForeground.SetProperty(element.ForegroundColor);
                this.fnMode.SetProperty(element.ColorMode);
                this.fnDropShadowColor.SetProperty(element.DropShadowColor);
                this.fnDropShadowDistance.SetProperty(element.DropShadowDistance);
            }
        }

        //--------------------------------------------------------------------------------

        /// <summary>
        /// Handler for when our form is loading
        /// </summary>
        private void ucStaticShapeAppearance_Load(object sender, EventArgs e)
        {
            // mark that we are initializing (for form load while it is initializing this will be true, otherwise
            // events for updating properties and other logic won't work until we set it to false)
            _bFormLoading = true;

            // initialize combo box for the color mode
            this.cbColorMode.Properties.Items.AddEnum(typeof(ITStaticShape.ColorModes));

            // transparent is not offered in the color pickers
            this.colorBackground.RemoveColorByName("Web", "Transparent");
            this.colorBorder.RemoveColorByName("Web", "Transparent");
            this.colorForeground.RemoveColorByName("Web", "Transparent");
            this.colorDropShadowColor.RemoveColorByName("Web", "Transparent");

            // refresh all logic in the control
            this.UpdateStatus();

            // done initializing
            _bFormLoading = false;
        }

        //--------------------------------------------------------------------------------

        /// <summary>
        /// Method for refreshing the editors from the element and their enabled status
        /// </summary>
        public void UpdateStatus()
        {
            // load custom colors first
            this.colorBorder.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            // Each of the four pickers reads the custom colors with its own call, before any value
            // is assigned. The color handlers save a picker's list through SaveCustomColors after
            // each edit.
            this.colorBackground.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            this.colorForeground.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            this.colorDropShadowColor.Properties.CustomColors = GlobalHelpers.LoadCustomColors();

            var element = (_Element as ITStaticShape);

            // The flag is saved and restored rather than cleared. When Load is the caller it stays
            // true, so Load's own reset decides when the handlers go live. When called from
            // elsewhere, it returns to false once the editors are filled.
            bool bWasLoading = _bFormLoading;
            _bFormLoading = true;
            // With no static shape bound, the editors keep their current contents and only the
            // enabled states further down are assigned.
            if (element != null)
            {
                // Picks one of the two ilFunction images for each fn button from the state of its
                // property, so the buttons follow the element on every refresh.
                fnForeground.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.ForegroundColor);
                fnBackground.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.BackgroundColor);
                fnMode.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.ColorMode);
                fnBorderColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.BorderColor);
                fnBorderWidth.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.BorderWidth);
                fnBorderTop.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.BorderTop);
                fnBorderLeft.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.BorderLeft);
                fnBorderBottom.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.BorderBottom);
                fnBorderRight.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.BorderRight);
                fnCornerRadius.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.CornerRadius);
                fnDropShadowColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.DropShadowColor);
                fnDropShadowDistance.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.DropShadowDistance);

                // fill details only apply to certain shapes
                grpFill.Enabled =
                    element.ShapeType.DesignValue == ITStaticShape.ShapeTypes.CircleOval ||
                    element.ShapeType.DesignValue == ITStaticShape.ShapeTypes.RoundedRectangle ||
                    element.ShapeType.DesignValue == ITStaticShape.ShapeTypes.SquareRectangle;

                // drop shadow details only apply to certain shapes
                grpDropShadow.Enabled =
                    element.ShapeType.DesignValue == ITStaticShape.ShapeTypes.CircleOval ||
                    element.ShapeType.DesignValue == ITStaticShape.ShapeTypes.RoundedRectangle ||
                    element.ShapeType.DesignValue == ITStaticShape.ShapeTypes.SquareRectangle;

                // set automatic color for the color edits from the property defaults
                this.colorBorder.Properties.AutomaticColor = element.BorderColor.DefaultValue;
                // Each picker's automatic color comes from the property's DefaultValue, so
                // choosing the automatic entry yields that property's default.
                this.colorBackground.Properties.AutomaticColor = element.BackgroundColor.DefaultValue;
                this.colorForeground.Properties.AutomaticColor = element.ForegroundColor.DefaultValue;
                this.colorDropShadowColor.Properties.AutomaticColor = element.DropShadowColor.DefaultValue;

                // update values
                this.colorForeground.Color = element.ForegroundColor.DesignValue;
                // These assignments raise the EditValueChanged, SelectedIndexChanged and
                // CheckedChanged handlers. The flag set above makes those handlers return early
                // instead of recording undo entries for values that did not change.
                this.colorBackground.Color = element.BackgroundColor.DesignValue;
                this.cbColorMode.EditValue = element.ColorMode.DesignValue;
                this.spinCornerRadius.EditValue = element.CornerRadius.DesignValue;
                this.colorBorder.Color = element.BorderColor.DesignValue;
                this.trackbarBorderWidth.Value = element.BorderWidth.DesignValue;
                this.chkBorderTop.Checked = element.BorderTop.DesignValue;
                this.chkBorderLeft.Checked = element.BorderLeft.DesignValue;
                this.chkBorderBottom.Checked = element.BorderBottom.DesignValue;
                this.chkBorderRight.Checked = element.BorderRight.DesignValue;
                this.colorDropShadowColor.Color = element.DropShadowColor.DesignValue;
                this.trackbarDropShadowDistance.Value = element.DropShadowDistance.DesignValue;

                // border locations only apply to square/rounded rectangle
                grpBorderLocations.Visible = element.ShapeType.DesignValue == ITStaticShape.ShapeTypes.SquareRectangle || element.ShapeType.DesignValue == ITStaticShape.ShapeTypes.RoundedRectangle;
            }
            _bFormLoading = bWasLoading;

            // check for read-only status always
            bool bIsReadOnly = false;

            // assign read-only status
            this.colorBorder.Enabled = (!bIsReadOnly);
            // bIsReadOnly is false here, so each editor below is enabled except the corner radius
            // spin. The spin is enabled only for a bound RoundedRectangle, so for a CircleOval or
            // SquareRectangle it stays disabled even though grpFill is enabled.
            this.colorBackground.Enabled = (!bIsReadOnly);
            this.colorForeground.Enabled = (!bIsReadOnly);
            this.cbColorMode.Enabled = (!bIsReadOnly);
            // The element != null test comes before ShapeType, so an unbound control disables the
            // spin instead of dereferencing null.
            spinCornerRadius.Enabled = (!bIsReadOnly) && element != null && element.ShapeType.DesignValue == ITStaticShape.ShapeTypes.RoundedRectangle;
            trackbarBorderWidth.Enabled = (!bIsReadOnly);
            chkBorderTop.Enabled = (!bIsReadOnly);
            chkBorderLeft.Enabled = (!bIsReadOnly);
            chkBorderBottom.Enabled = (!bIsReadOnly);
            chkBorderRight.Enabled = (!bIsReadOnly);
            colorDropShadowColor.Enabled = (!bIsReadOnly);
            trackbarDropShadowDistance.Enabled = (!bIsReadOnly);
        }

        /// <summary>
        /// Every value editor follows the same steps: ignore the event while loading, record undo,
        /// assign the DesignValue, save custom colors for color editors, set the main form's change
        /// flag, and refresh the parent form.
        /// </summary>
        private void colorBorderColor_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            var element = _Element as ITStaticShape;
            if (element != null)
            {
                // The undo record reads the old DesignValue before the next line overwrites it.
                // Swapping the two lines would store the new value as both the old and the new
                // one.
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(element.BorderColor, element.BorderColor.DesignValue, this.colorBorder.Color);
                element.BorderColor.DesignValue = this.colorBorder.Color;

                // save any newly added colors
                GlobalHelpers.SaveCustomColors(this.colorBorder.Properties.CustomColors);

                // MainForm may be null, and then the undo, change-flag and script-editor calls are
                // skipped. The property assignment and the parent refresh still run.
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                // The parent form refreshes only after the element has changed, so it sees the new
                // value.
                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens a script editor for BorderColor in DRAVEVEXScriptLanguage. Unlike the value
        /// handlers, it ignores _bFormLoading and records no undo, because nothing here changes the
        /// element.
        /// </summary>
        private void fnBorderColor_Click(object sender, EventArgs e)
        {
            var element = _Element as ITStaticShape;
            if (element != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(element.BorderColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// BorderWidth takes the trackbar's integer Value, both as the new value in the undo record
        /// and as the DesignValue.
        /// </summary>
        private void trackbarBorderWidth_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            var element = _Element as ITStaticShape;
            if (element != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(element.BorderWidth, element.BorderWidth.DesignValue, this.trackbarBorderWidth.Value);
                element.BorderWidth.DesignValue = this.trackbarBorderWidth.Value;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        private void fnBorderWidth_Click(object sender, EventArgs e)
        {
            var element = _Element as ITStaticShape;
            if (element != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(element.BorderWidth, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void colorBackground_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            var element = _Element as ITStaticShape;
            if (element != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(element.BackgroundColor, element.BackgroundColor.DesignValue, this.colorBackground.Color);
                element.BackgroundColor.DesignValue = this.colorBackground.Color;

                // save any newly added colors
                GlobalHelpers.SaveCustomColors(this.colorBackground.Properties.CustomColors);

                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        private void fnBackground_Click(object sender, EventArgs e)
        {
            var element = _Element as ITStaticShape;
            if (element != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(element.BackgroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// The editor beside the Gradient label writes ForegroundColor, following the same
        /// color-editor steps as the background color.
        /// </summary>
        private void colorForeground_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            var element = _Element as ITStaticShape;
            if (element != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(element.ForegroundColor, element.ForegroundColor.DesignValue, this.colorForeground.Color);
                element.ForegroundColor.DesignValue = this.colorForeground.Color;

                // save any newly added colors
                GlobalHelpers.SaveCustomColors(this.colorForeground.Properties.CustomColors);

                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        private void fnForeground_Click(object sender, EventArgs e)
        {
            var element = _Element as ITStaticShape;
            if (element != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(element.ForegroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Runs on SelectedIndexChanged rather than EditValueChanged. EditValue holds a ColorModes
        /// value because Load filled the items with AddEnum of that type, and it is unboxed to that
        /// enum for both the undo record and the assignment.
        /// </summary>
        private void cbColorMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            var element = _Element as ITStaticShape;
            if (element != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(element.ColorMode, element.ColorMode.DesignValue, (ITStaticShape.ColorModes)this.cbColorMode.EditValue);
                element.ColorMode.DesignValue = (ITStaticShape.ColorModes)this.cbColorMode.EditValue;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        private void fnMode_Click(object sender, EventArgs e)
        {
            var element = _Element as ITStaticShape;
            if (element != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(element.ColorMode, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void spinCornerRadius_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            var element = _Element as ITStaticShape;
            if (element != null)
            {
                // The designer limits the spin to whole numbers from 1 to 99, but its EditValue is
                // a decimal. GlobalHelpers.SafeInt turns it into the int stored in CornerRadius,
                // once for the undo record and once for the assignment.
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(element.CornerRadius, element.CornerRadius.DesignValue, GlobalHelpers.SafeInt(spinCornerRadius.EditValue));
                element.CornerRadius.DesignValue = GlobalHelpers.SafeInt(spinCornerRadius.EditValue);
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        private void fnCornerRadius_Click(object sender, EventArgs e)
        {
            var element = _Element as ITStaticShape;
            if (element != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(element.CornerRadius, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// The edge toggles follow the same steps as the value editors and then invalidate
        /// pbBorder, so the preview repaints with the new set of edges.
        /// </summary>
        private void chkBorderTop_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            var element = _Element as ITStaticShape;
            if (element != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(element.BorderTop, element.BorderTop.DesignValue, chkBorderTop.Checked);
                element.BorderTop.DesignValue = chkBorderTop.Checked;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
                // The preview reads the check buttons, not the element, so it needs a repaint
                // here. When UpdateStatus changes the checks under the loading flag, this line is
                // not reached.
                this.pbBorder.Invalidate();
            }
        }

        /// <summary>
        /// Like the other fn buttons, this only opens the script editor for BorderTop, and only
        /// when MainForm exists.
        /// </summary>
        private void fnBorderTop_Click(object sender, EventArgs e)
        {
            var element = _Element as ITStaticShape;
            if (element != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(element.BorderTop, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void chkBorderLeft_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            var element = _Element as ITStaticShape;
            if (element != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(element.BorderLeft, element.BorderLeft.DesignValue, chkBorderLeft.Checked);
                element.BorderLeft.DesignValue = chkBorderLeft.Checked;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
                this.pbBorder.Invalidate();
            }
        }

        private void fnBorderLeft_Click(object sender, EventArgs e)
        {
            var element = _Element as ITStaticShape;
            if (element != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(element.BorderLeft, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void chkBorderRight_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            var element = _Element as ITStaticShape;
            if (element != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(element.BorderRight, element.BorderRight.DesignValue, chkBorderRight.Checked);
                element.BorderRight.DesignValue = chkBorderRight.Checked;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
                this.pbBorder.Invalidate();
            }
        }

        private void fnBorderRight_Click(object sender, EventArgs e)
        {
            var element = _Element as ITStaticShape;
            if (element != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(element.BorderRight, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void chkBorderBottom_CheckedChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            var element = _Element as ITStaticShape;
            if (element != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(element.BorderBottom, element.BorderBottom.DesignValue, chkBorderBottom.Checked);
                element.BorderBottom.DesignValue = chkBorderBottom.Checked;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
                this.pbBorder.Invalidate();
            }
        }

        private void fnBorderBottom_Click(object sender, EventArgs e)
        {
            var element = _Element as ITStaticShape;
            if (element != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(element.BorderBottom, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Draws the edge preview: a light gray frame filling the box, and a centered white square
        /// whose sides are drawn in black only for the checked edge buttons.
        /// </summary>
        private void pbBorder_Paint(object sender, PaintEventArgs e)
        {
            // draw rectangle inside the border picture box
            Rectangle clientRectangle = this.pbBorder.ClientRectangle;
            // Shrinking the rectangle by one pixel keeps DrawRectangle inside the box, because it
            // covers Width + 1 by Height + 1 pixels. At the designer size of 48 by 48, the
            // rectangle becomes 47 by 47.
            clientRectangle.Width -= 1;
            clientRectangle.Height -= 1;
            using (Brush brush = new SolidBrush(Color.LightGray))
            {
                e.Graphics.FillRectangle(brush, clientRectangle);
            }
            using (Pen pen = new Pen(Color.Gray, 2f))
            {
                e.Graphics.DrawRectangle(pen, clientRectangle);
            }

            // draw another square inside at half the width, centered (represents a default prompt page entry)
            int nWidth = (clientRectangle.Width / 2);
            // Both sides of the inner square use half the width, so it stays square even if the
            // box is not. With the 47 by 47 rectangle, nWidth = 23 and nLeft = nTop = (47 - 23) /
            // 2 = 12, giving a square from (12,12) to (35,35).
            int nHeight = nWidth;
            int nLeft = clientRectangle.Left + ((clientRectangle.Width - nWidth) / 2);
            int nTop = clientRectangle.Top + ((clientRectangle.Height - nHeight) / 2);
            int nRight = nLeft + nWidth;
            int nBottom = nTop + nHeight;
            // The width and height come from right minus left and bottom minus top, which equal
            // nWidth and nHeight.
            Rectangle rectInner = new Rectangle(nLeft, nTop, nRight - nLeft, nBottom - nTop);
            using (Brush brush = new SolidBrush(Color.White))
            {
                e.Graphics.FillRectangle(brush, rectInner);
            }
            using (Pen pen = new Pen(Color.Black, 2f))
            {
                // Each edge is a separate line, so any combination of the four can be drawn,
                // including none. The 2-pixel pen is centered on the square's edge.
                if (chkBorderTop.Checked) e.Graphics.DrawLine(pen, rectInner.Left, rectInner.Top, rectInner.Right, rectInner.Top);
                if (chkBorderLeft.Checked) e.Graphics.DrawLine(pen, rectInner.Left, rectInner.Top, rectInner.Left, rectInner.Bottom);
                if (chkBorderBottom.Checked) e.Graphics.DrawLine(pen, rectInner.Left, rectInner.Bottom, rectInner.Right, rectInner.Bottom);
                if (chkBorderRight.Checked) e.Graphics.DrawLine(pen, rectInner.Right, rectInner.Bottom, rectInner.Right, rectInner.Top);
            }
        }
        /// <summary>
        /// The drop shadow color follows the color-editor steps, including saving the picker's
        /// custom colors after the assignment.
        /// </summary>
        private void colorDropShadowColor_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            var element = _Element as ITStaticShape;
            if (element != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(element.DropShadowColor, element.DropShadowColor.DesignValue, this.colorDropShadowColor.Color);
                element.DropShadowColor.DesignValue = this.colorDropShadowColor.Color;

                // save any newly added colors
                GlobalHelpers.SaveCustomColors(this.colorDropShadowColor.Properties.CustomColors);

                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        private void fnDropShadowColor_Click(object sender, EventArgs e)
        {
            var element = _Element as ITStaticShape;
            if (element != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(element.DropShadowColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// The drop shadow distance takes the trackbar's integer Value, both for the undo record
        /// and for the DesignValue, and then refreshes the parent form.
        /// </summary>
        private void trackbarDropShadowDistance_EditValueChanged(object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            var element = _Element as ITStaticShape;
            if (element != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(element.DropShadowDistance, element.DropShadowDistance.DesignValue, this.trackbarDropShadowDistance.Value);
                element.DropShadowDistance.DesignValue = this.trackbarDropShadowDistance.Value;
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
                _ParentForm.UpdateStatus();
            }
        }

        /// <summary>
        /// Opens the script editor for DropShadowDistance. It changes no editor value, so the
        /// loading flag does not apply here.
        /// </summary>
        private void fnDropShadowDistance_Click(object sender, EventArgs e)
        {
            var element = _Element as ITStaticShape;
            if (element != null)
            {
                if (GlobalCore.MainForm != null) GlobalCore.MainForm.AddScriptEditorForm(element.DropShadowDistance, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
    }
}
