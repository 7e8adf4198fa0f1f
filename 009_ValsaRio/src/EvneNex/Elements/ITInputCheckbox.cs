/*
 * Models a two-state input element whose response is one of two configurable strings, and keeps
 * that response in step with an optional ITInputCheckbox_Control. Activate evaluates the
 * properties, picks the starting value from DefaultMode, hands it to the control, and then
 * positions the control and sets its enabled and visible state. While the control exists it holds
 * the live value: GetResponse copies it back into ElementValue, SetResponse pushes a new one in,
 * and clicks and the space key toggle through ChangeCheck. Without a control, toggling swaps
 * ElementValue directly between SelectedValue and UnselectedValue.
 */
using System.ComponentModel;
using System.Drawing;
using PelmeRia.Elements;
using NorsaTec;
using EvneNex.Prompts;

namespace EvneNex.Elements
{
    /// <summary>
    /// A check box, push button or switch whose response is SelectedValue when checked and
    /// UnselectedValue when not. It is drawn by ITInputCheckbox_Control.
    /// </summary>
    public class ITInputCheckbox : ITInput
    {
        /// <summary>
        /// Selects between the check-box layouts, the push button and the two switch layouts. The
        /// numeric values are fixed explicitly, starting from 0.
        /// </summary>
        public enum CheckboxStyles
        {
            [Description("Left Check")] LeftCheck = 0,
            [Description("Pushbutton")] PushButton = 1,
            [Description("Right Check")] RightCheck = 2,
            [Description("Left Switch")] LeftSwitch = 3,
            [Description("Right Switch")] RightSwitch = 4
        }

        public enum FlatStyles
        {
            [Description("Standard")] Standard = 0,
            [Description("Popup")] Popup = 1
        }

        /// <summary>
        /// Shape choices for the switch styles, listed in LeftSwitch and RightSwitch; the enum
        /// itself does not tie them to those styles.
        /// </summary>
        public enum SwitchTypes
        {
            [Description("Rectangle")] Rectangle = 0,
            [Description("Circle")] Circle = 1,
            [Description("Ellipse")] Ellipse = 2,
            [Description("Angle")] Angle = 3
        }

        public enum TextPositions
        {
            [Description("Outside")] Outside = 0,
            [Description("In Slider")] InSlider = 1
        }

        /// <summary>
        /// Saved under the name "ResponseLength". SaveLength returns its design value. The default
        /// of 1 matches the one-character defaults "1" and "0" of SelectedValue and
        /// UnselectedValue.
        /// </summary>
        public ITPropertyType<int> ResponseLen;
        public ITPropertyType<CheckboxStyles> CheckboxStyle;
        /// <summary>
        /// The text beside the box. Its design value is mirrored into the string table, and at
        /// activation it is evaluated from the table under the key built by BuildTextPropertyName.
        /// </summary>
        public ITPropertyType<string> PromptText;
        /// <summary>
        /// The two strings the response alternates between. ElementClear writes UnselectedValue,
        /// and ElementSelect writes one or the other.
        /// </summary>
        public ITPropertyType<string> SelectedValue;
        public ITPropertyType<string> UnselectedValue;
        public ITPropertyType<string> SelectedText;
        public ITPropertyType<string> UnselectedText;
        public ITPropertyType<string> SelectedImage;
        public ITPropertyType<string> UnselectedImage;
        public ITPropertyType<bool> Transparent;
        public ITPropertyType<FlatStyles> FlatStyle;
        public ITPropertyType<SwitchTypes> SwitchType;
        public ITPropertyType<TextPositions> TextPosition;
        public ITPropertyType<int> SliderHeight;
        public ITPropertyType<Color> SliderColorOn;
        public ITPropertyType<Color> SliderColorOff;
        public ITPropertyType<Color> SliderSelectedColor;
        public ITPropertyType<Color> SliderUnselectedColor;
        public ITPropertyType<Color> SliderSelectedBackgroundColor;
        public ITPropertyType<Color> SliderUnselectedBackgroundColor;
        public ITPropertyType<Color> SliderDisabledBackgroundColor;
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
        /// Both calls extend the base versions: one adds this class's declared property fields to
        /// the save list, the other adds the input dispatch.
        /// </summary>
        internal ITInputCheckbox(ElementTypes eType, ITPrompt prParent) : base(eType, prParent)
        {
            AddPropertiesToSaveList();
            CreatePropertyDispatch();
        }

