using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using PelmeRia.Elements;
using NorsaTec;
using EvneNex.Archiver;
using EvneNex.Prompts;
using ValsaRio;

namespace EvneNex.Elements
{
    public class ITInputRadiobutton : ITInput
    {
        // The response length that gets used in the database.
        public ITPropertyType<int> ResponseLen;
        public enum RadiobuttonStyles
        {
            [System.ComponentModel.Description("Left Check")]
            LeftCheck = 0,
            [System.ComponentModel.Description("Pushbutton")]
            PushButton = 1,
            [System.ComponentModel.Description("Right Check")]
            RightCheck = 2
        }
        public ITPropertyType<RadiobuttonStyles> RadiobuttonStyle;      // The alignment of the checkmark to the buttons
        public ITPropertyType<ButtonSettings.ButtonTypes> ButtonType;   // Flat or material
        public ITElementList listButtons;
        private const string _TextPropertyName = "Text";

        #region Setup/Cleanup

        internal ITInputRadiobutton(ElementTypes eType, ITPrompt prParent) : base(eType, prParent)
        {
            // Registers the saved properties and the script property dispatch, which both use the
            // members set in InitializeMembers.
            AddPropertiesToSaveList();
            CreatePropertyDispatch();
        }

        protected override void InitializeMembers()
        {
            base.InitializeMembers();
            // The response length starts at 1, and the style starts as left check with a flat
            // button.
            ResponseLen = new ITPropertyType<int>("ResponseLength", 1, this);
            RadiobuttonStyle = new ITPropertyType<RadiobuttonStyles>("RadiobuttonStyle", RadiobuttonStyles.LeftCheck, this);
            ButtonType = new ITPropertyType<ButtonSettings.ButtonTypes>("ButtonType", ButtonSettings.ButtonTypes.FlatButton, this);
            listButtons = new ITElementList(this);
        }

        protected override void AddPropertiesToSaveList()
        {
            base.AddPropertiesToSaveList();
            listSaveLoadProperties.Add(ResponseLen);
            listSaveLoadProperties.Add(RadiobuttonStyle);
            listSaveLoadProperties.Add(ButtonType);
        }
        #endregion
        #region Copy/Load/Save

        protected override void CopyElementData(ITElement old)
        {
            base.CopyElementData(old);
            // The type check means copying from another kind of element only copies the base data.
            ITInputRadiobutton ele = old as ITInputRadiobutton;
            if (ele != null)
            {
                // New property objects are built from the source, so this element does not share
                // property instances with the source.
                ResponseLen = new ITPropertyType<int>(ele.ResponseLen, this);
                RadiobuttonStyle = new ITPropertyType<RadiobuttonStyles>(ele.RadiobuttonStyle, this);
                ButtonType = new ITPropertyType<ButtonSettings.ButtonTypes>(ele.ButtonType, this);
                // The copied buttons still point to the source group until SetRadioButton is
                // called below. Any code that reaches the group through a button must run after
                // this loop.
                listButtons.CopyElements(ele.listButtons, Parent);
                foreach (ITInputRadiobuttonItem rbi in listButtons)
                {   // The radiobutton may have been copied, so the radiobuttonitems need to be given the new radiobutton parent
                    rbi.SetRadioButton(this);
                }
            }
        }

        /// <summary>
        /// During Save Start, all contained elements are saved
        /// </summary>
        /// <param name="save">The save handler.</param>
        internal override void SaveStart(ArchiverSave save)
        {
            base.SaveStart(save);
            listButtons.Save(save);
        }

        /// <summary>
        /// During loading, if there are contained elements those elements are loaded and added to this
        /// object's list of contained elements.
        /// </summary>
        /// <param name="load">The load handler.</param>
        /// <param name="strNode">The current node for this element.</param>
        /// <returns>True if the load was successful.</returns>
        internal override bool LoadSpecialObject(ArchiverLoad load, string strNode)
        {
            bool rc = true;
            // The buttons are read from a child archive made from the current node. It is closed
            // before the buttons are re-parented.
            ArchiverLoad loadNew = load.CreateFromElement();
            listButtons.Load(loadNew, _Parent);
            loadNew.CloseArchive();
            // Loaded buttons have to be tied to this group before they handle clicks, focus or
            // keys that call back into it.
            foreach (ITInputRadiobuttonItem rbi in listButtons)
            {   // When loading the radiobutton items need to be given the new radiobutton parent
                rbi.SetRadioButton(this);
            }
            // Always returns true. A failure inside listButtons.Load is not reported here.
            return rc;
        }
        #endregion
        #region Drawing

        /// <summary>
        /// This paints the element based on the current state of its member variables.  This is
        /// meant to be a 'quick' drawing of the graphic, not interactive.  It is used by the
        /// ProgramDesigner.  The current graphics object is used to draw a scaled image in a
        /// defined rectangle. The clientDimensions are used to determine where elements should
        /// be placed, sized, or whether or not they should be given out-of-bounds coordinates so
        /// they don't show.
        /// </summary>
        /// <param name="graf">The Graphics object to draw in</param>
        /// <param name="szScale">THe scaling factor</param>
        /// <param name="clientDimensions">The clientDimesnions to use for determining where to place and size elements</param>
        /// <param name="strLayoutName">The name of the layout to draw</param>
        public override void DrawElementInDesigner(Graphics graf, SizeF szScale, Rectangle ClientDimensions, string strLayoutName)
        {
            // A new renderer is created on every designer paint. The group draws only its buttons
            // and has no outline of its own.
            ElementRenderer = new LayoutRendererInputRadiobutton();
            foreach (ITInputRadiobuttonItem rbi in listButtons)
            {
                ElementRenderer.DrawElement(graf, rbi, szScale, ClientDimensions, strLayoutName);
            }
        }
        #endregion
        #region HitTest

