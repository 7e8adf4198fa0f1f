/*
 * A DevExpress user control that edits one element's Left, Top, Width, Height and four anchor
 * flags, always against whichever layout the parent form reports as currently selected. Initialize
 * stores the element and parent form, shares one tooltip controller with the eight function
 * buttons, then loads the current values through SelectedLayoutChanged. The editors' change
 * handlers look the layout up again on every event, record an undo step, write the new value into
 * the property's DesignValue, and then refresh the parent form and mark the document changed. The
 * function buttons open a script editor for their property instead of editing a literal value. The
 * anchor preview box paints a miniature showing how the four anchor flags place an element inside
 * its container.
 */
using System;
using System.ComponentModel;
using EvneNex.Elements;
using System.Windows.Forms;
using DevExpress.Utils;
using EvneNex;
using DevExpress.XtraEditors;
using System.Drawing;
using EvneNex.PromptLayout;
using DevExpress.XtraEditors.Controls;

namespace ValsaRio.ucPromptLayout
{
    /// <summary>
    /// Holds no copy of the layout values: every read and write goes through GetElementLayout, so
    /// switching the selected layout on the parent form changes what the editors act on without any
    /// extra bookkeeping.
    /// </summary>
    public class ucElementPosition : XtraUserControl
    {
        #region Fields

        /// <summary>
        /// The element whose per-layout position is edited; it is only read inside
        /// GetElementLayout, after the parent form has been checked for null.
        /// </summary>
        private ITElement _Element;

        /// <summary>
        /// Supplies the currently selected layout and receives RefreshDisplay and UpdateStatus
        /// calls after user edits; while it is null, every handler and the preview find no layout
        /// and do nothing.
        /// </summary>
        protected frmPromptLayout _ParentForm;

        /// <summary>
        /// Set only while SelectedLayoutChanged pushes stored values into the editors; the change
        /// handlers still run then, but skip the parent refresh, status update and change flag.
        /// </summary>
        private bool _bAntiRecursion;

        #endregion

        #region Designer Fields

        private IContainer components;
        private GroupControl groupControl1;
        private SpinEdit spinLeft;
        private LabelControl labelControl1;
        private PropertyScriptToolTipButton fnLeft;
        private PropertyScriptToolTipButton fnWidth;
        /// <summary>
        /// Owned by components, so Dispose releases it; the function buttons show whichever of its
        /// images GlobalCore.GetFunctionButtonImageIndex picks for their property.
        /// </summary>
        private ImageList ilFunction;
        private PropertyScriptToolTipButton fnHeight;
        private PropertyScriptToolTipButton fnTop;
        private SpinEdit spinWidth;
        private SpinEdit spinHeight;
        private SpinEdit spinTop;
        private LabelControl labelControl4;
        private LabelControl labelControl3;
        private LabelControl labelControl2;
        private GroupControl grpAnchor;
        private CheckButton chkAnchorBottom;
        private CheckButton chkAnchorRight;
        private CheckButton chkAnchorLeft;
        private CheckButton chkAnchorTop;
        /// <summary>
        /// Drawn entirely by pbAnchor_Paint; the anchor handlers invalidate it so it repaints after
        /// each toggle.
        /// </summary>
        private PictureBox pbAnchor;
        private PropertyScriptToolTipButton fnAnchorBottom;
        private PropertyScriptToolTipButton fnAnchorLeft;
        private PropertyScriptToolTipButton fnAnchorRight;
        private PropertyScriptToolTipButton fnAnchorTop;

        #endregion

        #region Constructors

        public ucElementPosition()
        {
            // Event handlers are wired here, but they stay inert until Initialize supplies the
            // parent form, because GetElementLayout returns null before that.
            InitializeComponent();
        }

