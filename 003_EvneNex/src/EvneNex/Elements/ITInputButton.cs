/*
 * Runs a clickable button on a prompt, with its styling and behaviour held in ITPropertyType
 * fields that carry design values, which are saved and loaded, and running values, which scripts
 * change through lower-case keys registered in CreatePropertyDispatch. Activate evaluates those
 * properties and copies the evaluated text onto the ITInputButton_Control that does the drawing. A
 * click needs a MouseDown and a MouseUp both inside the scaled bounds, or it comes from Enter,
 * space or ElementSelect. ElementClickedEvent then runs the optional action script and, depending
 * on ButtonAction, accepts or exits the prompt or opens the popup menu. The nested PopupMenu holds
 * the menu items, colours and layout, and is loaded from its own "PopupMenu" archive node.
 */
using System;
using System.Collections.Generic;
using PelmeRia.Elements;
using NorsaTec;
using EvneNex.Archiver;
using EvneNex.CollectedData;
using EvneNex.Prompts;

namespace EvneNex.Elements
{
    // ITInputButton
    public class ITInputButton : ITInput
    {
        /// <summary>
        /// The display name listed for the "text" and "value" script keys, which share one entry in
        /// _listProperties because they both map to the same handlers.
        /// </summary>
        private const string _TextPropertyName = "Text";

        #region Properties
        /// <summary>
        /// Each field below gets its archive name and default design value in InitializeMembers,
        /// and joins the save list in AddPropertiesToSaveList; the script setters further down
        /// change only RunningValue, so scripted changes are not written back into the design.
        /// </summary>
        public ITPropertyType<ButtonSettings.ButtonTypes> ButtonType;
        public ITPropertyType<ITElement.ElementAlignment> TextAlignment;
        public ITPropertyType<int> TextHorzMargin;
        public ITPropertyType<int> TextVertMargin;
        public ITPropertyType<string> ButtonImage;
        public ITPropertyType<string> ButtonImagePressed;
        public ITPropertyType<string> ButtonImageFocused;
        public ITPropertyType<string> ButtonImageDisabled;
        public ITPropertyType<ITElement.ElementAlignment> ImageAlignment;
        public ITPropertyType<int> ImageHorzMargin;
        public ITPropertyType<int> ImageVertMargin;
        public ITPropertyType<int> ImageWidth;
        public ITPropertyType<int> ImageHeight;
        public ITPropertyType<int> CornerRadius;
        public ITPropertyType<int> BorderWidth;
        public ITPropertyType<System.Drawing.Color> BorderColor;
        public ITPropertyType<int> DropShadowDistance;
        public ITPropertyType<System.Drawing.Color> DropShadowColor;
        public ITPropertyType<ButtonSettings.ButtonShapes> ButtonShape;
        public ITPropertyType<ButtonSettings.PressedDisplay> PressDisplay;
        public ITPropertyType<ButtonSettings.FocusedDisplay> FocusDisplay;
        public ITPropertyType<System.Drawing.Color> FocusedBackgroundColor;
        public ITPropertyType<System.Drawing.Color> FocusedForegroundColor;
        public ITPropertyType<System.Drawing.Color> PressedBackgroundColor;
        public ITPropertyType<System.Drawing.Color> PressedForegroundColor;
        public ITPropertyType<System.Drawing.Color> TopGradientColor;
        public ITPropertyType<System.Drawing.Color> BottomGradientColor;
        /// <summary>
        /// Chooses what ElementClickedEvent does after the base click handling; Activate resets its
        /// running value to the design value each time the prompt is activated.
        /// </summary>
        public ITPropertyType<ActionTypes> ButtonAction;
        /// <summary>
        /// Menu entries shown when the action is PopupMenu; the menu is not in
        /// listSaveLoadProperties and is read separately through LoadSpecialObject.
        /// </summary>
        public PopupMenu Menu;

        #endregion

        /// <summary>
        /// Set by MouseDown only when the press lands inside the button and a button control
        /// exists; cleared by every MouseUp and by MouseCancel, so a click fires only when press
        /// and release both happen on the button.
        /// </summary>
        private bool _MousePressed;
        
        // ====================================================================
        internal ITInputButton(ElementTypes eType, ITPrompt prParent)
            : base(eType, prParent)
        {
            // Both calls read property fields that are created in InitializeMembers, so those
            // fields must already exist by the time this constructor body runs.
            AddPropertiesToSaveList();
            CreatePropertyDispatch();
        }

        /// <summary>
        /// Creates every button property with its archive name and default, then the popup menu,
        /// and then changes two inherited defaults; base.InitializeMembers runs first so that the
        /// inherited properties touched at the end already exist.
        /// </summary>
        protected override void InitializeMembers()
        {
            base.InitializeMembers();
            // The first argument is the property name, the second the default design value, and
            // the third the owning element.
            this.ButtonType = new ITPropertyType<ButtonSettings.ButtonTypes>("ButtonType", ButtonSettings.ButtonTypes.ChiseledButton, this);
            this.TextAlignment = new ITPropertyType<ITElement.ElementAlignment>("TextAlignment", ITElement.ElementAlignment.Center, this);
            this.TextHorzMargin = new ITPropertyType<int>("TextHorzMargin", 0, this);
            this.TextVertMargin = new ITPropertyType<int>("TextVertMargin", 0, this);
            this.ButtonImage = new ITPropertyType<string>("ButtonImage", "", this);
            this.ButtonImagePressed = new ITPropertyType<string>("ButtonImagePressed", "", this);
            this.ButtonImageFocused = new ITPropertyType<string>("ButtonImageFocused", "", this);
            this.ButtonImageDisabled = new ITPropertyType<string>("ButtonImageDisabled", "", this);
            this.ImageAlignment = new ITPropertyType<ITElement.ElementAlignment>("ImageAlignment", ITElement.ElementAlignment.Center, this);
            this.ImageHorzMargin = new ITPropertyType<int>("ImageHorzMargin", 0, this);
            this.ImageVertMargin = new ITPropertyType<int>("ImageVertMargin", 0, this);
            this.ImageWidth = new ITPropertyType<int>("ImageWidth", 0, this);
            this.ImageHeight = new ITPropertyType<int>("ImageHeight", 0, this);
            this.CornerRadius = new ITPropertyType<int>("CornerRadius", 3, this);
            this.BorderWidth = new ITPropertyType<int>("BorderWidth", 1, this);
            this.BorderColor = new ITPropertyType<System.Drawing.Color>("BorderColor", System.Drawing.Color.Black, this);
            this.DropShadowDistance = new ITPropertyType<int>("DropShadowDistance", 0, this);
            this.DropShadowColor = new ITPropertyType<System.Drawing.Color>("DropShadowColor", System.Drawing.Color.DarkGray, this);
            this.ButtonShape = new ITPropertyType<ButtonSettings.ButtonShapes>("ButtonShape", ButtonSettings.ButtonShapes.Rectangle, this);
            // The name string here is "PressedDisplay", which differs from the field name
            // PressDisplay; the same holds for "FocusedDisplay" below.
            this.PressDisplay = new ITPropertyType<ButtonSettings.PressedDisplay>("PressedDisplay", ButtonSettings.PressedDisplay.ChangeColor, this);
            this.FocusDisplay = new ITPropertyType<ButtonSettings.FocusedDisplay>("FocusedDisplay", ButtonSettings.FocusedDisplay.Rectangle, this);
            this.FocusedBackgroundColor = new ITPropertyType<System.Drawing.Color>("FocusedBackgroundColor", System.Drawing.Color.Gray, this);
            this.FocusedForegroundColor = new ITPropertyType<System.Drawing.Color>("FocusedForegroundColor", System.Drawing.Color.Black, this);
            this.PressedBackgroundColor = new ITPropertyType<System.Drawing.Color>("PressedBackgroundColor", System.Drawing.Color.Gray, this);
            this.PressedForegroundColor = new ITPropertyType<System.Drawing.Color>("PressedForegroundColor", System.Drawing.Color.Black, this);
            // The top gradient default uses the same RGB 242,242,242 as the background default set
            // at the end of this method, while the bottom gradient is the darker 216,216,216.
            this.TopGradientColor = new ITPropertyType<System.Drawing.Color>("TopGradientColor", System.Drawing.Color.FromArgb(242, 242, 242), this);
            this.BottomGradientColor = new ITPropertyType<System.Drawing.Color>("BottomGradientColor", System.Drawing.Color.FromArgb(216, 216, 216), this);
            this.ButtonAction = new ITPropertyType<ActionTypes>("ButtonAction", ActionTypes.ScriptOnly, this);
            // The menu is built and given this button as its parent here, so its properties exist
            // before LoadSpecialObject loads into it and before menu items are created with this
            // parent.
            this.Menu = new PopupMenu();
            this.Menu.InitializeMembers(this);

            // The button sets DoNotStore's design value to true; SaveResponse below also stores
            // nothing.
            this.DoNotStore.DesignValue = true;
            // Replaces the inherited background design value with the light grey used for the top
            // gradient, and hands that same colour to OverrideDefaultValue so both calls agree on
            // 242,242,242.
            this.BackgroundColor.DesignValue = System.Drawing.Color.FromArgb(242, 242, 242);
            this.BackgroundColor.OverrideDefaultValue(this.BackgroundColor.DesignValue);
        }