        /// <summary>
        /// Using the passed in element ResizeElement, determine if this elementhit the passed in point.
        /// </summary>
        /// <param name="resize">The element resize that has been created for (possibly) this element</param>
        /// <param name="ptHit">The currently selected point of interest</param>
        /// <param name="element">The element that is to be tested</param>
        /// <param name="szScale">The scale of the graphic</param>
        /// <param name="ClientDimensions">The client dimensions</param>
        /// <param name="strLayoutName">The layout name</param>
        internal override bool HitTest(ElementResize resize, Point ptMouse, ITElement element, SizeF szScale, Rectangle ClientDimensions, string strLayoutName,
                                                                out ITElement elSelected, out ElementResize.HandleLocations eHandleLocation)
        {
            bool rc = false;
            elSelected = null;
            eHandleLocation = ElementResize.HandleLocations.Unknown;
            // The first button that reports a handle wins, so when buttons overlap the earlier one
            // in the list is selected. When nothing is hit, elSelected stays null and the location
            // is Unknown.
            foreach (ITInputRadiobuttonItem rbi in listButtons)
            {
                eHandleLocation = resize.HitTest(ptMouse, rbi, szScale, ClientDimensions, strLayoutName);
                if (eHandleLocation != ElementResize.HandleLocations.Unknown)
                {
                    elSelected = rbi;
                    rc = true;
                    break;
                }
            }
            return rc;
        }
        #endregion
        #region Find/Replace

        public override void SearchScriptsForText(List<ITProgramCore.FindProperty> listMatches, string strSearchTextUppercase)
        {
            base.SearchScriptsForText(listMatches, strSearchTextUppercase);
            foreach (ITInputRadiobuttonItem rbi in listButtons)
            {
                rbi.SearchScriptsForText(listMatches, strSearchTextUppercase);
            }
        }
        #endregion
        #region Style Copy