        /// <summary>
        /// Must run before the control is useful; it can be called again with a different element,
        /// and the final reload then shows that element's values.
        /// </summary>
        public void Initialize(ITElement Element, frmPromptLayout ParentForm, ToolTipController TTC)
        {
            _Element = Element;

            _ParentForm = ParentForm;

            fnHeight.ToolTipController = TTC;
            fnWidth.ToolTipController = TTC;
            fnLeft.ToolTipController = TTC;
            fnTop.ToolTipController = TTC;
            fnAnchorBottom.ToolTipController = TTC;
            fnAnchorLeft.ToolTipController = TTC;
            fnAnchorRight.ToolTipController = TTC;
            fnAnchorTop.ToolTipController = TTC;

            // Loads the editors right away so they do not keep showing the designer's default of
            // zero.
            SelectedLayoutChanged();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Returns null when there is no parent form, no selected layout, no layout on the element
        /// with that layout's design-time name, or a match that is not an ITElementLayout; callers
        /// treat null as nothing to edit.
        /// </summary>
        private ITElementLayout GetElementLayout()
        {
            ITElementLayout Output = null;

            if (_ParentForm != null)
            {
                ITPromptLayout L = _ParentForm.GetCurrentlySelectedLayout();

                if (L != null)
                {
                    Output = _Element.listElementLayouts.GetLayoutByName(L.LayoutName.DesignValue) as ITElementLayout;
                }
            }

            return Output;
        }

        /// <summary>
        /// Public so the parent form can call it whenever the selected layout changes; it pushes
        /// that layout's stored values into the editors and function buttons.
        /// </summary>
        public void SelectedLayoutChanged()
        {
            ITElementLayout ElementLayout = GetElementLayout();

            if (ElementLayout != null)
            {
                // Each assignment below fires the matching change handler; the flag stops those
                // handlers from refreshing the parent and setting the change flag for values that
                // came from the model.
                _bAntiRecursion = true;

                spinLeft.Value = ElementLayout.Left.DesignValue;
                spinTop.Value = ElementLayout.Top.DesignValue;
                spinWidth.Value = ElementLayout.Width.DesignValue;
                spinHeight.Value = ElementLayout.Height.DesignValue;

                chkAnchorBottom.Checked = ElementLayout.AnchorBottom.DesignValue;
                chkAnchorLeft.Checked = ElementLayout.AnchorLeft.DesignValue;
                chkAnchorRight.Checked = ElementLayout.AnchorRight.DesignValue;
                chkAnchorTop.Checked = ElementLayout.AnchorTop.DesignValue;

                // The icon for each function button is chosen from the property itself, so it
                // reflects the property's current state in the selected layout.
                fnLeft.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ElementLayout.Left);
                fnTop.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ElementLayout.Top);
                fnWidth.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ElementLayout.Width);
                fnHeight.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ElementLayout.Height);