        protected override void InitializeMembers()
        {
            base.InitializeMembers();
            ResponseLen = new ITPropertyType<int>("ResponseLength", 1, this);
            CheckboxStyle = new ITPropertyType<CheckboxStyles>("CheckboxStyle", CheckboxStyles.LeftCheck, this);
            PromptText = new ITPropertyType<string>("PromptText", "", this);
            // The defaults "1" and "0" each fit the default ResponseLen of 1. A longer
            // SelectedValue or UnselectedValue needs a larger ResponseLen, because SaveLength
            // reports only that length.
            SelectedValue = new ITPropertyType<string>("SelectedValue", "1", this);
            UnselectedValue = new ITPropertyType<string>("UnselectedValue", "0", this);
            SelectedText = new ITPropertyType<string>("SelectedText", "On", this);
            UnselectedText = new ITPropertyType<string>("UnselectedText", "Off", this);
            SelectedImage = new ITPropertyType<string>("SelectedImage", "", this);
            UnselectedImage = new ITPropertyType<string>("UnselectedImage", "", this);
            Transparent = new ITPropertyType<bool>("Transparent", false, this);
            FlatStyle = new ITPropertyType<FlatStyles>("FlatStyle", FlatStyles.Standard, this);
            SwitchType = new ITPropertyType<SwitchTypes>("SwitchType", SwitchTypes.Rectangle, this);
            TextPosition = new ITPropertyType<TextPositions>("TextPosition", TextPositions.Outside, this);
            // A SliderHeight of 0 is the default; how 0 is drawn is left to the control and
            // renderer.
            SliderHeight = new ITPropertyType<int>("SliderHeight", 0, this);
            SliderColorOn = new ITPropertyType<Color>("SliderColorOn", Color.SteelBlue, this);
            SliderColorOff = new ITPropertyType<Color>("SliderColorOff", Color.Gray, this);
            SliderSelectedColor = new ITPropertyType<Color>("SliderSelectedColor", Color.White, this);
            SliderUnselectedColor = new ITPropertyType<Color>("SliderUnselectedColor", Color.White, this);
            SliderSelectedBackgroundColor = new ITPropertyType<Color>("SliderSelectedBackgroundColor", Color.SteelBlue, this);
            SliderUnselectedBackgroundColor = new ITPropertyType<Color>("SliderUnselectedBackgroundColor", Color.LightGray, this);
            SliderDisabledBackgroundColor = new ITPropertyType<Color>("SliderDisabledBackgroundColor", Color.Gainsboro, this);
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
            AddDeclaredProperties(typeof(ITInputCheckbox));
        }

        protected override void CopyElementData(ITElement old)
        {
            base.CopyElementData(old);
            // Only another ITInputCheckbox supplies this class's declared properties. From any
            // other element type only the base data is copied.
            if (old is ITInputCheckbox)
            {
                CopyDeclaredProperties(old, typeof(ITInputCheckbox));
            }
        }

        /// <summary>
        /// The text shown beside the box lives in the string table under "Prompt.Element.Text".
        /// </summary>
        public string BuildTextPropertyName(string strElementName)
        {
            // For example, prompt "Login" with element "Remember" gives "Login.Remember.Text". An
            // empty argument falls back to this element's own design name, which is what every
            // caller in this class passes.
            return Parent.PromptName.DesignValue + "." + (strElementName.Length > 0 ? strElementName : ElementName.DesignValue) + ".Text";
        }

        public override void PopulateStringTable()
        {
            // The design-time text is written as the "Default" language entry, so the other
            // languages have a source string to translate from.
            Parent.Program.stringTable.CreateStringTableEntry("Default", BuildTextPropertyName(""), PromptText.DesignValue);
        }

        public override void LoadPropertiesFromStringTable(string strLanguage)
        {
            string strValue = Parent.Program.stringTable.GetStringTableEntry(strLanguage, BuildTextPropertyName(""));
            // Null means the language has no entry for this key, and the design text is then kept
            // unchanged.
            if (strValue != null)
            {
                PromptText.DesignValue = strValue;
            }
        }

        internal override int SaveLength()
        {
            // The design value is used even when ResponseLen is driven by a script at run time.
            return ResponseLen.DesignValue;
        }

        internal override void ClientStartProgram()
        {
            base.ClientStartProgram();
            // Any running value left over from a previous run or set by script is replaced by the
            // design value at each program start.
            DefaultMode.RunningValue = DefaultMode.DesignValue;
            DefaultResponse.RunningValue = DefaultResponse.DesignValue;
        }