        /// <summary>
        /// Appends the button's own properties after whatever the base added; none of the popup
        /// menu properties appear here, since PopupMenu keeps its own list.
        /// </summary>
        protected override void AddPropertiesToSaveList()
        {
            base.AddPropertiesToSaveList();

            listSaveLoadProperties.Add(ButtonType);
            listSaveLoadProperties.Add(TextAlignment);
            listSaveLoadProperties.Add(TextHorzMargin);
            listSaveLoadProperties.Add(TextVertMargin);
            listSaveLoadProperties.Add(ButtonImage);
            listSaveLoadProperties.Add(ButtonImagePressed);
            listSaveLoadProperties.Add(ButtonImageFocused);
            listSaveLoadProperties.Add(ButtonImageDisabled);
            listSaveLoadProperties.Add(ImageAlignment);
            listSaveLoadProperties.Add(ImageHorzMargin);
            listSaveLoadProperties.Add(ImageVertMargin);
            listSaveLoadProperties.Add(ImageWidth);
            listSaveLoadProperties.Add(ImageHeight);
            listSaveLoadProperties.Add(CornerRadius);
            listSaveLoadProperties.Add(BorderWidth);
            listSaveLoadProperties.Add(BorderColor);
            listSaveLoadProperties.Add(DropShadowDistance);
            listSaveLoadProperties.Add(DropShadowColor);
            listSaveLoadProperties.Add(ButtonShape);
            listSaveLoadProperties.Add(PressDisplay);
            listSaveLoadProperties.Add(FocusDisplay);
            listSaveLoadProperties.Add(FocusedBackgroundColor);
            listSaveLoadProperties.Add(FocusedForegroundColor);
            listSaveLoadProperties.Add(PressedBackgroundColor);
            listSaveLoadProperties.Add(PressedForegroundColor);
            listSaveLoadProperties.Add(TopGradientColor);
            listSaveLoadProperties.Add(BottomGradientColor);
            listSaveLoadProperties.Add(ButtonAction);
        }

        /// <summary>
        /// Handles only the "PopupMenu" node, which has the same text as PopupMenu.sPopupMenuNode,
        /// and returns the menu's Load result; for any other node it returns false and reads
        /// nothing.
        /// </summary>
        internal override bool LoadSpecialObject(ArchiverLoad load, string strNode)
        {
            bool bRet = false;

            if (strNode == "PopupMenu")
            {
                bRet = this.Menu.Load(load);
            }

            return bRet;
        }


        /// <summary>
        /// Builds the string-table key "PromptName.ElementName.Text" from the parent prompt's
        /// design name; an empty argument falls back to this element's own design name, so with
        /// prompt "Intro" and element "Next", BuildTextPropertyName("") gives "Intro.Next.Text". A
        /// null argument is not replaced, and concatenation treats it as empty, which gives
        /// "Intro..Text".
        /// </summary>
        public string BuildTextPropertyName(string strElementName)
        {
            string strPropertyName;

            if (strElementName == "")
            {
                strElementName = ElementName.DesignValue;
            }

            strPropertyName = Parent.PromptName.DesignValue + "." + strElementName + ".Text";

            return strPropertyName;
        }

        /// <summary>
        /// Evaluates all styling properties and the text only when the control is an
        /// ITInputButton_Control, and base.Activate is skipped in the same case; positioning,
        /// control state, the action reset and the activated flag run whether or not a control
        /// exists. ButtonAction is not evaluated here, because its script runs at click time in
        /// ElementClickedEvent.
        /// </summary>
        internal override void Activate()
        {
            ITInputButton_Control _MyControl = Control as ITInputButton_Control;
            if (_MyControl != null)
            {
                base.Activate();

                this.ButtonType.EvaluateProperty(this._Parent.Program, this._Parent);
                this.TextAlignment.EvaluateProperty(this._Parent.Program, this._Parent);
                this.TextHorzMargin.EvaluateProperty(this._Parent.Program, this._Parent);
                this.TextVertMargin.EvaluateProperty(this._Parent.Program, this._Parent);
                this.ButtonImage.EvaluateProperty(this._Parent.Program, this._Parent);
                this.ButtonImagePressed.EvaluateProperty(this._Parent.Program, this._Parent);
                this.ButtonImageFocused.EvaluateProperty(this._Parent.Program, this._Parent);
                this.ButtonImageDisabled.EvaluateProperty(this._Parent.Program, this._Parent);
                this.ImageAlignment.EvaluateProperty(this._Parent.Program, this._Parent);
                this.ImageHorzMargin.EvaluateProperty(this._Parent.Program, this._Parent);
                this.ImageVertMargin.EvaluateProperty(this._Parent.Program, this._Parent);
                this.ImageHeight.EvaluateProperty(this._Parent.Program, this._Parent);
                this.ImageWidth.EvaluateProperty(this._Parent.Program, this._Parent);
                this.CornerRadius.EvaluateProperty(this._Parent.Program, this._Parent);
                this.BorderWidth.EvaluateProperty(this._Parent.Program, this._Parent);
                this.BorderColor.EvaluateProperty(this._Parent.Program, this._Parent);
                this.DropShadowDistance.EvaluateProperty(this._Parent.Program, this._Parent);
                this.DropShadowColor.EvaluateProperty(this._Parent.Program, this._Parent);
                this.ButtonShape.EvaluateProperty(this._Parent.Program, this._Parent);
                this.PressDisplay.EvaluateProperty(this._Parent.Program, this._Parent);
                this.FocusDisplay.EvaluateProperty(this._Parent.Program, this._Parent);
                this.FocusedBackgroundColor.EvaluateProperty(this._Parent.Program, this._Parent);
                this.FocusedForegroundColor.EvaluateProperty(this._Parent.Program, this._Parent);
                this.PressedBackgroundColor.EvaluateProperty(this._Parent.Program, this._Parent);
                this.PressedForegroundColor.EvaluateProperty(this._Parent.Program, this._Parent);
                this.TopGradientColor.EvaluateProperty(this._Parent.Program, this._Parent);
                this.BottomGradientColor.EvaluateProperty(this._Parent.Program, this._Parent);

                // The text comes from the string table under the key built from this prompt and
                // element, for example "Intro.Next.Text", and is then copied to the control so the
                // button shows the evaluated value.
                this.ElementValue.EvaluatePropertyStringTable(this._Parent.Program, this._Parent, BuildTextPropertyName(""));

                _MyControl.Text = ElementValue.RunningValue;
            }
            // Both calls check for a button control themselves, so this runs harmlessly without
            // one.
            this.RecalculatePosition();
            this.SetControlState();

            // Discards any action a script set through SetActionProperty during an earlier
            // activation, so such a change lasts only until the next Activate.
            this.ButtonAction.RunningValue = this.ButtonAction.DesignValue;

            // Marked as activated even when no control was present and the property evaluation
            // above was skipped.
            this._bHasActivated = true;
        }

        /// <summary>
        /// Pushes enabled, visible and focus acceptance to the control only for the default OS
        /// style; for the custom style this override does nothing, and the element is drawn through
        /// DirectPaint and ForceRepaint instead. Enabled and visible are the inverse of the
        /// ElementDisabled and ElementHidden running values.
        /// </summary>
        internal override void SetControlState()
        {
            if (this.OSDefaultStyle.RunningValue)  // base control only sets control state if it uses the default style
            {
                ITInputButton_Control _MyControl = this.Control as ITInputButton_Control;
                if (_MyControl != null)
                {
                    _MyControl.SetEnabled(!this.ElementDisabled.RunningValue);
                    _MyControl.SetVisible(!this.ElementHidden.RunningValue);
                    this.SetAcceptFocus();
                }
            }
        }

        /// <summary>
        /// Stores the hidden flag as the inverse of bShow and then refreshes; SetAcceptFocus is
        /// called again directly because SetControlState calls it only for the default style, and
        /// the repaint covers the custom style.
        /// </summary>
        internal override void ElementShow(bool bShow)
        {
            this.ElementHidden.RunningValue = !bShow;
            this.SetControlState();   // this forces the control to redraw (and reevaluates if the control can accept focus) - 9.0
            this.SetAcceptFocus();
            this.ForceRepaint();
        }

