/*
 * One button in a radio group. Its checked state lives in its ITInputRadiobuttonItem_Control when
 * Control is one, and otherwise in _bChecked. The group links itself through SetRadioButton. That
 * link is what ContainerElement returns, what names the string-table entry for the prompt text,
 * and what a click calls so the group checks this button and gives it focus. The other methods
 * forward to the control and do nothing without one. Placement and hit testing both scale the
 * current layout by the current scale factor.
 */
using System.Drawing;
using PelmeRia.Elements;
using EvneNex.Prompts;

namespace EvneNex.Elements
{
    /// <summary>
    /// One button of an ITInputRadiobutton group. The group holds the response; a checked button
    /// gives it its SelectedValue. It is drawn by ITInputRadiobuttonItem_Control.
    /// </summary>
    public class ITInputRadiobuttonItem : ITInput
    {
        /// <summary>
        /// When the button is linked to a group, Activate overwrites this from the string table.
        /// </summary>
        public ITPropertyType<string> PromptText;
        public ITPropertyType<string> SelectedValue;
        public ITPropertyType<string> SelectedImage;
        public ITPropertyType<string> UnselectedImage;
        public ITPropertyType<bool> Transparent;
        public ITPropertyType<Color> SelectionColor;
        public ITPropertyType<Color> FocusedSelectionColor;
        public ITPropertyType<Color> DisabledSelectionColor;
        public ITPropertyType<ButtonSettings.ButtonTypes> ButtonType;
        public ITPropertyType<ITElement.ElementAlignment> TextAlignment;
        public ITPropertyType<int> TextHorzMargin;
        public ITPropertyType<int> TextVertMargin;
        public ITPropertyType<ITElement.ElementAlignment> ImageAlignment;
        public ITPropertyType<int> ImageHorzMargin;
        public ITPropertyType<int> ImageVertMargin;
        public ITPropertyType<int> ImageWidth;
        public ITPropertyType<int> ImageHeight;
        public ITPropertyType<int> CornerRadius;
        public ITPropertyType<int> BorderWidth;
        public ITPropertyType<Color> BorderColor;
        public ITPropertyType<ButtonSettings.ButtonShapes> ButtonShape;
        public ITPropertyType<ButtonSettings.PressedDisplay> PressDisplay;
        public ITPropertyType<ButtonSettings.FocusedDisplay> FocusDisplay;
        public ITPropertyType<Color> FocusedBackgroundColor;
        public ITPropertyType<Color> FocusedForegroundColor;
        public ITPropertyType<Color> PressedBackgroundColor;
        public ITPropertyType<Color> PressedForegroundColor;
        public ITPropertyType<Color> TopGradientColor;
        public ITPropertyType<Color> BottomGradientColor;

        /// <summary>
        /// This is null until SetRadioButton is called. While it is null, the prompt text is not
        /// loaded and a click checks nothing, though it still reports a hit.
        /// </summary>
        private ITInputRadiobutton _RadioButton = null;
        /// <summary>
        /// This is read only when there is no control; SetCheck writes it either way.
        /// </summary>
        private bool _bChecked = false;

        internal ITInputRadiobuttonItem(ElementTypes eType, ITPrompt prParent) : base(eType, prParent)
        {
            // Properties are registered here, after the base constructor, first the save list and
            // then the dispatch table.
            AddPropertiesToSaveList();
            CreatePropertyDispatch();
        }