        internal override void Activate()
        {
            // The control is captured before base.Activate runs and is used after the value has
            // been chosen.
            ITInputCheckbox_Control cbc = Control as ITInputCheckbox_Control;
            base.Activate();
            EvaluateDeclaredProperties(typeof(ITInputCheckbox));
            PromptText.EvaluatePropertyStringTable(_Parent.Program, _Parent, BuildTextPropertyName(""));
            DefaultMode.EvaluatePropertyIfScriptOnly(_Parent.Program, _Parent);
            DefaultResponse.EvaluatePropertyIfScriptOnly(_Parent.Program, _Parent);
            ITMultiPrompt mpParent = _Parent as ITMultiPrompt;
            // Only a multi-prompt can be pending, and only once it has initialized since its last
            // save; a plain prompt is never pending.
            bool bPending = mpParent != null && mpParent.HasInitializedSinceSave;
            // Unlike the calendar, this choice runs on every activation, not just the first.
            // Pending modes keep the current value while pending. Otherwise, DefaultToPending
            // clears it to "" (neither SelectedValue nor UnselectedValue), and PendingOrLast takes
            // the last saved response if one was set, else DefaultResponse.
            switch (DefaultMode.RunningValue)
            {
                case DefaultModes.DefaultToLast:
                    ElementValue.RunningValue = LastSavedResponse;
                    break;
                case DefaultModes.DefaultToPending:
                    if (!bPending)
                    {
                        ElementValue.RunningValue = "";
                    }
                    break;
                case DefaultModes.PendingOrLast:
                    if (!bPending)
                    {
                        ElementValue.RunningValue = LastValueSet ? LastSavedResponse : DefaultResponse.RunningValue;
                    }
                    break;
                default:
                    ElementValue.RunningValue = DefaultResponse.RunningValue;
                    break;
            }
            // The control is initialized before it receives the value, so the chosen value is not
            // overwritten by initialization.
            if (cbc != null)
            {
                cbc.Initialize();
                cbc.Value = ElementValue.RunningValue;
            }
            // Position and state are set only after the value is in place, so the repaints they
            // cause show the new value.
            RecalculatePosition();
            SetControlState();
            _bHasActivated = true;
        }

        internal override void SetControlState()
        {
            ITInputCheckbox_Control cbc = Control as ITInputCheckbox_Control;
            if (cbc != null)
            {
                // The running flags are stored negated: ElementDisabled true means the control is
                // disabled, and ElementHidden true means it is hidden.
                cbc.SetEnabled(!ElementDisabled.RunningValue);
                cbc.SetVisible(!ElementHidden.RunningValue);
            }
            // Focus acceptance is updated even when there is no control.
            SetAcceptFocus();
        }

        internal override void ElementShow(bool bShow)
        {
            // Showing is stored as the inverse hidden flag, then pushed to the control and
            // repainted. ElementEnable below follows the same order with ElementDisabled.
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
            ITInputCheckbox_Control cbc = Control as ITInputCheckbox_Control;
            if (cbc != null && _CurrentLayout != null)
            {
                // Layout values are in design units and are scaled separately on X and Y. Nothing
                // happens until both a control and a current layout exist.
                cbc.SetPosition(_CurrentScaleFactor.ScaleX(_CurrentLayout.Left.RunningValue), _CurrentScaleFactor.ScaleY(_CurrentLayout.Top.RunningValue),
                    _CurrentScaleFactor.ScaleX(_CurrentLayout.Width.RunningValue), _CurrentScaleFactor.ScaleY(_CurrentLayout.Height.RunningValue));
                ForceRepaint();
            }
        }

        internal override void DirectPaint(object PaintObject)
        {
            ITInputCheckbox_Control cbc = Control as ITInputCheckbox_Control;
            // A hidden element is never drawn, even when asked to paint directly.
            if (cbc != null && !ElementHidden.RunningValue)
            {
                cbc.DrawElement(PaintObject);
            }
        }

        internal override void ForceRepaint()
        {
            ITInputCheckbox_Control cbc = Control as ITInputCheckbox_Control;
            if (cbc != null)
            {
                cbc.ForceRepaint();
            }
        }

        internal override void ElementSetFocus()
        {
            ITInputCheckbox_Control cbc = Control as ITInputCheckbox_Control;
            if (cbc != null)
            {
                cbc.ControlGotFocus();
            }
        }

        internal override void MultiSetFocus()
        {
            // Focus within a multi-prompt goes the same way as direct focus.
            ElementSetFocus();
        }

        internal override void ElementLoseFocusEvent()
        {
            // The base lose-focus handling runs first, and only then does the control drop its
            // focus display.
            base.ElementLoseFocusEvent();
            ITInputCheckbox_Control cbc = Control as ITInputCheckbox_Control;
            if (cbc != null)
            {
                cbc.ControlLostFocus();
            }
        }