        /// <summary>
        /// Same sequence as ElementShow, with ElementDisabled stored as the inverse of bEnable.
        /// </summary>
        internal override void ElementEnable(bool bEnable)
        {
            this.ElementDisabled.RunningValue = !bEnable;
            this.SetControlState();   // this forces the control to redraw (and reevaluates if the control can accept focus) - 9.0
            this.SetAcceptFocus();
            this.ForceRepaint();
        }

        /// <summary>
        /// iValue is ignored, so any value acts as a full click, including the action script and
        /// the chosen action.
        /// </summary>
        internal override void ElementSelect(int iValue)
        {
            this.ElementClickedEvent();
        }

        /// <summary>
        /// Does nothing when the control is missing or is not a button control.
        /// </summary>
        internal override void ElementSetFocus()
        {
            ITInputButton_Control _MyControl = this.Control as ITInputButton_Control;
            if (_MyControl != null)
            {
                _MyControl.TakeFocus();
            }
        }


        /// <summary>
        /// A hidden button draws nothing; otherwise PaintObject is passed unchanged to the
        /// control's DrawElement.
        /// </summary>
        internal override void DirectPaint(object PaintObject)
        {
            if (!ElementHidden.RunningValue)
            {
                ITInputButton_Control _MyControl = this.Control as ITInputButton_Control;
                if (_MyControl != null)
                {
                    _MyControl.DrawElement(PaintObject);
                }
            }
        }

        /// <summary>
        /// Does nothing when there is no control or the control is not a button control.
        /// </summary>
        internal override void ForceRepaint()
        {
            if (Control != null)
            {
                ITInputButton_Control _MyControl = this.Control as ITInputButton_Control;
                if (_MyControl != null)
                {
                    _MyControl.ForceRepaint();
                }
            }
        }

        /// <summary>
        /// For the custom style the old area is repainted before the move; the default style does
        /// nothing here and leaves the work to RepositionElement.
        /// </summary>
        internal override void BeforeRepositionElement()
        {
            if (this.OSDefaultStyle.RunningValue == false)
            {
                this.ForceRepaint();
            }
        }
        /// <summary>
        /// The default style recomputes the control's position, which closes any open popup and
        /// repaints; the custom style only repaints, because the element itself is drawn at its
        /// layout position.
        /// </summary>
        internal override void RepositionElement()
        {
            if (this.OSDefaultStyle.RunningValue)
            {
                this.RecalculatePosition();
            }
            else
            {
                this.ForceRepaint();
            }
        }

        /// <summary>
        /// Uses the same split by style as RepositionElement after the control has been recreated.
        /// </summary>
        internal override void ElementRecreated()
        {
            if (this.OSDefaultStyle.RunningValue)
            {
                this.RecalculatePosition();
            }
            else
            {
                this.ForceRepaint();
            }
        }

        /// <summary>
        /// Closes any open popup menu whenever it is called, whatever the style, and for the
        /// default style also scales the current layout's left, top, width and height by
        /// _CurrentScaleFactor into the pixel rectangle given to the control, then repaints.
        /// </summary>
        internal override void RecalculatePosition()
        {
            ITInputButton_Control _MyControl = this.Control as ITInputButton_Control;
            if (_MyControl != null)
            {
                // The popup is closed before the button moves, so no menu is left open at the old
                // position.
                _MyControl.DestroyPopupMenu();

                if (this.OSDefaultStyle.RunningValue)
                {
                    // Left
                    int iLeft = _CurrentScaleFactor.ScaleX(_CurrentLayout.Left.RunningValue);
                    // Top
                    int iTop = _CurrentScaleFactor.ScaleY(_CurrentLayout.Top.RunningValue);
                    // Width
                    int iWidth = _CurrentScaleFactor.ScaleX(_CurrentLayout.Width.RunningValue);
                    // Height
                    int iHeight = _CurrentScaleFactor.ScaleY(_CurrentLayout.Height.RunningValue);

                    // Width and height are passed as scaled, without the minus-one adjustment that
                    // the hit tests below apply.
                    _MyControl.SetPosition(iLeft, iTop, iWidth, iHeight);

                    this.ForceRepaint();
                }
            }
        }

        /// <summary>
        /// Starts a press only for an enabled, visible button, and returns true only when the point
        /// is inside and a button control took the press. The hit test subtracts 1 from the scaled
        /// width and then uses &lt;, so with left 10 and a scaled width of 100, iWidth is 99 and X
        /// from 10 to 108 is accepted while 109 is not; height is handled the same way.
        /// </summary>
        internal override bool MouseDown(int X, int Y)
        {
            bool bHandled = false;

            if (!this.ElementDisabled.RunningValue && !this.ElementHidden.RunningValue)
            {
                // Left
                int iLeft = _CurrentScaleFactor.ScaleX(_CurrentLayout.Left.RunningValue);
                // Top
                int iTop = _CurrentScaleFactor.ScaleY(_CurrentLayout.Top.RunningValue);
                // Width
                int iWidth = _CurrentScaleFactor.ScaleX(_CurrentLayout.Width.RunningValue) - 1;
                // Height
                int iHeight = _CurrentScaleFactor.ScaleY(_CurrentLayout.Height.RunningValue) - 1;

                if (X >= iLeft && X < (iLeft + iWidth) &&
                    Y >= iTop && Y < (iTop + iHeight))
                {
                    ITInputButton_Control _MyControl = this.Control as ITInputButton_Control;
                    if (_MyControl != null)
                    {
                        // Records the press for MouseUp and lets the control show its pressed
                        // state.
                        _MousePressed = true;
                        _MyControl.MouseDown_Control();
                        bHandled = true;
                    }
                }
            }

            return bHandled;
        }

        /// <summary>
        /// Always sends the release to the control, so a pressed appearance is cleared even when
        /// the pointer moved off. A click fires only if a press was recorded, the release point
        /// passes the same shrunken hit test as MouseDown, and the button is still enabled and
        /// visible, since scripts may change these between press and release. It always returns
        /// false.
        /// </summary>
        internal override bool MouseUp(int X, int Y)
        {
            ITInputButton_Control _MyControl = this.Control as ITInputButton_Control;
            if (_MyControl != null)
            {
                _MyControl.MouseUp_Control();

                if (_MousePressed)
                {
                    // Left
                    int iLeft = _CurrentScaleFactor.ScaleX(_CurrentLayout.Left.RunningValue);
                    // Top
                    int iTop = _CurrentScaleFactor.ScaleY(_CurrentLayout.Top.RunningValue);
                    // Width
                    int iWidth = _CurrentScaleFactor.ScaleX(_CurrentLayout.Width.RunningValue) - 1;
                    // Height
                    int iHeight = _CurrentScaleFactor.ScaleY(_CurrentLayout.Height.RunningValue) - 1;

                    if (X >= iLeft && X < (iLeft + iWidth) &&
                        Y >= iTop && Y < (iTop + iHeight))
                    {
                        if (!this.ElementDisabled.RunningValue && !this.ElementHidden.RunningValue)
                        {
                            this.ElementClickedEvent();
                        }
                    }
                }
            }

            // Cleared on every release, even without a control, so each click needs a fresh press.
            _MousePressed = false;

            return false;
        }

        /// <summary>
        /// Abandons a press without firing a click, releasing the control's pressed look only when
        /// a press had actually been recorded; it returns false.
        /// </summary>
        internal override bool MouseCancel()
        {
            if (_MousePressed)
            {
                ITInputButton_Control _MyControl = this.Control as ITInputButton_Control;
                if (_MyControl != null)
                {
                    _MyControl.MouseUp_Control();
                }
                _MousePressed = false;
            }

            return false;
        }

        /// <summary>
        /// A pure hit test with the same minus-one bounds as MouseDown; only a hidden button is
        /// excluded, so a disabled button still reports a hit, although MouseDown refuses it.
        /// </summary>
        internal override bool CheckClick(int X, int Y)
        {
            bool bRet = false;

            if (!ElementHidden.RunningValue)
            {
                // Left
                int iLeft = _CurrentScaleFactor.ScaleX(_CurrentLayout.Left.RunningValue);
                // Top
                int iTop = _CurrentScaleFactor.ScaleY(_CurrentLayout.Top.RunningValue);
                // Width
                int iWidth = _CurrentScaleFactor.ScaleX(_CurrentLayout.Width.RunningValue) - 1;
                // Height
                int iHeight = _CurrentScaleFactor.ScaleY(_CurrentLayout.Height.RunningValue) - 1;

                if (X >= iLeft && X < (iLeft + iWidth) &&
                    Y >= iTop && Y < (iTop + iHeight))
                {
                    bRet = true;
                }
            }
            return bRet;
        }