        protected override void InitializeMembers()
        {
            base.InitializeMembers();
            PromptText = new ITPropertyType<string>("PromptText", "", this);
            SelectedValue = new ITPropertyType<string>("SelectedValue", "", this);
            SelectedImage = new ITPropertyType<string>("SelectedImage", "", this);
            UnselectedImage = new ITPropertyType<string>("UnselectedImage", "", this);
            Transparent = new ITPropertyType<bool>("Transparent", false, this);
            SelectionColor = new ITPropertyType<Color>("SelectionColor", Color.Black, this);
            FocusedSelectionColor = new ITPropertyType<Color>("FocusedSelectionColor", Color.Black, this);
            DisabledSelectionColor = new ITPropertyType<Color>("DisabledSelectionColor", Color.Gray, this);
            ButtonType = new ITPropertyType<ButtonSettings.ButtonTypes>("ButtonType", ButtonSettings.ButtonTypes.FlatButton, this);
            TextAlignment = new ITPropertyType<ITElement.ElementAlignment>("TextAlignment", ITElement.ElementAlignment.MiddleLeft, this);
            TextHorzMargin = new ITPropertyType<int>("TextHorzMargin", 0, this);
            TextVertMargin = new ITPropertyType<int>("TextVertMargin", 0, this);
            ImageAlignment = new ITPropertyType<ITElement.ElementAlignment>("ImageAlignment", ITElement.ElementAlignment.Center, this);
            ImageHorzMargin = new ITPropertyType<int>("ImageHorzMargin", 0, this);
            ImageVertMargin = new ITPropertyType<int>("ImageVertMargin", 0, this);
            ImageWidth = new ITPropertyType<int>("ImageWidth", 0, this);
            ImageHeight = new ITPropertyType<int>("ImageHeight", 0, this);
            CornerRadius = new ITPropertyType<int>("CornerRadius", 3, this);
            BorderWidth = new ITPropertyType<int>("BorderWidth", 1, this);
            BorderColor = new ITPropertyType<Color>("BorderColor", Color.Black, this);
            ButtonShape = new ITPropertyType<ButtonSettings.ButtonShapes>("ButtonShape", ButtonSettings.ButtonShapes.Rectangle, this);
            // These two properties are identified by the strings "PressedDisplay" and
            // "FocusedDisplay", not by their field names PressDisplay and FocusDisplay.
            PressDisplay = new ITPropertyType<ButtonSettings.PressedDisplay>("PressedDisplay", ButtonSettings.PressedDisplay.ChangeColor, this);
            FocusDisplay = new ITPropertyType<ButtonSettings.FocusedDisplay>("FocusedDisplay", ButtonSettings.FocusedDisplay.Rectangle, this);
            FocusedBackgroundColor = new ITPropertyType<Color>("FocusedBackgroundColor", Color.Gray, this);
            FocusedForegroundColor = new ITPropertyType<Color>("FocusedForegroundColor", Color.Black, this);
            PressedBackgroundColor = new ITPropertyType<Color>("PressedBackgroundColor", Color.Gray, this);
            PressedForegroundColor = new ITPropertyType<Color>("PressedForegroundColor", Color.Black, this);
            TopGradientColor = new ITPropertyType<Color>("TopGradientColor", Color.FromArgb(242, 242, 242), this);
            BottomGradientColor = new ITPropertyType<Color>("BottomGradientColor", Color.FromArgb(216, 216, 216), this);
        }

        protected override void CreatePropertyDispatch()
        {
            base.CreatePropertyDispatch();
            AddInputPropertyDispatch();
        }

        protected override void AddPropertiesToSaveList()
        {
            base.AddPropertiesToSaveList();
            AddDeclaredProperties(typeof(ITInputRadiobuttonItem));
        }

        protected override void CopyElementData(ITElement old)
        {
            base.CopyElementData(old);
            if (old is ITInputRadiobuttonItem)
            {
                CopyDeclaredProperties(old, typeof(ITInputRadiobuttonItem));
            }
        }

        /// <summary>
        /// Ties the button to the group that holds it; the group calls this after loading or
        /// copying its buttons.
        /// </summary>
        internal void SetRadioButton(ITInputRadiobutton rb)
        {
            _RadioButton = rb;
        }

        internal override ITElement ContainerElement()
        {
            // This returns the owning group, or null before SetRadioButton has run.
            return _RadioButton;
        }

        /// <summary>
        /// The group's response is kept by the group, so a single button stores nothing.
        /// </summary>
        internal override int SaveLength()
        {
            return 0;
        }

        internal override void Activate()
        {
            base.Activate();
            EvaluateDeclaredProperties(typeof(ITInputRadiobuttonItem));
            if (_RadioButton != null)
            {
                // The key for the text is built by the group, so the text is found under the
                // group's naming and not the button's own.
                PromptText.EvaluatePropertyStringTable(_Parent.Program, _Parent, _RadioButton.BuildTextPropertyName(this, ""));
            }
            // The control is initialized after the properties are evaluated, so it starts with the
            // current values.
            ITInputRadiobuttonItem_Control rbic = Control as ITInputRadiobuttonItem_Control;
            if (rbic != null)
            {
                rbic.Initialize();
            }
            // The control is placed before its enabled and visible state is set, and the element
            // is marked as activated last.
            RecalculatePosition();
            SetControlState();
            _bHasActivated = true;
        }

        public bool GetCheck()
        {
            ITInputRadiobuttonItem_Control rbic = Control as ITInputRadiobuttonItem_Control;
            // With a control, the control's state is the one that counts, even if _bChecked
            // differs.
            return rbic != null ? rbic.Checked : _bChecked;
        }

        public void SetCheck(bool bChecked)
        {
            _bChecked = bChecked;
            ITInputRadiobuttonItem_Control rbic = Control as ITInputRadiobuttonItem_Control;
            if (rbic != null)
            {
                rbic.SetCheck(bChecked);
            }
        }

        internal bool HasFocus()
        {
            ITInputRadiobuttonItem_Control rbic = Control as ITInputRadiobuttonItem_Control;
            // Without a control, this always reports no focus.
            return rbic != null && rbic.HasFocus();
        }