        /// <summary>
        /// A click inside the element toggles it, as the space key does.
        /// </summary>
        internal override bool CheckClick(int X, int Y)
        {
            bool bHit = false;
            // A disabled or hidden element, or one without a layout, never reports a hit and never
            // toggles. The hit rectangle is scaled exactly as RecalculatePosition places the
            // control.
            if (!ElementDisabled.RunningValue && !ElementHidden.RunningValue && _CurrentLayout != null)
            {
                Rectangle rect = new Rectangle(_CurrentScaleFactor.ScaleX(_CurrentLayout.Left.RunningValue), _CurrentScaleFactor.ScaleY(_CurrentLayout.Top.RunningValue),
                    _CurrentScaleFactor.ScaleX(_CurrentLayout.Width.RunningValue), _CurrentScaleFactor.ScaleY(_CurrentLayout.Height.RunningValue));
                bHit = rect.Contains(X, Y);
                if (bHit)
                {
                    // The click event is raised before the value changes, so a handler sees the
                    // value from before the toggle.
                    ElementClickedEvent();
                    ChangeCheck();
                }
            }
            return bHit;
        }

        internal override void KeyPress(char Key)
        {
            // Only the space character toggles; every other key is ignored here.
            if (Key == ' ')
            {
                ChangeCheck();
            }
        }

        private void ChangeCheck()
        {
            ITInputCheckbox_Control cbc = Control as ITInputCheckbox_Control;
            if (cbc != null)
            {
                // The control decides the new state, and ElementValue takes its value so the two
                // stay the same.
                cbc.ChangeCheck();
                ElementValue.RunningValue = cbc.Value;
            }
            else
            {
                // Any current value other than SelectedValue becomes SelectedValue. With the
                // defaults, "0" goes to "1", "1" goes to "0", and an empty value from
                // DefaultToPending goes to "1".
                SetResponse(null, ElementValue.RunningValue == SelectedValue.RunningValue ? UnselectedValue.RunningValue : SelectedValue.RunningValue);
            }
        }

        /// <summary>
        /// The active prompt's response goes into a saved running state and comes back from it
        /// through the element's own response calls (the other prompts' go through GetResponse).
        /// </summary>
        internal override void SaveCurrentValue(Archiver.ArchiverSave save)
        {
            string strValue = "";
            // GetResponse first pulls the live value from the control, so the saved value matches
            // what is shown.
            GetResponse(null, ref strValue);
            // Only the plain value is written, with an empty running value and no script.
            save.WriteValue(ElementName.DesignValue, strValue, "", "", null);
        }

        internal override void RestoreCurrentValue(Archiver.ArchiverLoad load, string strElementName, string strValue)
        {
            base.RestoreCurrentValue(load, strElementName, strValue);
            // After the base restore, SetResponse pushes the value into the control and repaints
            // it.
            SetResponse(null, strValue);
        }

        public override bool SetResponse(string[] saPromptElement, string strValue)
        {
            // Any string is accepted as is, even one that matches neither SelectedValue nor
            // UnselectedValue. The prompt-element path is not used, and the result is always true.
            ElementValue.RunningValue = strValue;
            ITInputCheckbox_Control cbc = Control as ITInputCheckbox_Control;
            if (cbc != null)
            {
                cbc.Value = strValue;
            }
            ForceRepaint();
            return true;
        }

        public override bool GetResponse(string[] saPromptElement, ref string strValue)
        {
            ITInputCheckbox_Control cbc = Control as ITInputCheckbox_Control;
            if (cbc != null)
            {
                // When a control exists its value takes precedence, and it is copied back into
                // ElementValue before being returned.
                ElementValue.RunningValue = cbc.Value;
            }
            strValue = ElementValue.RunningValue;
            return true;
        }

        internal override void ElementClear()
        {
            // Clearing sets UnselectedValue, not an empty response.
            SetResponse(null, UnselectedValue.RunningValue);
        }

        /// <summary>
        /// Any value other than 0 checks the box.
        /// </summary>
        internal override void ElementSelect(int iValue)
        {
            // For example, 1 and -1 both select the box and give SelectedValue, while only 0 gives
            // UnselectedValue.
            SetResponse(null, iValue != 0 ? SelectedValue.RunningValue : UnselectedValue.RunningValue);
        }

        internal override bool PostInPromptScripts(out string strValidationErrorMessage)
        {
            string strValue = "";
            // The response is read only to copy the control's value into ElementValue before the
            // base validation runs; the local string is not used.
            GetResponse(null, ref strValue);
            return base.PostInPromptScripts(out strValidationErrorMessage);
        }

        public override void DrawElementInDesigner(Graphics graf, SizeF szScale, Rectangle ClientDimensions, string strLayoutName)
        {
            // A new renderer is created on every designer draw and stored in ElementRenderer
            // before it draws this element.
            ElementRenderer = new ValsaRio.LayoutRendererInputCheckbox();
            ElementRenderer.DrawElement(graf, this, szScale, ClientDimensions, strLayoutName);
        }
    }
}