                fnAnchorBottom.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ElementLayout.AnchorBottom);
                fnAnchorLeft.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ElementLayout.AnchorLeft);
                fnAnchorRight.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ElementLayout.AnchorRight);
                fnAnchorTop.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ElementLayout.AnchorTop);

                // Binds each button to the property object of the current layout, so a later
                // layout switch requires another call here to rebind.
                fnLeft.SetProperty(ElementLayout.Left);
                fnTop.SetProperty(ElementLayout.Top);
                fnHeight.SetProperty(ElementLayout.Height);
                fnWidth.SetProperty(ElementLayout.Width);

                fnAnchorBottom.SetProperty(ElementLayout.AnchorBottom);
                fnAnchorLeft.SetProperty(ElementLayout.AnchorLeft);
                fnAnchorRight.SetProperty(ElementLayout.AnchorRight);
                fnAnchorTop.SetProperty(ElementLayout.AnchorTop);

                // Cleared before the enabling step, so user edits after this point trigger the
                // full refresh.
                _bAntiRecursion = false;
            }

            // This enabling step also runs when no layout was found, so the editors then stay
            // enabled and keep whatever values they showed last.
            bool bReadOnly = false;

            spinHeight.Enabled = !bReadOnly;
            spinWidth.Enabled = !bReadOnly;
            spinLeft.Enabled = !bReadOnly;
            spinTop.Enabled = !bReadOnly;

            chkAnchorBottom.Enabled = !bReadOnly;
            chkAnchorLeft.Enabled = !bReadOnly;
            chkAnchorRight.Enabled = !bReadOnly;
            chkAnchorTop.Enabled = !bReadOnly;
        }

        #endregion

        #region Events - Edit Position

        /// <summary>
        /// Spin values are decimals cast to int; the designer limits each spin to whole numbers up
        /// to 9999 via IsFloatValue, the N00 mask and MaxValue.
        /// </summary>
        private void spinLeft_EditValueChanged(object sender, EventArgs e)
        {
            ITElementLayout ElementLayout = GetElementLayout();

            if (ElementLayout != null)
            {
                // Runs before the assignment so the undo record captures the old DesignValue
                // together with the new one; swapping the two lines would store the new value as
                // both.
                GlobalCore.MainForm?.RecordUndoProperty
                    (ElementLayout.Left, ElementLayout.Left.DesignValue, (int)spinLeft.Value);

                ElementLayout.Left.DesignValue = (int)spinLeft.Value;

                // Skipped during SelectedLayoutChanged so that loading a layout neither redraws
                // the parent repeatedly nor marks the document as modified.
                if (_bAntiRecursion == false)
                {
                    _ParentForm.RefreshDisplay();
                    _ParentForm.UpdateStatus();

                    GlobalCore.MainForm?.SetChangeFlag();
                }
            }
        }

        /// <summary>
        /// Same sequence as spinLeft_EditValueChanged, applied to the layout's Top property.
        /// </summary>
        private void spinTop_EditValueChanged(object sender, EventArgs e)
        {
            ITElementLayout ElementLayout = GetElementLayout();

            if (ElementLayout != null)
            {
                GlobalCore.MainForm?.RecordUndoProperty
                    (ElementLayout.Top, ElementLayout.Top.DesignValue, (int)spinTop.Value);

                ElementLayout.Top.DesignValue = (int)spinTop.Value;

                if (_bAntiRecursion == false)
                {
                    _ParentForm.RefreshDisplay();
                    _ParentForm.UpdateStatus();

                    GlobalCore.MainForm?.SetChangeFlag();
                }
            }
        }

        /// <summary>
        /// Same sequence as spinLeft_EditValueChanged, applied to the layout's Height property.
        /// </summary>
        private void spinHeight_EditValueChanged(object sender, EventArgs e)
        {
            ITElementLayout ElementLayout = GetElementLayout();

            if (ElementLayout != null)
            {
                GlobalCore.MainForm?.RecordUndoProperty
                    (ElementLayout.Height, ElementLayout.Height.DesignValue, (int)spinHeight.Value);

                ElementLayout.Height.DesignValue = (int)spinHeight.Value;

                if (_bAntiRecursion == false)
                {
                    _ParentForm.RefreshDisplay();
                    _ParentForm.UpdateStatus();

                    GlobalCore.MainForm?.SetChangeFlag();
                }
            }
        }

        /// <summary>
        /// Same sequence as spinLeft_EditValueChanged, applied to the layout's Width property.
        /// </summary>
        private void spinWidth_EditValueChanged(object sender, EventArgs e)
        {
            ITElementLayout ElementLayout = GetElementLayout();

            if (ElementLayout != null)
            {
                GlobalCore.MainForm?.RecordUndoProperty
                    (ElementLayout.Width, ElementLayout.Width.DesignValue, (int)spinWidth.Value);

                ElementLayout.Width.DesignValue = (int)spinWidth.Value;

                if (_bAntiRecursion == false)
                {
                    _ParentForm.RefreshDisplay();
                    _ParentForm.UpdateStatus();

                    GlobalCore.MainForm?.SetChangeFlag();
                }
            }
        }

        /// <summary>
        /// Opens a script editor on the current layout's Left property rather than on a shared one,
        /// so each layout can carry its own script; without a selected layout the click is ignored.
        /// </summary>
        private void fnLeft_Click(object sender, EventArgs e)
        {
            ITElementLayout ElementLayout = GetElementLayout();

            if (ElementLayout != null)
            {
                GlobalCore.MainForm?.AddScriptEditorForm
                    (ElementLayout.Left, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// As fnLeft_Click, for the Top property.
        /// </summary>
        private void fnTop_Click(object sender, EventArgs e)
        {
            ITElementLayout ElementLayout = GetElementLayout();

            if (ElementLayout != null)
            {
                GlobalCore.MainForm?.AddScriptEditorForm
                    (ElementLayout.Top, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// As fnLeft_Click, for the Height property.
        /// </summary>
        private void fnHeight_Click(object sender, EventArgs e)
        {
            ITElementLayout ElementLayout = GetElementLayout();

            if (ElementLayout != null)
            {
                GlobalCore.MainForm?.AddScriptEditorForm
                    (ElementLayout.Height, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// As fnLeft_Click, for the Width property.
        /// </summary>
        private void fnWidth_Click(object sender, EventArgs e)
        {
            ITElementLayout ElementLayout = GetElementLayout();

            if (ElementLayout != null)
            {
                GlobalCore.MainForm?.AddScriptEditorForm
                    (ElementLayout.Width, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
        
        /// <summary>
        /// Follows the spin handlers' order of undo record, write, then guarded refresh, using the
        /// check button's bool state.
        /// </summary>
        private void chkAnchorTop_CheckedChanged(object sender, EventArgs e)
        {
            ITElementLayout ElementLayout = GetElementLayout();

            if (ElementLayout != null)
            {
                GlobalCore.MainForm?.RecordUndoProperty
                    (ElementLayout.AnchorTop, ElementLayout.AnchorTop.DesignValue, chkAnchorTop.Checked);

                ElementLayout.AnchorTop.DesignValue = chkAnchorTop.Checked;

                if (_bAntiRecursion == false)
                {
                    _ParentForm.RefreshDisplay();
                    _ParentForm.UpdateStatus();

                    GlobalCore.MainForm?.SetChangeFlag();
                }
            }

            // Outside the null check so the preview repaints even when no layout is selected; it
            // then shows the unanchored default box.
            pbAnchor.Invalidate();
        }

        /// <summary>
        /// Same sequence as chkAnchorTop_CheckedChanged, for AnchorLeft.
        /// </summary>
        private void chkAnchorLeft_CheckedChanged(object sender, EventArgs e)
        {
            ITElementLayout ElementLayout = GetElementLayout();

            if (ElementLayout != null)
            {
                GlobalCore.MainForm?.RecordUndoProperty
                    (ElementLayout.AnchorLeft, ElementLayout.AnchorLeft.DesignValue, chkAnchorLeft.Checked);

                ElementLayout.AnchorLeft.DesignValue = chkAnchorLeft.Checked;

                if (_bAntiRecursion == false)
                {
                    _ParentForm.RefreshDisplay();
                    _ParentForm.UpdateStatus();

                    GlobalCore.MainForm?.SetChangeFlag();
                }
            }

            pbAnchor.Invalidate();
        }

        /// <summary>
        /// Same sequence as chkAnchorTop_CheckedChanged, for AnchorRight.
        /// </summary>
        private void chkAnchorRight_CheckedChanged(object sender, EventArgs e)
        {
            ITElementLayout ElementLayout = GetElementLayout();

            if (ElementLayout != null)
            {
                GlobalCore.MainForm?.RecordUndoProperty
                    (ElementLayout.AnchorRight, ElementLayout.AnchorRight.DesignValue, chkAnchorRight.Checked);

                ElementLayout.AnchorRight.DesignValue = chkAnchorRight.Checked;

                if (_bAntiRecursion == false)
                {
                    _ParentForm.RefreshDisplay();
                    _ParentForm.UpdateStatus();

                    GlobalCore.MainForm?.SetChangeFlag();
                }
            }

            pbAnchor.Invalidate();
        }

        /// <summary>
        /// Same sequence as chkAnchorTop_CheckedChanged, for AnchorBottom.
        /// </summary>
        private void chkAnchorBottom_CheckedChanged(object sender, EventArgs e)
        {
            ITElementLayout ElementLayout = GetElementLayout();

            if (ElementLayout != null)
            {
                GlobalCore.MainForm?.RecordUndoProperty
                    (ElementLayout.AnchorBottom, ElementLayout.AnchorBottom.DesignValue, chkAnchorBottom.Checked);

                ElementLayout.AnchorBottom.DesignValue = chkAnchorBottom.Checked;

                if (_bAntiRecursion == false)
                {
                    _ParentForm.RefreshDisplay();
                    _ParentForm.UpdateStatus();

                    GlobalCore.MainForm?.SetChangeFlag();
                }
            }

            pbAnchor.Invalidate();
        }

        /// <summary>
        /// Opens a script editor for the AnchorTop flag of the current layout; ignored when no
        /// layout is selected.
        /// </summary>
        private void fnAnchorTop_Click(object sender, EventArgs e)
        {
            ITElementLayout ElementLayout = GetElementLayout();

            if (ElementLayout != null)
            {
                GlobalCore.MainForm?.AddScriptEditorForm
                    (ElementLayout.AnchorTop, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// As fnAnchorTop_Click, for AnchorLeft.
        /// </summary>
        private void fnAnchorLeft_Click(object sender, EventArgs e)
        {
            ITElementLayout ElementLayout = GetElementLayout();

            if (ElementLayout != null)
            {
                GlobalCore.MainForm?.AddScriptEditorForm
                    (ElementLayout.AnchorLeft, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// As fnAnchorTop_Click, for AnchorRight.
        /// </summary>
        private void fnAnchorRight_Click(object sender, EventArgs e)
        {
            ITElementLayout ElementLayout = GetElementLayout();

            if (ElementLayout != null)
            {
                GlobalCore.MainForm?.AddScriptEditorForm
                    (ElementLayout.AnchorRight, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// As fnAnchorTop_Click, for AnchorBottom.
        /// </summary>
        private void fnAnchorBottom_Click(object sender, EventArgs e)
        {
            ITElementLayout ElementLayout = GetElementLayout();

            if (ElementLayout != null)
            {
                GlobalCore.MainForm?.AddScriptEditorForm
                    (ElementLayout.AnchorBottom, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        /// <summary>
        /// Draws a gray container with a white box whose placement mirrors the anchor flags; it
        /// reads the flags from the layout, not from the check buttons.
        /// </summary>
        private void pbAnchor_Paint(object sender, PaintEventArgs e)
        {
            // The rectangle is shrunk by one pixel because DrawRectangle covers Width+1 by
            // Height+1 pixels; for the designer's 48x60 box, R becomes 47x59 and the outline stays
            // inside.
            Rectangle R = pbAnchor.ClientRectangle;
            R.Width -= 1;
            R.Height -= 1;

            using (Brush B = new SolidBrush(Color.Gray))
            {
                e.Graphics.FillRectangle(B, R);
            }

            using (Pen P = new Pen(Color.Black, 3))
            {
                e.Graphics.DrawRectangle(P, R);
            }

            // The inner box is square and half the container's width, so with R at 47x59 both
            // sides are 23, whatever the height.
            int nHalfWidth = R.Width / 2;
            int nHalfHeight = nHalfWidth;

            // Centers the default box: top (59-23)/2 = 18 and left (47-23)/2 = 12, giving bottom
            // 41 and right 35; these values are kept when no layout is found.
            int nTop = R.Top + (R.Height - nHalfHeight) / 2;
            int nLeft = R.Left + (R.Width - nHalfWidth) / 2;
            int nBottom = nTop + nHalfHeight;
            int nRight = nLeft + nHalfWidth;

            ITElementLayout ElementLayout = GetElementLayout();

            if (ElementLayout != null)
            {
                // Anchored edges are drawn 3 pixels inside the container so they clear the 3-pixel
                // border drawn above.
                int nMargin = 3;

                // Vertical placement: top only pins the box at y 3 to 26; top and bottom stretch
                // it to 3 to 56; bottom only pins it at 33 to 56; neither keeps the centered 18 to
                // 41.
                if (ElementLayout.AnchorTop.DesignValue)
                {
                    nTop = R.Top + nMargin;

                    if (ElementLayout.AnchorBottom.DesignValue)
                    {
                        nBottom = R.Top + R.Height - nMargin;
                    }
                    else
                    {
                        nBottom = nTop + nHalfHeight;
                    }
                }
                else if (ElementLayout.AnchorBottom.DesignValue)
                {
                    nBottom = R.Top + R.Height - nMargin;
                    nTop = nBottom - nHalfHeight;
                }
                else
                {
                    nBottom = nTop + nHalfHeight;
                }

                // Horizontal placement follows the same four cases: left only gives x 3 to 26,
                // left and right 3 to 44, right only 21 to 44, neither the centered 12 to 35.
                if (ElementLayout.AnchorLeft.DesignValue)
                {
                    nLeft = R.Left + nMargin;

                    if (ElementLayout.AnchorRight.DesignValue)
                    {
                        nRight = R.Left + R.Width - nMargin;
                    }
                    else
                    {
                        nRight = nLeft + nHalfWidth;
                    }
                }
                else if (ElementLayout.AnchorRight.DesignValue)
                {
                    nRight = R.Left + R.Width - nMargin;
                    nLeft = nRight - nHalfWidth;
                }
                else
                {
                    nRight = nLeft + nHalfWidth;
                }
            }

            // Width and height come from the computed edges, so both stay positive because every
            // case places the right and bottom edges past the left and top.
            Rectangle RLayout = new Rectangle(nLeft, nTop, nRight - nLeft, nBottom - nTop);

            using (Brush B = new SolidBrush(Color.White))
            {
                e.Graphics.FillRectangle(B, RLayout);
            }

            using (Pen P = new Pen(Color.Black, 1))
            {
                e.Graphics.DrawRectangle(P, RLayout);
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// Disposing components also releases ilFunction, which was created inside that container.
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
        /// Builds a Position group with a label, spin editor and function button for each of Left,
        /// Top, Height and Width, and an Anchor group arranging four check buttons and their
        /// function buttons around the preview box. It wires each spin to EditValueChanged, each
        /// check to CheckedChanged, each function button to Click and the preview to Paint. Each
        /// initial spin EditValue is set before its handler is attached, so construction does not
        /// trigger an edit.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucElementPosition));
            groupControl1 = new GroupControl();
            fnWidth = new PropertyScriptToolTipButton();
            ilFunction = new ImageList(components);
            fnHeight = new PropertyScriptToolTipButton();
            fnTop = new PropertyScriptToolTipButton();
            spinWidth = new SpinEdit();
            spinHeight = new SpinEdit();
            spinTop = new SpinEdit();
            labelControl4 = new LabelControl();
            labelControl3 = new LabelControl();
            labelControl2 = new LabelControl();
            fnLeft = new PropertyScriptToolTipButton();
            spinLeft = new SpinEdit();
            labelControl1 = new LabelControl();
            grpAnchor = new GroupControl();
            fnAnchorBottom = new PropertyScriptToolTipButton();
            fnAnchorLeft = new PropertyScriptToolTipButton();
            fnAnchorRight = new PropertyScriptToolTipButton();
            fnAnchorTop = new PropertyScriptToolTipButton();
            pbAnchor = new PictureBox();
            chkAnchorBottom = new CheckButton();
            chkAnchorRight = new CheckButton();
            chkAnchorLeft = new CheckButton();
            chkAnchorTop = new CheckButton();
            ((ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            ((ISupportInitialize)spinWidth.Properties).BeginInit();
            ((ISupportInitialize)spinHeight.Properties).BeginInit();
            ((ISupportInitialize)spinTop.Properties).BeginInit();
            ((ISupportInitialize)spinLeft.Properties).BeginInit();
            ((ISupportInitialize)grpAnchor).BeginInit();
            grpAnchor.SuspendLayout();
            ((ISupportInitialize)pbAnchor).BeginInit();
            SuspendLayout();
            // 
            // groupControl1
            // 
            groupControl1.Controls.Add(fnWidth);
            groupControl1.Controls.Add(fnHeight);
            groupControl1.Controls.Add(fnTop);
            groupControl1.Controls.Add(spinWidth);
            groupControl1.Controls.Add(spinHeight);
            groupControl1.Controls.Add(spinTop);
            groupControl1.Controls.Add(labelControl4);
            groupControl1.Controls.Add(labelControl3);
            groupControl1.Controls.Add(labelControl2);
            groupControl1.Controls.Add(fnLeft);
            groupControl1.Controls.Add(spinLeft);
            groupControl1.Controls.Add(labelControl1);
            groupControl1.Location = new Point(3, 3);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new Size(204, 136);
            groupControl1.TabIndex = 0;
            groupControl1.Text = "Position";
            // 
            // fnWidth
            // 
            fnWidth.ButtonStyle = BorderStyles.UltraFlat;
            fnWidth.ImageIndex = 0;
            fnWidth.ImageList = ilFunction;
            fnWidth.Location = new Point(134, 102);
            fnWidth.Name = "fnWidth";
            fnWidth.Size = new Size(22, 20);
            fnWidth.TabIndex = 22;
            fnWidth.TabStop = false;
            fnWidth.Click += new EventHandler(fnWidth_Click);
            // 
            // ilFunction
            // 
            ilFunction.ImageStream = (ImageListStreamer)resources.GetObject("ilFunction.ImageStream");
            ilFunction.TransparentColor = Color.Transparent;
            ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // fnHeight
            // 
            fnHeight.ButtonStyle = BorderStyles.UltraFlat;
            fnHeight.ImageIndex = 0;
            fnHeight.ImageList = ilFunction;
            fnHeight.Location = new Point(134, 76);
            fnHeight.Name = "fnHeight";
            fnHeight.Size = new Size(22, 20);
            fnHeight.TabIndex = 21;
            fnHeight.TabStop = false;
            fnHeight.Click += new EventHandler(fnHeight_Click);
            // 
            // fnTop
            // 
            fnTop.ButtonStyle = BorderStyles.UltraFlat;
            fnTop.ImageIndex = 0;
            fnTop.ImageList = ilFunction;
            fnTop.Location = new Point(134, 50);
            fnTop.Name = "fnTop";
            fnTop.Size = new Size(22, 20);
            fnTop.TabIndex = 20;
            fnTop.TabStop = false;
            fnTop.Click += new EventHandler(fnTop_Click);
            // 
            // spinWidth
            // 
            spinWidth.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinWidth.Location = new Point(73, 102);
            spinWidth.Name = "spinWidth";
            spinWidth.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            spinWidth.Properties.IsFloatValue = false;
            spinWidth.Properties.Mask.EditMask = "N00";
            spinWidth.Properties.MaxLength = 4;
            spinWidth.Properties.MaxValue = new decimal(new int[] { 9999, 0, 0, 0 });
            spinWidth.Size = new Size(55, 20);
            spinWidth.TabIndex = 19;
            spinWidth.EditValueChanged += new EventHandler(spinWidth_EditValueChanged);
            // 
            // spinHeight
            // 
            spinHeight.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinHeight.Location = new Point(73, 76);
            spinHeight.Name = "spinHeight";
            spinHeight.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            spinHeight.Properties.IsFloatValue = false;
            spinHeight.Properties.Mask.EditMask = "N00";
            spinHeight.Properties.MaxLength = 4;
            spinHeight.Properties.MaxValue = new decimal(new int[] { 9999, 0, 0, 0 });
            spinHeight.Size = new Size(55, 20);
            spinHeight.TabIndex = 18;
            spinHeight.EditValueChanged += new EventHandler(spinHeight_EditValueChanged);
            // 
            // spinTop
            // 
            spinTop.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinTop.Location = new Point(73, 50);
            spinTop.Name = "spinTop";
            spinTop.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            spinTop.Properties.IsFloatValue = false;
            spinTop.Properties.Mask.EditMask = "N00";
            spinTop.Properties.MaxLength = 4;
            spinTop.Properties.MaxValue = new decimal(new int[] { 9999, 0, 0, 0 });
            spinTop.Size = new Size(55, 20);
            spinTop.TabIndex = 17;
            spinTop.EditValueChanged += new EventHandler(spinTop_EditValueChanged);
            // 
            // labelControl4
            // 
            labelControl4.Location = new Point(5, 105);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new Size(32, 13);
            labelControl4.TabIndex = 16;
            labelControl4.Text = "Width:";
            // 
            // labelControl3
            // 
            labelControl3.Location = new Point(5, 79);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new Size(35, 13);
            labelControl3.TabIndex = 15;
            labelControl3.Text = "Height:";
            // 
            // labelControl2
            // 
            labelControl2.Location = new Point(5, 53);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new Size(22, 13);
            labelControl2.TabIndex = 14;
            labelControl2.Text = "Top:";
            // 
            // fnLeft
            // 
            fnLeft.ButtonStyle = BorderStyles.UltraFlat;
            fnLeft.ImageIndex = 0;
            fnLeft.ImageList = ilFunction;
            fnLeft.Location = new Point(134, 24);
            fnLeft.Name = "fnLeft";
            fnLeft.Size = new Size(22, 20);
            fnLeft.TabIndex = 13;
            fnLeft.TabStop = false;
            fnLeft.Click += new EventHandler(fnLeft_Click);
            // 
            // spinLeft
            // 
            spinLeft.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinLeft.Location = new Point(73, 24);
            spinLeft.Name = "spinLeft";
            spinLeft.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            spinLeft.Properties.IsFloatValue = false;
            spinLeft.Properties.Mask.EditMask = "N00";
            spinLeft.Properties.MaxLength = 4;
            spinLeft.Properties.MaxValue = new decimal(new int[] { 9999, 0, 0, 0 });
            spinLeft.Size = new Size(55, 20);
            spinLeft.TabIndex = 1;
            spinLeft.EditValueChanged += new EventHandler(spinLeft_EditValueChanged);
            // 
            // labelControl1
            // 
            labelControl1.Location = new Point(5, 27);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new Size(23, 13);
            labelControl1.TabIndex = 0;
            labelControl1.Text = "Left:";
            // 
            // grpAnchor
            // 
            grpAnchor.Controls.Add(fnAnchorBottom);
            grpAnchor.Controls.Add(fnAnchorLeft);
            grpAnchor.Controls.Add(fnAnchorRight);
            grpAnchor.Controls.Add(fnAnchorTop);
            grpAnchor.Controls.Add(pbAnchor);
            grpAnchor.Controls.Add(chkAnchorBottom);
            grpAnchor.Controls.Add(chkAnchorRight);
            grpAnchor.Controls.Add(chkAnchorLeft);
            grpAnchor.Controls.Add(chkAnchorTop);
            grpAnchor.Location = new Point(3, 145);
            grpAnchor.Name = "grpAnchor";
            grpAnchor.Size = new Size(204, 156);
            grpAnchor.TabIndex = 1;
            grpAnchor.Text = "Anchor";
            // 
            // fnAnchorBottom
            // 
            fnAnchorBottom.ButtonStyle = BorderStyles.UltraFlat;
            fnAnchorBottom.ImageIndex = 0;
            fnAnchorBottom.ImageList = ilFunction;
            fnAnchorBottom.Location = new Point(134, 124);
            fnAnchorBottom.Name = "fnAnchorBottom";
            fnAnchorBottom.Size = new Size(22, 20);
            fnAnchorBottom.TabIndex = 26;
            fnAnchorBottom.TabStop = false;
            fnAnchorBottom.Click += new EventHandler(fnAnchorBottom_Click);
            // 
            // fnAnchorLeft
            // 
            fnAnchorLeft.ButtonStyle = BorderStyles.UltraFlat;
            fnAnchorLeft.ImageIndex = 0;
            fnAnchorLeft.ImageList = ilFunction;
            fnAnchorLeft.Location = new Point(3, 76);
            fnAnchorLeft.Name = "fnAnchorLeft";
            fnAnchorLeft.Size = new Size(22, 20);
            fnAnchorLeft.TabIndex = 25;
            fnAnchorLeft.TabStop = false;
            fnAnchorLeft.Click += new EventHandler(fnAnchorLeft_Click);
            // 
            // fnAnchorRight
            // 
            fnAnchorRight.ButtonStyle = BorderStyles.UltraFlat;
            fnAnchorRight.ImageIndex = 0;
            fnAnchorRight.ImageList = ilFunction;
            fnAnchorRight.Location = new Point(182, 76);
            fnAnchorRight.Name = "fnAnchorRight";
            fnAnchorRight.Size = new Size(22, 20);
            fnAnchorRight.TabIndex = 24;
            fnAnchorRight.TabStop = false;
            fnAnchorRight.Click += new EventHandler(fnAnchorRight_Click);
            // 
            // fnAnchorTop
            // 
            fnAnchorTop.ButtonStyle = BorderStyles.UltraFlat;
            fnAnchorTop.ImageIndex = 0;
            fnAnchorTop.ImageList = ilFunction;
            fnAnchorTop.Location = new Point(134, 26);
            fnAnchorTop.Name = "fnAnchorTop";
            fnAnchorTop.Size = new Size(22, 20);
            fnAnchorTop.TabIndex = 23;
            fnAnchorTop.TabStop = false;
            fnAnchorTop.Click += new EventHandler(fnAnchorTop_Click);
            // 
            // pbAnchor
            // 
            pbAnchor.Location = new Point(80, 56);
            pbAnchor.Name = "pbAnchor";
            pbAnchor.Size = new Size(48, 60);
            pbAnchor.TabIndex = 4;
            pbAnchor.TabStop = false;
            pbAnchor.Paint += new PaintEventHandler(pbAnchor_Paint);
            // 
            // chkAnchorBottom
            // 
            chkAnchorBottom.Location = new Point(80, 122);
            chkAnchorBottom.Name = "chkAnchorBottom";
            chkAnchorBottom.Size = new Size(48, 24);
            chkAnchorBottom.TabIndex = 3;
            chkAnchorBottom.Text = "Bottom";
            chkAnchorBottom.CheckedChanged += new EventHandler(chkAnchorBottom_CheckedChanged);
            // 
            // chkAnchorRight
            // 
            chkAnchorRight.Location = new Point(134, 74);
            chkAnchorRight.Name = "chkAnchorRight";
            chkAnchorRight.Size = new Size(48, 24);
            chkAnchorRight.TabIndex = 2;
            chkAnchorRight.Text = "Right";
            chkAnchorRight.CheckedChanged += new EventHandler(chkAnchorRight_CheckedChanged);
            // 
            // chkAnchorLeft
            // 
            chkAnchorLeft.Location = new Point(26, 74);
            chkAnchorLeft.Name = "chkAnchorLeft";
            chkAnchorLeft.Size = new Size(48, 24);
            chkAnchorLeft.TabIndex = 1;
            chkAnchorLeft.Text = "Left";
            chkAnchorLeft.CheckedChanged += new EventHandler(chkAnchorLeft_CheckedChanged);
            // 
            // chkAnchorTop
            // 
            chkAnchorTop.Location = new Point(80, 24);
            chkAnchorTop.Name = "chkAnchorTop";
            chkAnchorTop.Size = new Size(48, 24);
            chkAnchorTop.TabIndex = 0;
            chkAnchorTop.Text = "Top";
            chkAnchorTop.CheckedChanged += new EventHandler(chkAnchorTop_CheckedChanged);
            // 
            // ucElementPosition
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(grpAnchor);
            Controls.Add(groupControl1);
            Name = "ucElementPosition";
            Size = new Size(210, 307);
            ((ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            groupControl1.PerformLayout();
            ((ISupportInitialize)spinWidth.Properties).EndInit();
            ((ISupportInitialize)spinHeight.Properties).EndInit();
            ((ISupportInitialize)spinTop.Properties).EndInit();
            ((ISupportInitialize)spinLeft.Properties).EndInit();
            ((ISupportInitialize)grpAnchor).EndInit();
            grpAnchor.ResumeLayout(false);
            ((ISupportInitialize)pbAnchor).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