        internal override void ElementSetFocus()
        {
            ITInputRadiobuttonItem_Control rbic = Control as ITInputRadiobuttonItem_Control;
            if (rbic != null)
            {
                rbic.ControlGotFocus();
            }
        }

        internal void ElementRemoveFocus()
        {
            ITInputRadiobuttonItem_Control rbic = Control as ITInputRadiobuttonItem_Control;
            if (rbic != null)
            {
                rbic.ControlLostFocus();
            }
        }

        internal override void SetControlState()
        {
            ITInputRadiobuttonItem_Control rbic = Control as ITInputRadiobuttonItem_Control;
            if (rbic != null)
            {
                // Enabled and visible follow the running values; SetAcceptFocus then runs even
                // when there is no control.
                rbic.SetEnabled(!ElementDisabled.RunningValue);
                rbic.SetVisible(!ElementHidden.RunningValue);
            }
            SetAcceptFocus();
        }

        internal override void ElementShow(bool bShow)
        {
            // The running value is changed first, because SetControlState reads it.
            ElementHidden.RunningValue = !bShow;
            SetControlState();
            ForceRepaint();
        }

        internal override void ElementEnable(bool bEnable)
        {
            ElementDisabled.RunningValue = !bEnable;
            SetControlState();
            ForceRepaint();
        }

        internal override void RecalculatePosition()
        {
            ITInputRadiobuttonItem_Control rbic = Control as ITInputRadiobuttonItem_Control;
            // This needs both a control and a current layout. Left and width are scaled on X; top
            // and height are scaled on Y.
            if (rbic != null && _CurrentLayout != null)
            {
                rbic.SetPosition(_CurrentScaleFactor.ScaleX(_CurrentLayout.Left.RunningValue), _CurrentScaleFactor.ScaleY(_CurrentLayout.Top.RunningValue),
                    _CurrentScaleFactor.ScaleX(_CurrentLayout.Width.RunningValue), _CurrentScaleFactor.ScaleY(_CurrentLayout.Height.RunningValue));
                ForceRepaint();
            }
        }

        internal override void RepositionElement()
        {
            RecalculatePosition();
        }

        internal override void ForceRepaint()
        {
            ITInputRadiobuttonItem_Control rbic = Control as ITInputRadiobuttonItem_Control;
            if (rbic != null)
            {
                rbic.ForceRepaint();
            }
        }

        internal override void DirectPaint(object PaintObject)
        {
            ITInputRadiobuttonItem_Control rbic = Control as ITInputRadiobuttonItem_Control;
            // Hidden buttons are not drawn.
            if (rbic != null && !ElementHidden.RunningValue)
            {
                rbic.DrawElement(PaintObject);
            }
        }

        private bool IsHit(int X, int Y)
        {
            // A hit needs the button enabled, visible and laid out, and uses the same scaled
            // rectangle as RecalculatePosition. Rectangle.Contains excludes the right and bottom
            // edges, so if ScaleX doubles, a left of 10 and a width of 50 take x from 20 through
            // 119.
            return !ElementDisabled.RunningValue && !ElementHidden.RunningValue && _CurrentLayout != null &&
                new Rectangle(_CurrentScaleFactor.ScaleX(_CurrentLayout.Left.RunningValue), _CurrentScaleFactor.ScaleY(_CurrentLayout.Top.RunningValue),
                    _CurrentScaleFactor.ScaleX(_CurrentLayout.Width.RunningValue), _CurrentScaleFactor.ScaleY(_CurrentLayout.Height.RunningValue)).Contains(X, Y);
        }

        internal override bool MouseDown(int X, int Y)
        {
            ITInputRadiobuttonItem_Control rbic = Control as ITInputRadiobuttonItem_Control;
            bool bHit = IsHit(X, Y);
            if (bHit && rbic != null)
            {
                // The pressed state is shown only when the press lands on the button.
                rbic.MouseDown_Control();
            }
            return bHit;
        }

        internal override bool MouseUp(int X, int Y)
        {
            ITInputRadiobuttonItem_Control rbic = Control as ITInputRadiobuttonItem_Control;
            if (rbic != null)
            {
                // The control is released on every mouse-up, hit or not; only the return value
                // depends on the hit.
                rbic.MouseUp_Control();
            }
            return IsHit(X, Y);
        }

        /// <summary>
        /// A click checks this button in its group and gives the group the focus.
        /// </summary>
        internal override bool CheckClick(int X, int Y)
        {
            bool bHit = IsHit(X, Y);
            if (bHit && _RadioButton != null)
            {
                // The button is checked before the group moves focus to it. A miss, or a disabled
                // or hidden button, leaves the group untouched.
                _RadioButton.CheckButtonWithinRadioGroup(this);
                _RadioButton.SetFocusWithinRadioGroup(this);
            }
            return bHit;
        }
    }
}