        /// <summary>
        /// Closes the popup menu when a click lands outside the button's shrunken bounds, and
        /// leaves it open for clicks on the button itself; it does nothing when the button is
        /// hidden or has no button control.
        /// </summary>
        internal override void NotifyElementOfClick(int X, int Y)
        {
            ITInputButton_Control _MyControl = this.Control as ITInputButton_Control;
            if (_MyControl != null)
            {
                if (!ElementHidden.RunningValue)
                {
                    bool bDestroy = false;

                    // Left
                    int iLeft = _CurrentScaleFactor.ScaleX(_CurrentLayout.Left.RunningValue);
                    // Top
                    int iTop = _CurrentScaleFactor.ScaleY(_CurrentLayout.Top.RunningValue);
                    // Width
                    int iWidth = _CurrentScaleFactor.ScaleX(_CurrentLayout.Width.RunningValue) - 1;
                    // Height
                    int iHeight = _CurrentScaleFactor.ScaleY(_CurrentLayout.Height.RunningValue) - 1;

                    if (X >= iLeft && X < (iLeft + iWidth) &&
                        Y >= iTop && Y < (iTop + iHeight))
                    {
                        // On the button
                        bDestroy = false;
                    }
                    else
                    {
                        // Outside of the button
                        bDestroy = true;
                    }

                    if (bDestroy)
                    {
                        _MyControl.DestroyPopupMenu();
                    }
                }
            }
        }

        /// <summary>
        /// Runs the base click handling first, then the ButtonAction script when it is non-null and
        /// not blank, and then acts on ButtonAction.RunningValue as it stands afterwards. For
        /// example, with a design value of AcceptPrompt and a script that evaluates to PopupMenu,
        /// the popup opens. A running value outside the four cases matches no case and does
        /// nothing.
        /// </summary>
        internal override void ElementClickedEvent()
        {
            base.ElementClickedEvent();

            if (this.ButtonAction.PropertyScript != null && this.ButtonAction.PropertyScript.Trim().Length > 0)
            {
                // Run the button script
                this.ButtonAction.EvaluateProperty(this._Parent.Program, this._Parent);
            }

            // Perform the action
            switch (this.ButtonAction.RunningValue)
            {
                // Asks the program to accept the parent prompt.
                case ActionTypes.AcceptPrompt:
                    this._Parent.Program.ClientAcceptPrompt(this._Parent);
                    break;
                // Asks the program to exit the parent prompt.
                case ActionTypes.ExitPrompt:
                    this._Parent.Program.ClientExitPrompt(this._Parent);
                    break;
                // Opens the menu through the control; without a button control nothing happens.
                case ActionTypes.PopupMenu:
                    ITInputButton_Control _MyControl = this.Control as ITInputButton_Control;
                    if (_MyControl != null)
                    {
                        _MyControl.PopupMenuClicked();
                    }
                    break;
                // Nothing more than the base handling and the script already run above.
                case ActionTypes.ScriptOnly:
                    break;
            }
        }

        /// <summary>
        /// Runs only the base click handling, without the action script or the action switch, so it
        /// can raise the click without accepting, exiting or opening the menu.
        /// </summary>
        internal void ForceElementClickedEvent()
        {
            base.ElementClickedEvent();
        }

        /// <summary>
        /// The base focus handling runs first, and then the control is told to show its focused
        /// look.
        /// </summary>
        internal override void ElementGetFocusEvent()
        {
            base.ElementGetFocusEvent();

            ITInputButton_Control _MyControl = this.Control as ITInputButton_Control;
            if (_MyControl != null)
            {
                _MyControl.ControlGotFocus();
            }
        }

        /// <summary>
        /// Mirrors ElementGetFocusEvent: the base handling runs first, and then the control drops
        /// its focused look.
        /// </summary>
        internal override void ElementLoseFocusEvent()
        {
            base.ElementLoseFocusEvent();

            ITInputButton_Control _MyControl = this.Control as ITInputButton_Control;
            if (_MyControl != null)
            {
                _MyControl.ControlLostFocus();
            }
        }

        /// <summary>
        /// Gives the control its focused look without running the base focus event.
        /// </summary>
        internal override void MultiSetFocus()
        {
            ITInputButton_Control _MyControl = this.Control as ITInputButton_Control;
            if (_MyControl != null)
            {
                _MyControl.ControlGotFocus();
            }
        }

        /// <summary>
        /// A carriage return (Enter) or a space acts as a click through ElementClickedEvent; every
        /// other key is ignored.
        /// </summary>
        internal override void KeyPress(char Key)
        {
            if (Key == '\r' || Key == ' ')
            {
                this.ElementClickedEvent();
            }
        }

        internal override void SaveResponse(CollectedDataSQLite col, bool bInitializeOnly)
        {
            // nothing to save because this element is Output Only
        }
        /// <summary>
        /// The only route in this class to the base response storage, since SaveResponse is
        /// overridden to do nothing.
        /// </summary>
        internal void ForceSaveResponse(CollectedDataSQLite col, bool bInitializeOnly)
        {
            base.SaveResponse(col, bInitializeOnly);
        }