        /// <summary>
        /// Copy the style values from an ITElement
        /// </summary>
        /// <param name="elSource">The source element</param>
        internal override void CopyStyleFrom(ITElement elSource)
        {
            // Any exception is logged and swallowed, so a partial style copy can remain.
            try
            {
                base.CopyStyleFrom(elSource);
                ITInputRadiobutton rbSource = elSource as ITInputRadiobutton;
                if (rbSource != null)
                {
                    RadiobuttonStyle.DesignValue = rbSource.RadiobuttonStyle.DesignValue;
                    ButtonType.DesignValue = rbSource.ButtonType.DesignValue;
                    // Style is taken from the source's first button only and applied to every
                    // button here. Button text, names and count are not copied. If the source has
                    // no buttons, only the group-level style is copied.
                    if (rbSource.listButtons.GetCount() > 0)
                    {
                        ITInputRadiobuttonItem rbiSource = rbSource.listButtons.GetAt(0) as ITInputRadiobuttonItem;
                        if (rbiSource != null)
                        {
                            foreach (ITInputRadiobuttonItem rbiBtn in listButtons)
                            {
                                rbiBtn.BackgroundColor.DesignValue = rbiSource.BackgroundColor.DesignValue;
                                rbiBtn.BorderColor.DesignValue = rbiSource.BorderColor.DesignValue;
                                rbiBtn.BorderWidth.DesignValue = rbiSource.BorderWidth.DesignValue;
                                rbiBtn.BottomGradientColor.DesignValue = rbiSource.BottomGradientColor.DesignValue;
                                rbiBtn.ButtonShape.DesignValue = rbiSource.ButtonShape.DesignValue;
                                rbiBtn.ButtonType.DesignValue = rbiSource.ButtonType.DesignValue;
                                rbiBtn.CornerRadius.DesignValue = rbiSource.CornerRadius.DesignValue;
                                rbiBtn.DisabledBackgroundColor.DesignValue = rbiSource.DisabledBackgroundColor.DesignValue;
                                rbiBtn.DisabledForegroundColor.DesignValue = rbiSource.DisabledForegroundColor.DesignValue;
                                rbiBtn.DisabledSelectionColor.DesignValue = rbiSource.DisabledSelectionColor.DesignValue;
                                rbiBtn.FocusDisplay.DesignValue = rbiSource.FocusDisplay.DesignValue;
                                rbiBtn.FocusedBackgroundColor.DesignValue = rbiSource.FocusedBackgroundColor.DesignValue;
                                rbiBtn.FocusedForegroundColor.DesignValue = rbiSource.FocusedForegroundColor.DesignValue;
                                rbiBtn.FocusedSelectionColor.DesignValue = rbiSource.FocusedSelectionColor.DesignValue;
                                rbiBtn.ForegroundColor.DesignValue = rbiSource.ForegroundColor.DesignValue;
                                rbiBtn.ImageAlignment.DesignValue = rbiSource.ImageAlignment.DesignValue;
                                rbiBtn.ImageHorzMargin.DesignValue = rbiSource.ImageHorzMargin.DesignValue;
                                rbiBtn.ImageVertMargin.DesignValue = rbiSource.ImageVertMargin.DesignValue;
                                rbiBtn.PressDisplay.DesignValue = rbiSource.PressDisplay.DesignValue;
                                rbiBtn.PressedBackgroundColor.DesignValue = rbiSource.PressedBackgroundColor.DesignValue;
                                rbiBtn.PressedForegroundColor.DesignValue = rbiSource.PressedForegroundColor.DesignValue;
                                rbiBtn.SelectionColor.DesignValue = rbiSource.SelectionColor.DesignValue;
                                rbiBtn.TextAlignment.DesignValue = rbiSource.TextAlignment.DesignValue;
                                rbiBtn.TextHorzMargin.DesignValue = rbiSource.TextHorzMargin.DesignValue;
                                rbiBtn.TextVertMargin.DesignValue = rbiSource.TextVertMargin.DesignValue;
                                rbiBtn.TopGradientColor.DesignValue = rbiSource.TopGradientColor.DesignValue;
                                rbiBtn.Transparent.DesignValue = rbiSource.Transparent.DesignValue;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }
        #endregion
        #region StringTable Support

        /// <summary>
        /// Add the elements property values to the string table.  This is meant to be called
        /// to add default values for the language in set the 'Design Properties'.
        /// </summary>
        public override void PopulateStringTable()
        {
            foreach (ITInputRadiobuttonItem rbi in listButtons)
            {
                // The text of each button is stored under the "Default" language, one entry per
                // button, using a key built with the current group name.
                Parent.Program.stringTable.CreateStringTableEntry("Default", BuildTextPropertyName(rbi, ""), rbi.PromptText.DesignValue);
            }
        }

        /// <summary>
        /// Remove this elements property values from the string table.  
        /// </summary>
        public override void RemoveElementFromStringTable()
        {
            foreach (ITInputRadiobuttonItem rbi in listButtons)
            {
                Parent.Program.stringTable.RemoveStringTableEntry(BuildTextPropertyName(rbi, ""));
            }
        }

        /// <summary>
        /// Update the name of the string table keys that are for this element.  The 
        /// element has had its element name changed.
        /// </summary>
        public override void UpdateStringTableElement(string strOldElement, string strNewElement)
        {
            foreach (ITInputRadiobuttonItem rbi in listButtons)
            {
                Parent.Program.stringTable.RenameStringTableKey(BuildTextPropertyName(rbi, strOldElement), BuildTextPropertyName(rbi, strNewElement));
            }
        }

        /// <summary>
        /// Use the value in the string table to update the value for the specified property in this element.
        /// </summary>
        /// <param name="strPropertyName">The fully qualified property name (prompt.element.property)</param>
        /// <param name="strValue">The value</param>
        public override void UpdateElementPropertyFromStringTable(string strPropertyName, string strValue)
        {
            // The button name is in the third part and the property name in the fourth. Both
            // comparisons ignore case. Names with fewer than four parts, or a property other than
            // Text, are ignored.
            string[] saParts = strPropertyName.Split('.');
            if ((saParts.Length >= 4) && (string.Compare(saParts[3], _TextPropertyName, true) == 0))
            {
                foreach (ITInputRadiobuttonItem rbi in listButtons)
                {
                    // Every button whose name matches is updated, not just the first one.
                    if (string.Compare(saParts[2], rbi.ElementName.DesignValue, true) == 0)
                    {
                        rbi.PromptText.DesignValue = strValue;
                    }
                }
            }
        }

        /// <summary>
        /// Update the property values for this element from the passed in language table
        /// If a string is not found in the table the default value for the element will be used.
        /// </summary>
        /// <param name="strLanguage">The language for the update</param>
        public override void LoadPropertiesFromStringTable(string strLanguage)
        {
            foreach (ITInputRadiobuttonItem rbi in listButtons)
            {
                string text = Parent.Program.stringTable.GetStringTableEntry(strLanguage, BuildTextPropertyName(rbi, ""));
                // A missing entry leaves the button's current text unchanged, so a language
                // without a translation keeps the text shown before.
                if (text != null)
                {
                    rbi.PromptText.DesignValue = text;
                }
            }
        }

        /// <summary>
        /// Build a string table compatible property name
        /// </summary>
        /// <param name="strProperty">The property name</param>
        /// <returns>The name</returns>
        public string BuildTextPropertyName(ITInputRadiobuttonItem rbi, string strElementName)
        {   // Build the name we would use for this element with this property.  If the name of the element is empty
            // the current element name is used instead
            if (strElementName == "")
            {
                strElementName = ElementName.DesignValue;
            }
            // Keys take the form prompt.element.button.Text. For example, prompt "P1", group
            // "Colors" and button "Red" give "P1.Colors.Red.Text".
            // UpdateElementPropertyFromStringTable relies on this four-part layout.
            return Parent.PromptName.DesignValue + "." + strElementName + "." + rbi.ElementName.DesignValue + "." + _TextPropertyName;
        }
        #endregion
        #region Containment Support

        /// <summary>
        /// Create an enumerator for the elements contained in this element.
        /// </summary>
        /// <returns>The enumerator</returns>
        public override IEnumerator GetEnumerator()
        {
            return listButtons.GetEnumerator();
        }

        /// <summary>
        /// Get the next element in the occupies list of the ITElement
        /// </summary>
        /// <param name="eEnumerator">The enumerator to use to determine where we are on the list</param>
        /// <param name="element">The element to return</param>
        /// <returns>True if there is another occupied region, false if not</returns>
        public override bool GetNextContainedElement(ref IEnumerator eEnumerator, ref ITElement element)
        {
            return listButtons.GetNextElement(ref eEnumerator, ref element);
        }

        public override ITElement GetFirstContainedElement()
        {
            ITElement rc = null;
            if (listButtons.GetCount() > 0)
            {
                rc = listButtons.GetAt(0);
            }
            return rc;
        }

        /// <summary>
        /// Get the contained element that currently has focus.
        /// </summary>
        /// <returns>The element with focus.</returns>
        public override ITElement GetFocusedContainedElement()
        {
            // A checked button counts as focused. If none is checked the first button is used, and
            // an empty list gives null. A button without a radio item control is never treated as
            // checked.
            ITElement elFocused = null;
            foreach (ITInputRadiobuttonItem rbi in listButtons)
            {
                ITInputRadiobuttonItem_Control rbiControl = rbi.Control as ITInputRadiobuttonItem_Control;
                if ((rbiControl != null) && (rbiControl.Checked))
                {
                    elFocused = rbi;
                    break;
                }
            }
            if ((elFocused == null) && (listButtons.GetCount() > 0))
            {   // None are checked, default to the first one
                elFocused = listButtons.GetAt(0);
            }
            return elFocused;
        }

        /// <summary>
        /// Re-links each button to this group, for cases where the group has been copied or
        /// replaced.
        /// </summary>
        internal override void UpdateContainer()
        {
            foreach (ITInputRadiobuttonItem rbi in listButtons)
            {   // The radiobutton may have been copied, so the radiobuttonitems need to be given the new radiobutton parent
                rbi.SetRadioButton(this);
            }
        }

        /// <summary>
        /// Get the list of element names contained within this element.
        /// </summary>
        /// <returns>The list of all contained element names</returns>
        public override List<string> GetContainedElementNames()
        {
            List<string> saNames = new List<string>();
            try
            {
                foreach (ITInputRadiobuttonItem rbi in listButtons)
                {
                    saNames.Add(rbi.ElementName.DesignValue);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
            return saNames;
        }

        /// <summary>
        /// Get the contained element by name
        /// </summary>
        /// <param name="ElementName">The contained element name</param>
        /// <returns>The contained element or null</returns>
        public override ITElement GetContainedElementByName(string ElementName)
        {
            return listButtons.GetElementByName(ElementName);
        }
        #endregion
        #region Event Handling

        /// <summary>
        /// The length of the saved response
        /// </summary>
        internal override int SaveLength()
        {
            // The stored response length is the design value and is not evaluated from a script.
            return ResponseLen.DesignValue;
        }

        /// <summary>
        /// The script that gets executed on runtime start for this element
        /// </summary>
        internal override void ClientStartProgram()
        {
            // Copies the design values into the running values at program start, so script changes
            // from an earlier run do not carry over.
            base.ClientStartProgram();
            DefaultMode.RunningValue = DefaultMode.DesignValue;
            DefaultResponse.RunningValue = DefaultResponse.DesignValue;
            AfterEnterAction.RunningValue = AfterEnterAction.DesignValue;
        }

        /// <summary>
        /// Activate the element.
        /// </summary>
        internal override void Activate()
        {
            // Evaluation and choosing the starting answer happen only when the control exists.
            // Positioning, activating the buttons and applying the enabled and hidden state run
            // either way.
            ITInputRadiobutton_Control rbcControl = Control as ITInputRadiobutton_Control;
            if (rbcControl != null)
            {
                base.Activate();
                ResponseLen.EvaluateProperty(_Parent.Program, _Parent);
                ButtonType.EvaluateProperty(_Parent.Program, _Parent);
                // Evaluate the default mode, in case it has script in it, otherwise the design mode is used
                DefaultMode.EvaluatePropertyIfScriptOnly(_Parent.Program, _Parent);
                // Evaluate the default response, in case it has script in it, otherwise the design mode is used
                DefaultResponse.EvaluatePropertyIfScriptOnly(_Parent.Program, _Parent);

                // The control is initialized before its value is set, so the starting answer is
                // not lost to the reset.
                rbcControl.Initialize();
                // Decides the starting answer. Any mode that is not listed falls through to the
                // default response. The pending modes only act when the parent is an
                // ITMultiPrompt; otherwise the control keeps whatever Initialize left.
                switch (DefaultMode.RunningValue)
                {
                    case DefaultModes.UseDefaultResponse:
                    default:
                        rbcControl.Value = DefaultResponse.RunningValue;
                        ElementValue.RunningValue = DefaultResponse.RunningValue;
                        break;
                    case DefaultModes.DefaultToLast:
                        rbcControl.Value = LastSavedResponse;
                        ElementValue.RunningValue = LastSavedResponse;
                        break;
                    case DefaultModes.DefaultToPending:
                        ITMultiPrompt mpParent1 = _Parent as ITMultiPrompt;
                        if (mpParent1 != null)
                        {
                            // The pending value is kept only if the prompt has initialized since
                            // its last save. Otherwise both the control and the running value are
                            // cleared.
                            if (mpParent1.HasInitializedSinceSave)
                            {
                                rbcControl.Value = ElementValue.RunningValue;
                            }
                            else
                            {
                                rbcControl.Value = "";
                                ElementValue.RunningValue = "";
                            }
                        }
                        break;
                    case DefaultModes.PendingOrLast:
                        ITMultiPrompt mpParent2 = _Parent as ITMultiPrompt;
                        if (mpParent2 != null)
                        {
                            if (mpParent2.HasInitializedSinceSave)
                            {
                                rbcControl.Value = ElementValue.RunningValue;
                            }
                            else if (LastValueSet)
                            {
                                rbcControl.Value = LastSavedResponse;
                                ElementValue.RunningValue = LastSavedResponse;
                            }
                            else
                            {
                                rbcControl.Value = DefaultResponse.RunningValue;
                                ElementValue.RunningValue = DefaultResponse.RunningValue;
                            }
                        }
                        break;
                }
            }
            // Positions are recalculated before each button activates, so the buttons start from
            // the current layout.
            RecalculatePosition();
            foreach (ITInputRadiobuttonItem rbi in listButtons)
            {
                rbi.Activate();
            }
            // ElementDisabled and ElementHidden shouldn't be set by design values. So, set the running values to design mode only
            SetControlState();
            ElementEnable(!ElementDisabled.RunningValue);
            ElementShow(!ElementHidden.RunningValue);
            _bHasActivated = true;
        }

        /// <summary>
        /// Each radio button needs to determine which layouts (phone, tablet, nonscanpal) to show based on the screen size.
        /// </summary>
        /// <param name="szScreenSize">The overall screen size.</param>
        /// <param name="szClientSize">The project client area size (client area on non-mobile devices, screen size on mobile devices).</param>
        internal override void DetermineLayoutFromPrompt(Size szScreenSize, Size szClientSize)
        {   // If set to mobile, each button needs to know if it should display or hide
            foreach (ITInputRadiobuttonItem rbi in listButtons)
            {
                rbi.DetermineLayoutFromPrompt(szScreenSize, szClientSize);
            }
        }

        /// <summary>
        /// Sets the state of the contained buttons
        /// </summary>
        internal override void SetControlState()
        {
            foreach (ITInputRadiobuttonItem rbi in listButtons)
            {
                rbi.SetControlState();
            }
        }

        internal override void ElementShow(bool bShow)
        {
            ElementHidden.RunningValue = !bShow;
            SetControlState();
            SetAcceptFocus();
            ForceRepaint();
            foreach (ITInputRadiobuttonItem rbi in listButtons)
            {
                rbi.ElementShow(bShow);
            }
        }

        internal override void ElementEnable(bool bEnable)
        {
            ElementDisabled.RunningValue = !bEnable;
            SetControlState();
            SetAcceptFocus();
            ForceRepaint();
            foreach (ITInputRadiobuttonItem rbi in listButtons)
            {
                rbi.ElementEnable(bEnable);
            }
        }

        /// <summary>
        /// Clear the value of the element
        /// </summary>
        internal override void ElementClear()
        {
            ITInputRadiobutton_Control rbi = Control as ITInputRadiobutton_Control;
            if (rbi != null)
            {
                // A value-changed event is raised only if the control held a non-empty value, so
                // clearing an already empty group is silent. Without a control, only the running
                // value is cleared.
                string strValue = rbi.Value;
                rbi.Value = "";
                if (strValue != "")
                {
                    ElementValueChangedEvent();
                }
            }
            else
            {
                ElementValue.RunningValue = "";
            }
        }

        /// <summary>
        /// Select (check the radio button by number) the radiobutton that has this value.
        /// </summary>
        /// <param name="iValue">The value to look for</param>
        internal override void ElementSelect(int iValue)
        {
            ITInputRadiobutton_Control rbi = Control as ITInputRadiobutton_Control;
            if (rbi != null)
            {
                // The integer is passed as text, so the control chooses the button by that number.
                rbi.Value = iValue.ToString();
            }
        }

        /// <summary>
        /// Set the focus to this element and all contained elements
        /// </summary>
        internal override void ElementSetFocus()
        {
            // Focus goes to the checked button, or to the first button when none is checked.
            if (listButtons.GetCount() > 0)
            {
                ITInputRadiobuttonItem rbiFocus = GetFocusedContainedElement() as ITInputRadiobuttonItem;
                if (rbiFocus != null)
                {
                    rbiFocus.ElementSetFocus();
                }
            }
        }

        internal override void ElementLoseFocusEvent()
        {
            base.ElementLoseFocusEvent();
            // Passing null removes focus from every button that still has it, and no button gains
            // focus.
            SetFocusWithinRadioGroup(null);
        }

        internal void SetFocusWithinRadioGroup(ITInputRadiobuttonItem rbiFocus)
        {
            foreach (ITInputRadiobuttonItem rbi in listButtons)
            {
                // Only the button matching rbiFocus ends with focus. Buttons that already have the
                // correct state are left alone, which avoids repeated focus events.
                if ((rbi.HasFocus()) && (!rbi.Equals(rbiFocus)))
                {   // rbi has focus but isn't the new focus
                    rbi.ElementRemoveFocus();
                }
                else if ((!rbi.HasFocus()) && (rbi.Equals(rbiFocus)))
                {   // newly focused rbi doesn't have focus.
                    rbi.ElementSetFocus();
                }
            }
        }

        /// <summary>
        /// Move focus between radio buttons
        /// </summary>
        /// <param name="bForward">TRUE to move forward in the list of radiobuttons, otherwise FALSE for backward</param>
        internal void MoveFocusWithinRadioGroup(bool bForward)
        {
            ITMultiPrompt promptParent = _Parent as ITMultiPrompt;
            if (promptParent != null)
            {
                ITElement elFocus = promptParent.GetFocus();
                int iStart = listButtons.IndexOf(elFocus);
                // The prompt's focused element may not be one of these buttons, for example when
                // focus is tracked on the group itself. In that case the button that reports focus
                // is used as the start, and its focus is removed before moving on.
                if (iStart < 0)
                {   // Not sure which button has focus, search through them all and remove focus from the one that has it.
                    for (int i = 0; i < listButtons.GetCount(); i++)
                    {
                        ITInputRadiobuttonItem rbiSearch = listButtons.GetAt(i) as ITInputRadiobuttonItem;
                        if (rbiSearch.HasFocus())
                        {
                            rbiSearch.ElementRemoveFocus();
                            iStart = i;
                            break;
                        }
                    }
                }
                // If no button has focus, iStart stays -1 and nothing moves.
                if (iStart >= 0)
                {   // iStart is the index of the currently focused input
                    // The do/while always advances at least once, so focus never stays on the
                    // starting button when another usable one exists. If every other button is
                    // hidden or disabled, the loop stops when it wraps back to iStart and focus
                    // returns to the button it started from.
                    int index = iStart;
                    ITInputRadiobuttonItem rbiMoveFocus;
                    do
                    {
                        if (bForward)
                        {
                            index++;
                        }
                        else
                        {
                            index--;
                        }
                        // example: 4 total rbis, currently focused on rbi[3]. past the last index? go back to the front item (0)
                        if (index < 0)
                        {
                            index = (listButtons.GetCount() - 1);
                        }
                        else if (index >= listButtons.GetCount())
                        {
                            index = 0;
                        }
                        // Found the rbi? Is it visible and not disabled? Use this one.
                        ITInputRadiobuttonItem rbiNext = listButtons.GetAt(index) as ITInputRadiobuttonItem;
                        // Hidden or disabled buttons are skipped, so the arrow keys only land on
                        // buttons the user can act on. A null entry (an element that is not a
                        // radio button item) is also skipped.
                        if ((rbiNext != null) && (!rbiNext.ElementHidden.RunningValue) && (!rbiNext.ElementDisabled.RunningValue))
                        {
                            break;
                        }
                    } while (index != iStart);  // stop once we've hit the starting point
                    // move focus to this (new) rbi in the prompt
                    rbiMoveFocus = listButtons.GetAt(index) as ITInputRadiobuttonItem;
                    if (rbiMoveFocus != null)
                    {
                        // The prompt's focus record, the button's own focus and the checked state
                        // are all updated, so keyboard navigation also changes the selected
                        // answer.
                        promptParent.SetFocus(rbiMoveFocus);
                        rbiMoveFocus.ElementSetFocus();
                        CheckButtonWithinRadioGroup(rbiMoveFocus);
                    }
                }
            }
        }

        internal void CheckButtonWithinRadioGroup(ITInputRadiobuttonItem rbiCheck)
        {   // Remove the check from every item except the provided check
            foreach (ITInputRadiobuttonItem rbi in listButtons)
            {
                if (!rbi.Equals(rbiCheck))
                {
                    rbi.SetCheck(false);
                }
            }
            foreach (ITInputRadiobuttonItem rbi in listButtons)
            {
                if (ReferenceEquals(rbi, rbiCheck))
                {
                    rbi.SetCheck(true);
                }
            }
        }
        #endregion
        #region Control Support

        /// <summary>
        /// Perform the PostInPromptScripts, in this case, we need to get the value from the control.
        /// </summary>
        /// <param name="strValidationErrorMessage">The validation error message if any</param>
        /// <returns>True if properly validated, false if not</returns>
        internal override bool PostInPromptScripts(out string strValidationErrorMessage)
        {
            bool bRc = true;
            strValidationErrorMessage = "";
            ITInputRadiobutton_Control rbcControl = Control as ITInputRadiobutton_Control;
            if (rbcControl != null)
            {
                // The answer is taken from the control when scripts run after the prompt. This
                // always validates.
                ElementValue.RunningValue = rbcControl.Value;
            }
            return bRc;
        }

        /// <summary>
        /// Paint (or draw) the contained radio buttons
        /// </summary>
        internal override void DirectPaint(object PaintObject)
        {
            // Hidden groups paint nothing. Buttons without a radio item control are skipped.
            if (ElementHidden.RunningValue == false)
            {
                foreach (ITInputRadiobuttonItem rbi in listButtons)
                {
                    ITInputRadiobuttonItem_Control rbip = rbi.Control as ITInputRadiobuttonItem_Control;
                    if (rbip != null)
                    {
                        rbip.DrawElement(PaintObject);
                    }
                }
            }
        }

        /// <summary>
        /// Force each contained radio button to repaint itself
        /// </summary>
        internal override void ForceRepaint()
        {
            foreach (ITInputRadiobuttonItem rbi in listButtons)
            {
                ITInputRadiobuttonItem_Control rbip = rbi.Control as ITInputRadiobuttonItem_Control;
                if (rbip != null)
                {
                    rbip.ForceRepaint();
                }
            }
        }

        /// <summary>
        /// Force each contained radio button to repaint itself before repositioning occurs
        /// </summary>
        internal override void BeforeRepositionElement()
        {
            foreach (ITInputRadiobuttonItem rbi in listButtons)
            {
                rbi.ForceRepaint();
            }
        }

        /// <summary>
        /// Reposition the control.  This normally occurs when the client area changes and something needs to move
        /// </summary>
        internal override void RepositionElement()
        {
            foreach (ITInputRadiobuttonItem rbi in listButtons)
            {
                rbi.RepositionElement();
            }
        }

        /// <summary>
        /// If the element is destroyed and then recreated (which happens sometimes when going back and forth between prompts)
        /// This enables recreation to work properly.  Each radio button needs to reinitialize.
        /// </summary>
        internal override void ElementRecreated()
        {
            ITInputRadiobutton_Control rbcControl = Control as ITInputRadiobutton_Control;
            if (rbcControl != null)
            {
                // The group control is reinitialized before the buttons are recreated.
                rbcControl.Initialize();
            }
            foreach (ITInputRadiobuttonItem rbi in listButtons)
            {
                rbi.ElementRecreated();
            }
        }

        /// <summary>
        /// Destroy the controls of all of the contained elements.
        /// </summary>
        public override void DestroyControl()
        {
            // The buttons' controls are destroyed before the group's own control.
            foreach (ITInputRadiobuttonItem rbi in listButtons)
            {
                rbi.DestroyControl();
            }
            base.DestroyControl();
        }

        internal override void RecalculatePosition()
        {
            foreach (ITInputRadiobuttonItem rbi in listButtons)
            {
                rbi.RecalculatePosition();
            }
        }

        internal override bool MouseDown(int X, int Y)
        {
            bool rc = false;
            foreach (ITInputRadiobuttonItem rbi in listButtons)
            {
                // Stops at the first button that takes the mouse-down, so only one button gets the
                // press.
                rc = rbi.MouseDown(X, Y);
                if (rc == true)
                {
                    break;
                }
            }
            return rc;
        }

        internal override bool MouseUp(int X, int Y)
        {
            // Every button gets the mouse-up, so a press started on one button can be released
            // anywhere. The result is always false.
            foreach (ITInputRadiobuttonItem rbi in listButtons)
            {
                rbi.MouseUp(X, Y);
            }
            return false;
        }

        internal override bool CheckClick(int X, int Y)
        {
            bool bCheckClick = false;
            foreach (ITInputRadiobuttonItem rbi in listButtons)
            {   // Check the item that got clicked (if clicked), and uncheck any previously checked
                // Only the first button that accepts the click is checked, and the rest are
                // cleared through CheckButtonWithinRadioGroup.
                bCheckClick = rbi.CheckClick(X, Y);
                if (bCheckClick)
                {
                    CheckButtonWithinRadioGroup(rbi);
                    break;
                }
            }
            return bCheckClick;
        }

        /// <summary>
        /// Key has been pressed and up event processed.
        /// </summary>
        /// <param name="Key">The key that was pressed.</param>
        internal override void KeyUp(SpecialKey Key)
        {
            bool bForward = true;

            // Only the up arrow moves backward. Every other key that reaches KeyUp moves focus
            // forward.
            if (Key == SpecialKey.UpArrow)
            {
                bForward = false;
            }
            MoveFocusWithinRadioGroup(bForward);
        }

        /// <summary>
        /// Respond to key press events that are not handled in the parent for the group.  Because radio button groups 
        /// need to receive key press events, this one is needed.
        /// </summary>
        /// <param name="Key">Key value being pressed</param>
        internal override void KeyPress(char Key)
        {   // \r means 'enter'
            // Enter runs the group's enter handling. Space checks the focused button. Other
            // characters are ignored. If no button has focus, space does nothing.
            if (Key == '\r')
            {
                EnterPressed();
            }
            else if (Key == ' ')
            {   // Space bar is same as 'Check'
                foreach (ITInputRadiobuttonItem rbi in listButtons)
                {
                    if (rbi.HasFocus())
                    {
                        CheckButtonWithinRadioGroup(rbi);
                        break;
                    }
                }
            }
        }
        #endregion
        #region Save/Load Support

        internal override void SaveCurrentValue(ArchiverSave save)
        {
            ITInputRadiobutton_Control rbcControl = Control as ITInputRadiobutton_Control;
            if (rbcControl != null)
            {
                save.WriteValue(ElementName.DesignValue, rbcControl.Value, "", "", null);
            }
        }
        #endregion
        #region Runtime Support

        internal override bool SetElementProperty(string strElementName, string strSubElementName, string strProperty, string strValue)
        {
            bool bRc;
            // An empty sub-element name means the property belongs to the group itself. Otherwise
            // the named button handles it, and an unknown button name returns false.
            if (strSubElementName.Length == 0)
            {
                bRc = base.SetElementProperty(strElementName, strSubElementName, strProperty, strValue);
            }
            else
            {   // Find the contained element with this name
                ITElement elContained = GetContainedElementByName(strSubElementName);
                if (elContained != null)
                {   // Ok found it.  Set the property
                    // The button is passed its own name with an empty sub-name, so it handles the
                    // call as a property of itself.
                    bRc = elContained.SetElementProperty(strSubElementName, "", strProperty, strValue);
                }
                else
                {
                    bRc = false;
                }
            }
            return bRc;
        }

        internal override bool GetElementProperty(string strElementName, string strSubElementName, string strProperty, ref string strValue)
        {
            bool bRc;
            if (strSubElementName.Length == 0)
            {   // This element
                bRc = base.GetElementProperty(strElementName, strSubElementName, strProperty, ref strValue);
            }
            else
            {   // Find the contained element with this name
                ITElement elContained = GetContainedElementByName(strSubElementName);
                if (elContained != null)
                {   // Ok found it.  Get the property
                    bRc = elContained.GetElementProperty(strSubElementName, "", strProperty, ref strValue);
                }
                else
                {
                    bRc = false;
                }
            }
            return bRc;
        }

        protected override void CreatePropertyDispatch()
        {
            base.CreatePropertyDispatch();
            // Keys are lower case and are looked up in the dictionaries, while _listProperties
            // holds the names for display. Adding the same key twice to a dictionary throws, so
            // these must not repeat keys added by the base class.
            _dicSetProperty.Add("hidden", SetHiddenProperty);
            _dicGetProperty.Add("hidden", GetHiddenProperty);
            _listProperties.Add("Hidden");
            _dicSetProperty.Add("enabled", SetEnabledProperty);
            _dicGetProperty.Add("enabled", GetEnabledProperty);
            _listProperties.Add("Enabled");
            _dicSetProperty.Add("value", SetValueProperty);
            _dicGetProperty.Add("value", GetValueProperty);
            _listProperties.Add("Value");
            _dicSetProperty.Add("defaultmode", SetDefaultModeProperty);
            _dicGetProperty.Add("defaultmode", GetDefaultModeProperty);
            _listProperties.Add("DefaultMode");
            _dicSetProperty.Add("defaultresponse", SetDefaultResponseProperty);
            _dicGetProperty.Add("defaultresponse", GetDefaultResponseProperty);
            _listProperties.Add("DefaultResponse");
            _dicSetProperty.Add("validateonlosefocus", SetValidateOnLoseFocusProperty);
            _dicGetProperty.Add("validateonlosefocus", GetValidateOnLoseFocusProperty);
            _listProperties.Add("ValidateOnLoseFocus");
            _dicSetProperty.Add("afterenter", SetAfterEnterProperty);
            _dicGetProperty.Add("afterenter", GetAfterEnterProperty);
            _listProperties.Add("AfterEnter");
        }

        internal override bool SetValueProperty(string strElementName, string strSubElementName, string strValue)
        {
            ITInputRadiobutton_Control rbcControl = Control as ITInputRadiobutton_Control;
            if (rbcControl != null)
            {
                // The control is updated first, then the base stores the value. Without a control,
                // only the base runs.
                rbcControl.Value = strValue;
            }
            return base.SetValueProperty(strElementName, strSubElementName, strValue);
        }

        internal override bool GetValueProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            ITInputRadiobutton_Control rbcControl = Control as ITInputRadiobutton_Control;
            if (rbcControl != null)
            {
                // The running value is refreshed from the control before the base reads it, so
                // scripts see the button that is currently checked.
                ElementValue.RunningValue = rbcControl.Value;
            }
            return base.GetValueProperty(strElementName, strSubElementName, ref strValue);
        }

        internal bool SetDefaultModeProperty(string strElementName, string strSubElementName, string strValue)
        {
            // The text is converted to an integer and cast to the enum without a range check.
            // Values outside DefaultModes fall to the default branch in Activate.
            DefaultMode.RunningValue = (DefaultModes)GlobalHelpers.SafeInt(strValue);
            return (true);
        }

        internal bool GetDefaultModeProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = ((int)DefaultMode.RunningValue).ToString();
            return (true);
        }

        internal bool SetDefaultResponseProperty(string strElementName, string strSubElementName, string strValue)
        {
            DefaultResponse.RunningValue = strValue;
            return (true);
        }

        internal bool GetDefaultResponseProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = DefaultResponse.RunningValue;
            return (true);
        }

        internal bool SetValidateOnLoseFocusProperty(string strElementName, string strSubElementName, string strValue)
        {
            // Zero means false and any other integer means true. It reads back as "0" or "1".
            ValidateOnLoseFocus.RunningValue = ((GlobalHelpers.SafeInt(strValue) == 0) ? false : true);
            return (true);
        }

        internal bool GetValidateOnLoseFocusProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = ((ValidateOnLoseFocus.RunningValue == false) ? "0" : "1");
            return (true);
        }

        internal bool SetAfterEnterProperty(string strElementName, string strSubElementName, string strValue)
        {
            // The text is cast to AfterActions without a range check.
            AfterEnterAction.RunningValue = (AfterActions)GlobalHelpers.SafeInt(strValue);
            return (true);
        }

        internal bool GetAfterEnterProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = ((int)AfterEnterAction.RunningValue).ToString();
            return (true);
        }

        /// <summary>
        /// Set the reponse for a dbserver prompt (from the client)
        /// </summary>
        /// <param name="saPromptElement">The name of the prompt and element within the prompt</param>
        /// <param name="strValue">The value</param>
        /// <returns>True if the value was set, false if not</returns>
        public override bool SetResponse(string[] saPromptElement, string strValue)
        {
            ITInputRadiobutton_Control rbcControl = Control as ITInputRadiobutton_Control;
            if (rbcControl != null)
            {
                // The control is updated before the base records the response, so the answer on
                // screen matches.
                rbcControl.Value = strValue;
            }
            return base.SetResponse(saPromptElement, strValue);
        }

        /// <summary>
        /// Get the reponse for a dbserver prompt (from the client)
        /// </summary>
        /// <param name="saPromptElement">The name of the prompt and element within the prompt</param>
        /// <param name="strValue">The value</param>
        /// <returns>True if the value was retrieved, false if not</returns>
        public override bool GetResponse(string[] saPromptElement, ref string strValue)
        {
            ITInputRadiobutton_Control rbcControl = Control as ITInputRadiobutton_Control;
            if (rbcControl != null)
            {
                // The running value is refreshed from the control before the base returns it.
                ElementValue.RunningValue = rbcControl.Value;
            }
            return base.GetResponse(saPromptElement, ref strValue);
        }
        #endregion
    }
}