        // ----------------------------------------------------------------
        protected override void CreatePropertyDispatch()
        {
            // The base entries are registered first. Each script property below is added to the
            // set and get tables under a lower-case key and listed once in _listProperties under
            // its display name; alias keys share the same handlers and add no extra list entry.
            base.CreatePropertyDispatch();

            // Hidden and enabled use inherited handlers, and the button refreshes through its
            // ElementShow and ElementEnable overrides only when those handlers call them.
            _dicSetProperty.Add("hidden", new SetPropertyDelegate(SetHiddenProperty));
            _dicGetProperty.Add("hidden", new GetPropertyDelegate(GetHiddenProperty));
            _listProperties.Add("Hidden");

            _dicSetProperty.Add("enabled", new SetPropertyDelegate(SetEnabledProperty));
            _dicGetProperty.Add("enabled", new GetPropertyDelegate(GetEnabledProperty));
            _listProperties.Add("Enabled");

            // Both "text" and "value" reach SetValueProperty, which also updates the control's
            // text at once.
            _dicSetProperty.Add("text", new SetPropertyDelegate(SetValueProperty));
            _dicGetProperty.Add("text", new GetPropertyDelegate(GetValueProperty));
            _dicSetProperty.Add("value", new SetPropertyDelegate(SetValueProperty));
            _dicGetProperty.Add("value", new GetPropertyDelegate(GetValueProperty));
            _listProperties.Add(_TextPropertyName);

            // "backgroundcolor" and "backgroundcolorenabled" are aliases for the same inherited
            // handlers, listed as BackgroundColorEnabled.
            _dicSetProperty.Add("backgroundcolor", new SetPropertyDelegate(SetBackgroundColorProperty));
            _dicGetProperty.Add("backgroundcolor", new GetPropertyDelegate(GetBackgroundColorProperty));
            _dicSetProperty.Add("backgroundcolorenabled", new SetPropertyDelegate(SetBackgroundColorProperty));
            _dicGetProperty.Add("backgroundcolorenabled", new GetPropertyDelegate(GetBackgroundColorProperty));
            _listProperties.Add("BackgroundColorEnabled");

            // Two aliases for the disabled background colour, listed as BackgroundColorDisabled.
            _dicSetProperty.Add("disabledbackgroundcolor", new SetPropertyDelegate(SetDisabledBackgroundColorProperty));
            _dicGetProperty.Add("disabledbackgroundcolor", new GetPropertyDelegate(GetDisabledBackgroundColorProperty));
            _dicSetProperty.Add("backgroundcolordisabled", new SetPropertyDelegate(SetDisabledBackgroundColorProperty));
            _dicGetProperty.Add("backgroundcolordisabled", new GetPropertyDelegate(GetDisabledBackgroundColorProperty));
            _listProperties.Add("BackgroundColorDisabled");

            // The pressed and focused colours use this class's own delegates below and so trigger
            // a repaint when set.
            _dicSetProperty.Add("backgroundcolorpressed", new SetPropertyDelegate(SetPressedBackgroundColorProperty));
            _dicGetProperty.Add("backgroundcolorpressed", new GetPropertyDelegate(GetPressedBackgroundColorProperty));
            _listProperties.Add("BackgroundColorPressed");

            _dicSetProperty.Add("backgroundcolorfocused", new SetPropertyDelegate(SetFocusedBackgroundColorProperty));
            _dicGetProperty.Add("backgroundcolorfocused", new GetPropertyDelegate(GetFocusedBackgroundColorProperty));
            _listProperties.Add("BackgroundColorFocused");


            // "textcolorenabled" and "foregroundcolor" are aliases for the same inherited
            // foreground handlers.
            _dicSetProperty.Add("textcolorenabled", new SetPropertyDelegate(SetForegroundColorProperty));
            _dicGetProperty.Add("textcolorenabled", new GetPropertyDelegate(GetForegroundColorProperty));
            _dicSetProperty.Add("foregroundcolor", new SetPropertyDelegate(SetForegroundColorProperty));
            _dicGetProperty.Add("foregroundcolor", new GetPropertyDelegate(GetForegroundColorProperty));
            _listProperties.Add("TextColorEnabled");

            // Two aliases for the disabled text colour, listed as TextColorDisabled.
            _dicSetProperty.Add("textcolordisabled", new SetPropertyDelegate(SetDisabledForegroundColorProperty));
            _dicGetProperty.Add("textcolordisabled", new GetPropertyDelegate(GetDisabledForegroundColorProperty));
            _dicSetProperty.Add("disabledforegroundcolor", new SetPropertyDelegate(SetDisabledForegroundColorProperty));
            _dicGetProperty.Add("disabledforegroundcolor", new GetPropertyDelegate(GetDisabledForegroundColorProperty));
            _listProperties.Add("TextColorDisabled");

            _dicSetProperty.Add("textcolorpressed", new SetPropertyDelegate(SetPressedForegroundColorProperty));
            _dicGetProperty.Add("textcolorpressed", new GetPropertyDelegate(GetPressedForegroundColorProperty));
            _listProperties.Add("TextColorPressed");

            _dicSetProperty.Add("textcolorfocused", new SetPropertyDelegate(SetFocusedForegroundColorProperty));
            _dicGetProperty.Add("textcolorfocused", new GetPropertyDelegate(GetFocusedForegroundColorProperty));
            _listProperties.Add("TextColorFocused");


            // Position and size use inherited handlers.
            _dicSetProperty.Add("left", new SetPropertyDelegate(SetLeftProperty));
            _dicGetProperty.Add("left", new GetPropertyDelegate(GetLeftProperty));
            _listProperties.Add("Left");

            _dicSetProperty.Add("top", new SetPropertyDelegate(SetTopProperty));
            _dicGetProperty.Add("top", new GetPropertyDelegate(GetTopProperty));
            _listProperties.Add("Top");

            _dicSetProperty.Add("height", new SetPropertyDelegate(SetHeightProperty));
            _dicGetProperty.Add("height", new GetPropertyDelegate(GetHeightProperty));
            _listProperties.Add("Height");

            _dicSetProperty.Add("width", new SetPropertyDelegate(SetWidthProperty));
            _dicGetProperty.Add("width", new GetPropertyDelegate(GetWidthProperty));
            _listProperties.Add("Width");


            // The font keys also use inherited handlers.
            _dicSetProperty.Add("fontname", new SetPropertyDelegate(SetFontNameProperty));
            _dicGetProperty.Add("fontname", new GetPropertyDelegate(GetFontNameProperty));
            _listProperties.Add("FontName");

            _dicSetProperty.Add("fontheight", new SetPropertyDelegate(SetFontHeightProperty));
            _dicGetProperty.Add("fontheight", new GetPropertyDelegate(GetFontHeightProperty));
            _listProperties.Add("FontHeight");

            _dicSetProperty.Add("fontwidth", new SetPropertyDelegate(SetFontWidthProperty));
            _dicGetProperty.Add("fontwidth", new GetPropertyDelegate(GetFontWidthProperty));
            _listProperties.Add("FontWidth");

            _dicSetProperty.Add("fontbold", new SetPropertyDelegate(SetFontBoldProperty));
            _dicGetProperty.Add("fontbold", new GetPropertyDelegate(GetFontBoldProperty));
            _listProperties.Add("FontBold");

            _dicSetProperty.Add("fontitalic", new SetPropertyDelegate(SetFontItalicProperty));
            _dicGetProperty.Add("fontitalic", new GetPropertyDelegate(GetFontItalicProperty));
            _listProperties.Add("FontItalic");

            _dicSetProperty.Add("fontunderline", new SetPropertyDelegate(SetFontUnderlineProperty));
            _dicGetProperty.Add("fontunderline", new GetPropertyDelegate(GetFontUnderlineProperty));
            _listProperties.Add("FontUnderline");

            _dicSetProperty.Add("fontstrikeout", new SetPropertyDelegate(SetFontStrikeoutProperty));
            _dicGetProperty.Add("fontstrikeout", new GetPropertyDelegate(GetFontStrikeoutProperty));
            _listProperties.Add("FontStrikeout");


            // From here on, the keys use the delegate methods defined in this class.
            _dicSetProperty.Add("bordercolor", new SetPropertyDelegate(SetBorderColorProperty));
            _dicGetProperty.Add("bordercolor", new GetPropertyDelegate(GetBorderColorProperty));
            _listProperties.Add("BorderColor");

            _dicSetProperty.Add("borderwidth", new SetPropertyDelegate(SetBorderWidthProperty));
            _dicGetProperty.Add("borderwidth", new GetPropertyDelegate(GetBorderWidthProperty));
            _listProperties.Add("BorderWidth");

            _dicSetProperty.Add("dropshadowcolor", new SetPropertyDelegate(SetDropShadowColorProperty));
            _dicGetProperty.Add("dropshadowcolor", new GetPropertyDelegate(GetDropShadowColorProperty));
            _listProperties.Add("DropShadowColor");

            _dicSetProperty.Add("dropshadowdistance", new SetPropertyDelegate(SetDropShadowDistanceProperty));
            _dicGetProperty.Add("dropshadowdistance", new GetPropertyDelegate(GetDropShadowDistanceProperty));
            _listProperties.Add("DropShadowDistance");


            _dicSetProperty.Add("buttonshape", new SetPropertyDelegate(SetButtonShapeProperty));
            _dicGetProperty.Add("buttonshape", new GetPropertyDelegate(GetButtonShapeProperty));
            _listProperties.Add("ButtonShape");

            _dicSetProperty.Add("cornerradius", new SetPropertyDelegate(SetCornerRadiusProperty));
            _dicGetProperty.Add("cornerradius", new GetPropertyDelegate(GetCornerRadiusProperty));
            _listProperties.Add("CornerRadius");

            _dicSetProperty.Add("gradientcolortop", new SetPropertyDelegate(SetGradientColorTopProperty));
            _dicGetProperty.Add("gradientcolortop", new GetPropertyDelegate(GetGradientColorTopProperty));
            _listProperties.Add("GradientColorTop");

            _dicSetProperty.Add("gradientcolorbottom", new SetPropertyDelegate(SetGradientColorBottomProperty));
            _dicGetProperty.Add("gradientcolorbottom", new GetPropertyDelegate(GetGradientColorBottomProperty));
            _listProperties.Add("GradientColorBottom");


            // The alignment keys take an integer in their setters and return SafeEnumToString
            // output from their getters.
            _dicSetProperty.Add("textalignment", new SetPropertyDelegate(SetTextAlignmentProperty));
            _dicGetProperty.Add("textalignment", new GetPropertyDelegate(GetTextAlignmentProperty));
            _listProperties.Add("TextAlignment");

            _dicSetProperty.Add("texthorizontalmargin", new SetPropertyDelegate(SetTextHorizontalMarginProperty));
            _dicGetProperty.Add("texthorizontalmargin", new GetPropertyDelegate(GetTextHorizontalMarginProperty));
            _listProperties.Add("TextHorizontalMargin");

            _dicSetProperty.Add("textverticalmargin", new SetPropertyDelegate(SetTextVerticalMarginProperty));
            _dicGetProperty.Add("textverticalmargin", new GetPropertyDelegate(GetTextVerticalMarginProperty));
            _listProperties.Add("TextVerticalMargin");


            // The image keys store a string as given, with no check made here.
            _dicSetProperty.Add("image", new SetPropertyDelegate(SetImageProperty));
            _dicGetProperty.Add("image", new GetPropertyDelegate(GetImageProperty));
            _listProperties.Add("Image");

            _dicSetProperty.Add("imagedisabled", new SetPropertyDelegate(SetImageDisabledProperty));
            _dicGetProperty.Add("imagedisabled", new GetPropertyDelegate(GetImageDisabledProperty));
            _listProperties.Add("ImageDisabled");

            _dicSetProperty.Add("imagefocused", new SetPropertyDelegate(SetImageFocusedProperty));
            _dicGetProperty.Add("imagefocused", new GetPropertyDelegate(GetImageFocusedProperty));
            _listProperties.Add("ImageFocused");

            _dicSetProperty.Add("imagepressed", new SetPropertyDelegate(SetImagePressedProperty));
            _dicGetProperty.Add("imagepressed", new GetPropertyDelegate(GetImagePressedProperty));
            _listProperties.Add("ImagePressed");

            _dicSetProperty.Add("imagealignment", new SetPropertyDelegate(SetImageAlignmentProperty));
            _dicGetProperty.Add("imagealignment", new GetPropertyDelegate(GetImageAlignmentProperty));
            _listProperties.Add("ImageAlignment");

            _dicSetProperty.Add("imagehorizontalmargin", new SetPropertyDelegate(SetImageHorizontalMarginProperty));
            _dicGetProperty.Add("imagehorizontalmargin", new GetPropertyDelegate(GetImageHorizontalMarginProperty));
            _listProperties.Add("ImageHorizontalMargin");

            _dicSetProperty.Add("imageverticalmargin", new SetPropertyDelegate(SetImageVerticalMarginProperty));
            _dicGetProperty.Add("imageverticalmargin", new GetPropertyDelegate(GetImageVerticalMarginProperty));
            _listProperties.Add("ImageVerticalMargin");

            _dicSetProperty.Add("imagewidth", new SetPropertyDelegate(SetImageWidthProperty));
            _dicGetProperty.Add("imagewidth", new GetPropertyDelegate(GetImageWidthProperty));
            _listProperties.Add("ImageWidth");

            _dicSetProperty.Add("imageheight", new SetPropertyDelegate(SetImageHeightProperty));
            _dicGetProperty.Add("imageheight", new GetPropertyDelegate(GetImageHeightProperty));
            _listProperties.Add("ImageHeight");


            // The action set by a script lasts until the next Activate restores the design value.
            _dicSetProperty.Add("action", new SetPropertyDelegate(SetActionProperty));
            _dicGetProperty.Add("action", new GetPropertyDelegate(GetActionProperty));
            _listProperties.Add("Action");
        }

        /// <summary>
        /// The new text reaches the control before the base stores it, so the display changes even
        /// when the base returns false; the base result is what gets returned.
        /// </summary>
        internal override bool SetValueProperty(string strElementName, string strSubElementName, string strValue)
        {
            ITInputButton_Control _MyControl = this.Control as ITInputButton_Control;
            if (_MyControl != null)
            {
                _MyControl.Text = strValue;
            }
            return base.SetValueProperty(strElementName, strSubElementName, strValue);
        }

        /// <summary>
        /// Adds nothing beyond the base; the control's text is not read back.
        /// </summary>
        internal override bool GetValueProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            return base.GetValueProperty(strElementName, strSubElementName, ref strValue);
        }

        //===================  START Delegate Methods  ====================
        internal bool SetPressedBackgroundColorProperty(string strElementName, string strSubElementName, string strValue)
        {
            // Each setter below parses the script string, stores it as the running value, repaints
            // so the control reflects it, and returns true; each getter formats the running value
            // back to a string. Colours go through GlobalHelpers.RGBStringToColor and
            // ColorToRGBString.
            PressedBackgroundColor.RunningValue = GlobalHelpers.RGBStringToColor(strValue);
            this.ForceRepaint();
            return true;
        }
        internal bool GetPressedBackgroundColorProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = GlobalHelpers.ColorToRGBString(PressedBackgroundColor.RunningValue);
            return true;
        }

        internal bool SetFocusedBackgroundColorProperty(string strElementName, string strSubElementName, string strValue)
        {
            FocusedBackgroundColor.RunningValue = GlobalHelpers.RGBStringToColor(strValue);
            this.ForceRepaint();
            return true;
        }
        internal bool GetFocusedBackgroundColorProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = GlobalHelpers.ColorToRGBString(FocusedBackgroundColor.RunningValue);
            return true;
        }

        internal bool SetPressedForegroundColorProperty(string strElementName, string strSubElementName, string strValue)
        {
            PressedForegroundColor.RunningValue = GlobalHelpers.RGBStringToColor(strValue);
            this.ForceRepaint();
            return true;
        }
        internal bool GetPressedForegroundColorProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = GlobalHelpers.ColorToRGBString(PressedForegroundColor.RunningValue);
            return true;
        }

        internal bool SetFocusedForegroundColorProperty(string strElementName, string strSubElementName, string strValue)
        {
            FocusedForegroundColor.RunningValue = GlobalHelpers.RGBStringToColor(strValue);
            this.ForceRepaint();
            return true;
        }
        internal bool GetFocusedForegroundColorProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = GlobalHelpers.ColorToRGBString(FocusedForegroundColor.RunningValue);
            return true;
        }


        /// <summary>
        /// The border colour follows the same pattern of parse, store and repaint.
        /// </summary>
        internal bool SetBorderColorProperty(string strElementName, string strSubElementName, string strValue)
        {
            this.BorderColor.RunningValue = GlobalHelpers.RGBStringToColor(strValue);
            this.ForceRepaint();
            return true;
        }
        internal bool GetBorderColorProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = GlobalHelpers.ColorToRGBString(this.BorderColor.RunningValue);
            return true;
        }

        /// <summary>
        /// Integer properties are parsed with GlobalHelpers.SafeInt and read back with
        /// int.ToString.
        /// </summary>
        internal bool SetBorderWidthProperty(string strElementName, string strSubElementName, string strValue)
        {
            this.BorderWidth.RunningValue = GlobalHelpers.SafeInt(strValue);
            this.ForceRepaint();
            return true;
        }
        internal bool GetBorderWidthProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = this.BorderWidth.RunningValue.ToString();
            return true;
        }

        /// <summary>
        /// The drop shadow colour follows the same pattern as the other colour setters.
        /// </summary>
        internal bool SetDropShadowColorProperty(string strElementName, string strSubElementName, string strValue)
        {
            this.DropShadowColor.RunningValue = GlobalHelpers.RGBStringToColor(strValue);
            this.ForceRepaint();
            return true;
        }
        internal bool GetDropShadowColorProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = GlobalHelpers.ColorToRGBString(this.DropShadowColor.RunningValue);
            return true;
        }

        /// <summary>
        /// The drop shadow distance is parsed with SafeInt like the other integer properties.
        /// </summary>
        internal bool SetDropShadowDistanceProperty(string strElementName, string strSubElementName, string strValue)
        {
            this.DropShadowDistance.RunningValue = GlobalHelpers.SafeInt(strValue);
            this.ForceRepaint();
            return true;
        }
        internal bool GetDropShadowDistanceProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = this.DropShadowDistance.RunningValue.ToString();
            return true;
        }


        /// <summary>
        /// Casting an int to an enum in C# never throws, so a number outside ButtonShapes is stored
        /// as it is; the catch only covers failures in SafeInt or ForceRepaint, and then the value
        /// may be unchanged, yet the method still returns true.
        /// </summary>
        internal bool SetButtonShapeProperty(string strElementName, string strSubElementName, string strValue)
        {
            try
            {
                this.ButtonShape.RunningValue = (ButtonSettings.ButtonShapes)GlobalHelpers.SafeInt(strValue);
                this.ForceRepaint();
            }
            catch (Exception e)
            {
                ErrorLogging.LogException(e);
            }

            return true;
        }
        /// <summary>
        /// The getter uses SafeEnumToString, while the setter above expects an integer.
        /// </summary>
        internal bool GetButtonShapeProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = GlobalHelpers.SafeEnumToString(this.ButtonShape.RunningValue);
            return true;
        }

        /// <summary>
        /// The corner radius is parsed and repainted like the other integer properties.
        /// </summary>
        internal bool SetCornerRadiusProperty(string strElementName, string strSubElementName, string strValue)
        {
            this.CornerRadius.RunningValue = GlobalHelpers.SafeInt(strValue);
            this.ForceRepaint();
            return true;
        }
        internal bool GetCornerRadiusProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = this.CornerRadius.RunningValue.ToString();
            return true;
        }

        /// <summary>
        /// Setting either gradient colour repaints at once.
        /// </summary>
        internal bool SetGradientColorTopProperty(string strElementName, string strSubElementName, string strValue)
        {
            this.TopGradientColor.RunningValue = GlobalHelpers.RGBStringToColor(strValue);
            this.ForceRepaint();
            return true;
        }
        internal bool GetGradientColorTopProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = GlobalHelpers.ColorToRGBString(this.TopGradientColor.RunningValue);
            return true;
        }

        internal bool SetGradientColorBottomProperty(string strElementName, string strSubElementName, string strValue)
        {
            this.BottomGradientColor.RunningValue = GlobalHelpers.RGBStringToColor(strValue);
            this.ForceRepaint();
            return true;
        }
        internal bool GetGradientColorBottomProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = GlobalHelpers.ColorToRGBString(this.BottomGradientColor.RunningValue);
            return true;
        }


        /// <summary>
        /// Uses the same integer-to-enum handling as SetButtonShapeProperty, here for
        /// ElementAlignment.
        /// </summary>
        internal bool SetTextAlignmentProperty(string strElementName, string strSubElementName, string strValue)
        {
            try
            {
                this.TextAlignment.RunningValue = (ElementAlignment)GlobalHelpers.SafeInt(strValue);
                this.ForceRepaint();
            }
            catch (Exception e)
            {
                ErrorLogging.LogException(e);
            }
            return true;
        }
        internal bool GetTextAlignmentProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = GlobalHelpers.SafeEnumToString(this.TextAlignment.RunningValue);
            return true;
        }

        /// <summary>
        /// The text margins are plain integers parsed with SafeInt, followed by a repaint.
        /// </summary>
        internal bool SetTextHorizontalMarginProperty(string strElementName, string strSubElementName, string strValue)
        {
            this.TextHorzMargin.RunningValue = GlobalHelpers.SafeInt(strValue);
            this.ForceRepaint();
            return true;
        }
        internal bool GetTextHorizontalMarginProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = this.TextHorzMargin.RunningValue.ToString();
            return true;
        }

        internal bool SetTextVerticalMarginProperty(string strElementName, string strSubElementName, string strValue)
        {
            this.TextVertMargin.RunningValue = GlobalHelpers.SafeInt(strValue);
            this.ForceRepaint();
            return true;
        }
        internal bool GetTextVerticalMarginProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = this.TextVertMargin.RunningValue.ToString();
            return true;
        }


        /// <summary>
        /// The string is stored exactly as given and the button is repainted; the getters call
        /// ToString on the stored string.
        /// </summary>
        internal bool SetImageProperty(string strElementName, string strSubElementName, string strValue)
        {
            this.ButtonImage.RunningValue = strValue;
            this.ForceRepaint();
            return true;
        }
        internal bool GetImageProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = ButtonImage.RunningValue.ToString();
            return true;
        }

        /// <summary>
        /// The disabled-state image follows the same pattern.
        /// </summary>
        internal bool SetImageDisabledProperty(string strElementName, string strSubElementName, string strValue)
        {
            this.ButtonImageDisabled.RunningValue = strValue;
            this.ForceRepaint();
            return true;
        }
        internal bool GetImageDisabledProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = ButtonImageDisabled.RunningValue.ToString();
            return true;
        }

        /// <summary>
        /// The focused-state image follows the same pattern.
        /// </summary>
        internal bool SetImageFocusedProperty(string strElementName, string strSubElementName, string strValue)
        {
            this.ButtonImageFocused.RunningValue = strValue;
            this.ForceRepaint();
            return true;
        }
        internal bool GetImageFocusedProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = ButtonImageFocused.RunningValue.ToString();
            return true;
        }

        /// <summary>
        /// The pressed-state image follows the same pattern.
        /// </summary>
        internal bool SetImagePressedProperty(string strElementName, string strSubElementName, string strValue)
        {
            this.ButtonImagePressed.RunningValue = strValue;
            this.ForceRepaint();
            return true;
        }
        internal bool GetImagePressedProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = ButtonImagePressed.RunningValue.ToString();
            return true;
        }

        /// <summary>
        /// Image alignment uses the same integer cast and catch as text alignment.
        /// </summary>
        internal bool SetImageAlignmentProperty(string strElementName, string strSubElementName, string strValue)
        {
            try
            {
                this.ImageAlignment.RunningValue = (ElementAlignment)GlobalHelpers.SafeInt(strValue);
                this.ForceRepaint();
            }
            catch (Exception e)
            {
                ErrorLogging.LogException(e);
            }
            return true;
        }

        internal bool GetImageAlignmentProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = GlobalHelpers.SafeEnumToString(this.ImageAlignment.RunningValue);
            return true;
        }

        /// <summary>
        /// The image margins and size below are integers parsed with SafeInt, each followed by a
        /// repaint.
        /// </summary>
        internal bool SetImageHorizontalMarginProperty(string strElementName, string strSubElementName, string strValue)
        {
            this.ImageHorzMargin.RunningValue = GlobalHelpers.SafeInt(strValue);
            this.ForceRepaint();
            return true;
        }
        internal bool GetImageHorizontalMarginProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = this.ImageHorzMargin.RunningValue.ToString();
            return true;
        }

        internal bool SetImageVerticalMarginProperty(string strElementName, string strSubElementName, string strValue)
        {
            this.ImageVertMargin.RunningValue = GlobalHelpers.SafeInt(strValue);
            this.ForceRepaint();
            return true;
        }
        internal bool GetImageVerticalMarginProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = this.ImageVertMargin.RunningValue.ToString();
            return true;
        }

        internal bool SetImageWidthProperty(string strElementName, string strSubElementName, string strValue)
        {
            this.ImageWidth.RunningValue = GlobalHelpers.SafeInt(strValue);
            this.ForceRepaint();
            return true;
        }
        internal bool GetImageWidthProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = this.ImageWidth.RunningValue.ToString();
            return true;
        }

        internal bool SetImageHeightProperty(string strElementName, string strSubElementName, string strValue)
        {
            this.ImageHeight.RunningValue = GlobalHelpers.SafeInt(strValue);
            this.ForceRepaint();
            return true;
        }
        internal bool GetImageHeightProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = this.ImageHeight.RunningValue.ToString();
            return true;
        }

        /// <summary>
        /// No repaint is made, since the action affects only what a click does; the integer is cast
        /// to ActionTypes, so with SafeInt giving 3 the action becomes PopupMenu.
        /// </summary>
        internal bool SetActionProperty(string strElementName, string strSubElementName, string strValue)
        {
            try
            {
                this.ButtonAction.RunningValue = (ActionTypes)GlobalHelpers.SafeInt(strValue);
            }
            catch (Exception e)
            {
                ErrorLogging.LogException(e);
            }
            return true;
        }
        /// <summary>
        /// Returns the running action, whatever a script or Activate last left in it.
        /// </summary>
        internal bool GetActionProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = GlobalHelpers.SafeEnumToString(this.ButtonAction.RunningValue);

            return true;
        }

        //===================  END Delegate Methods  ====================

        public class PopupMenuLayout : ITElementLayout
        {
            /// <summary>
            /// Initializes the base layout, builds its save list and attaches the owning button, in
            /// that order; the save list must exist before PopupMenu.Load looks names up through
            /// GetPropertyByName.
            /// </summary>
            public void InitializeMembers(ITInputButton Parent)
            {
                base.InitializeMembers();
                base.AddPropertiesToSaveList();
                base.SetParent(Parent);
            }

            /// <summary>
            /// Lets PopupMenu.Load find a layout property by its archive name; it passes the result
            /// of the list lookup straight back.
            /// </summary>
            public ITProperty GetPropertyByName(string strName)
            {
                return listSaveLoadProperties.GetPropertyByName(strName);
            }
        }

        /// <summary>
        /// One menu entry: its text, the script tied to it, and whether it is shown.
        /// </summary>
        public class PopupMenuItem
        {
            public ITPropertyType<string> MenuText;
            public ITPropertyType<string> MenuScript;
            public ITPropertyType<bool> MenuVisible;

            /// <summary>
            /// A new entry defaults to the text "Option", an empty script and visible, owned by the
            /// given button.
            /// </summary>
            public PopupMenuItem(ITInputButton Parent)
            {
                this.MenuText = new ITPropertyType<string>("MenuText", "Option", Parent);
                this.MenuScript = new ITPropertyType<string>("MenuScript", "", Parent);
                this.MenuVisible = new ITPropertyType<bool>("MenuVisible", true, Parent);
            }
            /// <summary>
            /// Copies each property from an existing entry, passing null as the second argument,
            /// where the other constructor passes the owning button.
            /// </summary>
            public PopupMenuItem(PopupMenuItem old)
            {
                this.MenuText = new ITPropertyType<string>(old.MenuText, null);
                this.MenuScript = new ITPropertyType<string>(old.MenuScript, null);
                this.MenuVisible = new ITPropertyType<bool>(old.MenuVisible, null);
            }

            /// <summary>
            /// Reads child element names until GetNextElement returns an empty string, loading the
            /// ones that match the three property names; other names are neither loaded nor skipped
            /// here. It returns true when the loop ends normally, and logs the exception and
            /// returns false otherwise.
            /// </summary>
            internal bool Load(ArchiverLoad load)
            {
                bool bRet = false;
                string strNode = "";

                try
                {
                    do
                    {
                        strNode = load.GetNextElement(true);

                        if (strNode == this.MenuText.PropertyName)
                        {
                            this.MenuText.LoadProperty(load);
                        }
                        else if (strNode == this.MenuScript.PropertyName)
                        {
                            this.MenuScript.LoadProperty(load);
                        }
                        else if (strNode == this.MenuVisible.PropertyName)
                        {
                            this.MenuVisible.LoadProperty(load);
                        }
                    } while (strNode != "");

                    bRet = true;
                }
                catch (Exception e)
                {
                    ErrorLogging.LogException(e);
                }


                return bRet;
            }

            internal static string sPopupMenuItemNode = "PopupMenuItem";
        }

        /// <summary>
        /// A list of popup entries together with the menu's own colours, sizes and layout, which
        /// have their own save list separate from the button's.
        /// </summary>
        public class PopupMenu : List<PopupMenuItem>
        {
            /// <summary>
            /// Set in InitializeMembers and used as the owner of items created during Load, so
            /// InitializeMembers must run before Load.
            /// </summary>
            private ITInputButton _Parent;
            /// <summary>
            /// Created along with the menu, but empty until InitializeMembers calls its own
            /// InitializeMembers.
            /// </summary>
            public PopupMenuLayout Layout = new PopupMenuLayout();

            /// <summary>
            /// Has the same text as the literal that LoadSpecialObject matches.
            /// </summary>
            internal const string sPopupMenuNode = "PopupMenu";
            /// <summary>
            /// The frame name under which Load expects the list of items.
            /// </summary>
            internal const string sPopupMenuItemsNode = "PopupMenuItems";

            /// <summary>
            /// Holds only the six menu properties added in InitializeMembers; PopupMenu.Load looks
            /// names up here before trying the layout.
            /// </summary>
            protected ITPropertySaveLoadList listSaveLoadProperties = new ITPropertySaveLoadList();

            public ITPropertyType<System.Drawing.Color> BackgroundColor;
            public ITPropertyType<System.Drawing.Color> TextColor;
            public ITPropertyType<System.Drawing.Color> SelectedBackgroundColor;
            public ITPropertyType<System.Drawing.Color> SelectedTextColor;
            public ITPropertyType<int> MenuItemHeight;
            public ITPropertyType<int> MenuWidth;


            /// <summary>
            /// Leaves the property fields and _Parent null until InitializeMembers is called.
            /// </summary>
            public PopupMenu()
            {

            }
            /// <summary>
            /// Copies only the entries, each through the PopupMenuItem copy constructor; colours,
            /// sizes, parent and the layout's settings are not copied.
            /// </summary>
            public PopupMenu(PopupMenu old)
                : this()
            {
                PopupMenuItem newPopupMenuItem;

                foreach (PopupMenuItem _item in old)
                {
                    newPopupMenuItem = new PopupMenuItem(_item);
                    this.Add(newPopupMenuItem);
                }
            }

            /// <summary>
            /// Sets the parent, creates the six menu properties with their defaults, initializes
            /// the layout and registers the properties for loading, so Load can find them by name.
            /// </summary>
            public void InitializeMembers(ITInputButton Parent)
            {
                _Parent = Parent;
                BackgroundColor = new ITPropertyType<System.Drawing.Color>("BackgroundColor", System.Drawing.Color.Gray, Parent);
                TextColor = new ITPropertyType<System.Drawing.Color>("TextColor", System.Drawing.Color.Black, Parent);
                SelectedBackgroundColor = new ITPropertyType<System.Drawing.Color>("SelectedBackgroundColor", System.Drawing.Color.SteelBlue, Parent);
                SelectedTextColor = new ITPropertyType<System.Drawing.Color>("SelectedTextColor", System.Drawing.Color.White, Parent);
                // Defaults to an item height of 24 and a menu width of 100, in the same units as
                // the other layout values.
                MenuItemHeight = new ITPropertyType<int>("MenuItemHeight", 24, Parent);
                MenuWidth = new ITPropertyType<int>("MenuWidth", 100, Parent);

                Layout.InitializeMembers(Parent);

                listSaveLoadProperties.Add(BackgroundColor);
                listSaveLoadProperties.Add(TextColor);
                listSaveLoadProperties.Add(SelectedBackgroundColor);
                listSaveLoadProperties.Add(SelectedTextColor);
                listSaveLoadProperties.Add(MenuItemHeight);
                listSaveLoadProperties.Add(MenuWidth);
            }

            /// <summary>
            /// Reads child names until an empty one. Each name is tried as a menu property, then as
            /// a layout property, and otherwise opened as a sub-frame: "PopupMenuItems" yields one
            /// item per child frame, "ElementLayout" loads the layout, and any other frame is
            /// skipped. Exceptions are logged and make it return false.
            /// </summary>
            internal bool Load(ArchiverLoad load)
            {
                bool bRet = false;
                string strNode = "";

                try
                {
                    do
                    {
                        strNode = load.GetNextElement(true);
                        // An empty name marks the end of this node's children and also ends the
                        // loop.
                        if (strNode.Length > 0)
                        {
                            ITProperty prop = listSaveLoadProperties.GetPropertyByName(strNode);
                            if (prop != null)
                            {
                                prop.LoadProperty(load);
                            }
                            else
                            {
                                prop = Layout.GetPropertyByName(strNode);
                                if (prop != null)
                                {
                                    prop.LoadProperty(load);
                                }
                                else
                                {
                                    // When no sub-frame can be opened, the name is ignored and
                                    // reading goes on with the next one.
                                    ArchiverLoad Frame = load.CreateFromElement();
                                    if (Frame != null)
                                    {
                                        if (strNode == sPopupMenuItemsNode)
                                        {
                                            string strNode2 = "";

                                            do
                                            {
                                                // Child names and each item frame are both read
                                                // from Frame, the items frame.
                                                strNode2 = Frame.GetNextElement(true);
                                                if (strNode2.Length > 0)
                                                {
                                                    ArchiverLoad Frame2 = Frame.CreateFromElement();
                                                    if (Frame2 != null)
                                                    {
                                                        // Each item is created with the button as its owner
                                                        // and appended after any items already in the list,
                                                        // in the order read.
                                                        PopupMenuItem item = new PopupMenuItem(_Parent);
                                                        item.Load(Frame2);
                                                        this.Add(item);

                                                        // Each item frame is closed after its item has
                                                        // loaded.
                                                        Frame2.CloseArchive();
                                                    }
                                                }
                                            } while (strNode2.Length > 0);
                                        }
                                        else if (strNode == "ElementLayout")
                                        {
                                            bRet = Layout.Load(Frame);
                                        }
                                        else
                                        {
                                            // Skipping an unknown frame lets later names still be
                                            // read.
                                            Frame.Skip();
                                        }
                                        // The sub-frame is closed whichever branch was taken.
                                        Frame.CloseArchive();
                                    }
                                }
                            }
                        }
                    } while (strNode.Length > 0);

                    bRet = true;
                }
                catch (Exception e)
                {
                    ErrorLogging.LogException(e);
                }


                return bRet;
            }

            /// <summary>
            /// Evaluates the menu's sizes and colours, runs the layout scripts, and then evaluates
            /// each item's text and visibility in list order; the items' MenuScript is not
            /// evaluated here.
            /// </summary>
            public void Activate(ITProgramCore Program, ITPrompt Prompt)
            {
                MenuItemHeight.EvaluateProperty(Program, Prompt);
                MenuWidth.EvaluateProperty(Program, Prompt);
                BackgroundColor.EvaluateProperty(Program, Prompt);
                SelectedBackgroundColor.EvaluateProperty(Program, Prompt);
                TextColor.EvaluateProperty(Program, Prompt);
                SelectedTextColor.EvaluateProperty(Program, Prompt);

                Layout.RunLayoutScripts(Program, Prompt);

                foreach (PopupMenuItem menuItem in this)
                {
                    menuItem.MenuText.EvaluateProperty(Program, Prompt);
                    menuItem.MenuVisible.EvaluateProperty(Program, Prompt);
                }
            }
        }

        /// <summary>
        /// The numbers are what SetActionProperty expects: 0 runs only the script, 1 accepts the
        /// prompt, 2 exits it and 3 opens the popup menu.
        /// </summary>
        public enum ActionTypes
        {
            ScriptOnly = 0,
            AcceptPrompt = 1,
            ExitPrompt = 2,
            PopupMenu = 3
        };
    }
}
