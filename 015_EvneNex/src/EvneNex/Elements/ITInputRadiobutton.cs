/*
 * A radio-button group input element that owns a list of item elements and passes layout,
 * painting, show/enable, focus, mouse and keyboard work on to each item. The group's answer lives
 * in two places, the group control's Value and ElementValue.RunningValue, and several methods copy
 * one into the other before reading or after writing. Construction creates the typed properties,
 * registers them for save/load and builds the property dispatch tables. Loading, copying and
 * UpdateContainer rebuild or revisit the item list and then call SetRadioButton on every item so
 * each item is linked back to this group. Activate chooses the starting value from DefaultMode and
 * only then activates the items.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PelmeRia.Elements;
using NorsaTec;
using EvneNex.Archiver;
using EvneNex.Prompts;

namespace EvneNex.Elements
{
    /// <summary>
    /// Group element whose items are held in listButtons; checking one item through
    /// CheckButtonWithinRadioGroup unchecks all the others.
    /// </summary>
    public class ITInputRadiobutton : ITInput
    {
        #region Enumerations
        /// <summary>
        /// Visual styles for the group's buttons; each Description attribute supplies a readable
        /// label for the style.
        /// </summary>
        public enum RadiobuttonStyles
        {
            [Description("Left Check")]
            LeftCheck,
            [Description("Pushbutton")]
            PushButton,
            [Description("Right Check")]
            RightCheck
        }

        #endregion

        #region Public Members
        /// <summary>
        /// Response length in the design value, which SaveLength returns; it defaults to 1 and is
        /// evaluated again on each Activate.
        /// </summary>
        public ITPropertyType<int> ResponseLen;
        public ITPropertyType<RadiobuttonStyles> RadiobuttonStyle;
        public ITPropertyType<ButtonSettings.ButtonTypes> ButtonType;
        /// <summary>
        /// Every loop in this class enumerates this list as ITInputRadiobuttonItem, so it must hold
        /// only items of that type or the foreach cast throws.
        /// </summary>
        public ITElementList listButtons;
        #endregion

        #region constants
        /// <summary>
        /// Last segment of the dotted names that BuildTextPropertyName produces.
        /// </summary>
        private const String _TextPropertyName = "Text";
        #endregion


        #region Initialization
        internal ITInputRadiobutton(ITElement.ElementTypes eType, ITPrompt prParent)
            :
                base(eType, prParent)
        {
            // This adds ResponseLen, RadiobuttonStyle and ButtonType to the save list, so those
            // fields must already exist from InitializeMembers; otherwise null entries would be
            // registered.
            AddPropertiesToSaveList();
            // Builds the name-to-delegate tables that SetElementProperty and GetElementProperty in
            // the base use to route scripted property access.
            CreatePropertyDispatch();
        }

        protected override void InitializeMembers()
        {
            base.InitializeMembers();

            ResponseLen = new ITPropertyType<int>("ResponseLength", 1, this);

            RadiobuttonStyle = new ITPropertyType<RadiobuttonStyles>("RadiobuttonStyle", RadiobuttonStyles.LeftCheck, this);
            ButtonType = new ITPropertyType<ButtonSettings.ButtonTypes>("ButtonType", ButtonSettings.ButtonTypes.FlatButton, this);

            // The list is created with this group as its owner, and the items are added later by
            // LoadSpecialObject or CopyElementData.
            listButtons = new ITElementList(this);
        }

        protected override void AddPropertiesToSaveList()
        {
            base.AddPropertiesToSaveList();

            // These three join the base properties so they are saved and loaded with the element;
            // the item list is not in this list and is read by LoadSpecialObject instead.
            listSaveLoadProperties.Add(ResponseLen);
            listSaveLoadProperties.Add(RadiobuttonStyle);
            listSaveLoadProperties.Add(ButtonType);
        }

        protected override void CopyElementData(ITElement old)
        {
            base.CopyElementData(old);
            // When the source is a different element type, only the base data is copied and the
            // item list stays as it is.
            ITInputRadiobutton itSource = old as ITInputRadiobutton;
            if (itSource != null)
            {
                // Each property gets a new object built from the source's, rather than sharing the
                // source instance, and the new object is owned by this element.
                ResponseLen = new ITPropertyType<int>(itSource.ResponseLen, this);

                RadiobuttonStyle = new ITPropertyType<RadiobuttonStyles>(itSource.RadiobuttonStyle, this);
                ButtonType = new ITPropertyType<ButtonSettings.ButtonTypes>(itSource.ButtonType, this);

                // Items are copied into this element's prompt (Parent), and the SetRadioButton
                // loop that follows links each copied item to this group.
                listButtons.CopyElements(itSource.listButtons, Parent);
                // the new buttons need to have radio buttons set - they don't right now
                foreach (ITInputRadiobuttonItem rbi in listButtons)
                {
                    rbi.SetRadioButton(this);
                }
            }
        }

        /// <summary>
        /// Reads the items from a child archive of the current node, closes that archive, then
        /// relinks each item to the group. The result is always true.
        /// </summary>
        internal override bool LoadSpecialObject(ArchiverLoad load, string strNode)
        {
            bool bRetVal = true;
            // The child archive is closed right after the list loads so the outer archive can
            // continue from its own position.
            ArchiverLoad archiveElements = load.CreateFromElement();
            listButtons.Load(archiveElements, _Parent);
            archiveElements.CloseArchive();

            // the buttons need to have radio buttons set - loading doesn't handle that
            foreach (ITInputRadiobuttonItem rbi in listButtons)
            {
                rbi.SetRadioButton(this);
            }

            return bRetVal;
        }
        #endregion

        #region Contained Elements

        /// <summary>
        /// Builds "prompt.element.item.Text". Example: prompt "P1", an empty strElementName, design
        /// name "Grp" and item "Opt2" give "P1.Grp.Opt2.Text". Only an empty string falls back to
        /// the design name; null is not equal to "" and concatenates as nothing, giving
        /// "P1..Opt2.Text".
        /// </summary>
        public string BuildTextPropertyName(ITInputRadiobuttonItem rbi, string strElementName)
        {
            // construct the data string
            if (strElementName == "")
            {
                strElementName = ElementName.DesignValue;
            }
            return Parent.PromptName.DesignValue + "." + strElementName + "." + rbi.ElementName.DesignValue + "." + _TextPropertyName;
        }

        /// <summary>
        /// Enumerating the group yields its items, not the group itself.
        /// </summary>
        public override System.Collections.IEnumerator GetEnumerator()
        {
            return listButtons.GetEnumerator();
        }
        public override bool GetNextContainedElement(ref System.Collections.IEnumerator eEnumerator, ref ITElement element)
        {
            return listButtons.GetNextElement(ref eEnumerator, ref element);
        }
        /// <summary>
        /// Returns null when the group has no items.
        /// </summary>
        public override ITElement GetFirstContainedElement()
        {
            ITElement itRetVal = null;
            if (listButtons.GetCount() > 0)
            {
                itRetVal = listButtons.GetAt(0);
            }
            return itRetVal;
        }
        /// <summary>
        /// Returns the first item whose control reports Checked; if none is checked, it returns the
        /// first item, and on an empty list it returns null. Items that have no item control are
        /// skipped in the checked search.
        /// </summary>
        public override ITElement GetFocusedContainedElement()
        {
            ITElement itRetVal = null;
            foreach (ITInputRadiobuttonItem rbi in listButtons)
            {
                ITInputRadiobuttonItem_Control rbc = rbi.Control as ITInputRadiobuttonItem_Control;
                if (rbc != null && rbc.Checked)
                {
                    itRetVal = rbi;
                    break;
                }
            }
            if (itRetVal == null && listButtons.GetCount() > 0)
            {
                itRetVal = listButtons.GetAt(0);
            }
            return itRetVal;
        }
        /// <summary>
        /// Relinks every item to this group, the same step that loading and copying perform.
        /// </summary>
        internal override void UpdateContainer()
        {
            foreach (ITInputRadiobuttonItem rbi in listButtons)
            {
                rbi.SetRadioButton(this);
            }
        }

        /// <summary>
        /// On any exception the error is logged and the names gathered so far are returned, so the
        /// caller may get a partial list but never null.
        /// </summary>
        public override List<string> GetContainedElementNames()
        {
            List<string> astrRetVal = new List<string>();
            try
            {
                foreach (ITInputRadiobuttonItem rbi in listButtons)
                {
                    astrRetVal.Add(rbi.ElementName.DesignValue);
                }

            }
            catch (Exception e)
            {
                ErrorLogging.LogException(e);
            }

            return astrRetVal;
        }

        public override ITElement GetContainedElementByName(string ElementName)
        {
            return listButtons.GetElementByName(ElementName);
        }
        #endregion

        #region Process
        /// <summary>
        /// Saved length comes from the design value, not the evaluated running value.
        /// </summary>
        internal override int SaveLength()
        {
            return ResponseLen.DesignValue; // get length
        }

        /// <summary>
        /// At program start the running values for default mode, default response and after-enter
        /// action are reset from their design values, which drops any changes a script made
        /// earlier.
        /// </summary>
        internal override void ClientStartProgram()
        {
            base.ClientStartProgram();
            DefaultMode.RunningValue = DefaultMode.DesignValue;
            DefaultResponse.RunningValue = DefaultResponse.DesignValue;
            AfterEnterAction.RunningValue = AfterEnterAction.DesignValue;
        }

        /// <summary>
        /// Base activation, property evaluation and the choice of starting value happen only when
        /// Control is a group control; positioning, item activation and show/enable below run in
        /// every case.
        /// </summary>
        internal override void Activate()
        {
            ITInputRadiobutton_Control radiobutton = Control as ITInputRadiobutton_Control;
            if (radiobutton != null)
            {
                base.Activate();
                ResponseLen.EvaluateProperty(_Parent.Program, _Parent);
                ButtonType.EvaluateProperty(_Parent.Program, _Parent);
                // Unlike ResponseLen and ButtonType, these two use the IfScriptOnly evaluation
                // call.
                DefaultMode.EvaluatePropertyIfScriptOnly(_Parent.Program, _Parent);
                DefaultResponse.EvaluatePropertyIfScriptOnly(_Parent.Program, _Parent);
                radiobutton.Initialize();

                // check the default mode
                switch (DefaultMode.RunningValue)
                {
                    case DefaultModes.UseDefaultResponse:
                    default:
                        radiobutton.Value = DefaultResponse.RunningValue;   // start with the default response
                        ElementValue.RunningValue = DefaultResponse.RunningValue;
                        break;
                    case DefaultModes.DefaultToLast:
                        // DefaultToLast starts from LastSavedResponse and writes it to both the
                        // control and ElementValue.
                        radiobutton.Value = LastSavedResponse;              // start with what we have
                        ElementValue.RunningValue = LastSavedResponse;
                        break;
                    // DefaultToPending keeps the pending ElementValue if the multi-prompt has
                    // initialized since its last save, and otherwise starts empty. When the parent
                    // is not an ITMultiPrompt, neither the control nor ElementValue is touched in
                    // this branch.
                    case DefaultModes.DefaultToPending:
                        ITMultiPrompt multiPrompt = _Parent as ITMultiPrompt;
                        if (multiPrompt != null)
                        {
                            if (multiPrompt.HasInitializedSinceSave)
                            {
                                radiobutton.Value = ElementValue.RunningValue;
                            }
                            else
                            {
                                radiobutton.Value = ""; // start empty
                                ElementValue.RunningValue = "";
                            }
                        }
                        break;
                    // PendingOrLast tries three sources in turn: the pending value if the prompt
                    // has initialized since its save, then LastSavedResponse if LastValueSet, and
                    // otherwise DefaultResponse. Like the branch above, this branch does nothing
                    // when the parent is not an ITMultiPrompt.
                    case DefaultModes.PendingOrLast:
                        ITMultiPrompt multiPrompt2 = _Parent as ITMultiPrompt;
                        if (multiPrompt2 != null)
                        {
                            if (multiPrompt2.HasInitializedSinceSave)
                            {
                                radiobutton.Value = ElementValue.RunningValue;
                            }
                            else if (LastValueSet)
                            {
                                radiobutton.Value = LastSavedResponse;  // start with what we have
                                ElementValue.RunningValue = LastSavedResponse;
                            }
                            else
                            {
                                radiobutton.Value = DefaultResponse.RunningValue;   // use the default response if the prompt is new
                                ElementValue.RunningValue = DefaultResponse.RunningValue;
                            }
                        }
                        break;
                }
            }
            // Positions are recalculated before the items activate, and the enable/show calls come
            // after item activation so the group's running hidden and disabled flags are pushed
            // onto the activated items.
            RecalculatePosition();
            foreach (ITInputRadiobuttonItem rbi in listButtons)
            {
                rbi.Activate();
            }
            SetControlState();
            ElementEnable((bool)!ElementDisabled.RunningValue);
            ElementShow((bool)!ElementHidden.RunningValue);
            // Marks the element as activated.
            _bHasActivated = true;
        }
        internal override void DetermineLayoutFromPrompt(Size szScreenSize, Size szClientSize)
        {
            foreach (ITInputRadiobuttonItem rbi in listButtons)
            {
                rbi.DetermineLayoutFromPrompt(szScreenSize, szClientSize);
            }
        }
        internal override void SetControlState()
        {
            foreach (ITInputRadiobuttonItem rbi in listButtons)
            {
                rbi.SetControlState();
            }
        }
        /// <summary>
        /// Stores the flag, refreshes state, focus acceptance and painting for the group, then
        /// hides or shows each item with the same flag.
        /// </summary>
        internal override void ElementShow(Boolean bShow)
        {
            ElementHidden.RunningValue = !bShow;
            SetControlState();
            SetAcceptFocus();
            ForceRepaint();
            // element hide/show the buttons
            foreach (ITInputRadiobuttonItem rbi in listButtons)
            {
                rbi.ElementShow(bShow);
            }
        }

        /// <summary>
        /// Works like ElementShow but for the disabled flag: the group flag is set first, and the
        /// items follow it.
        /// </summary>
        internal override void ElementEnable(Boolean bEnable)
        {
            ElementDisabled.RunningValue = !bEnable;
            SetControlState();
            SetAcceptFocus();
            ForceRepaint();
            // element enable/disable the buttons
            foreach (ITInputRadiobuttonItem rbi in listButtons)
            {
                rbi.ElementEnable(bEnable);
            }
        }
        /// <summary>
        /// With a group control, only the control is cleared, and a change event fires only when
        /// the old value was non-empty, so clearing an already empty group raises no event. Without
        /// a control, ElementValue is cleared directly and no event fires.
        /// </summary>
        internal override void ElementClear()
        {
            ITInputRadiobutton_Control radiobutton = Control as ITInputRadiobutton_Control;
            if (radiobutton != null)
            {
                String strOldValue = radiobutton.Value;
                radiobutton.Value = "";
                if (strOldValue != "")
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
        /// Selection is passed as the decimal text of the number, so 2 sets Value "2"; without a
        /// group control this call has no effect.
        /// </summary>
        internal override void ElementSelect(int iValue)
        {
            ITInputRadiobutton_Control radiobutton = Control as ITInputRadiobutton_Control;
            if (radiobutton != null)
            {
                radiobutton.Value = iValue.ToString();
            }
        }

        /// <summary>
        /// Focus goes to the checked item, or to the first item when none is checked; an empty
        /// group does nothing.
        /// </summary>
        internal override void ElementSetFocus()
        {
            if (listButtons.GetCount() > 0)
            {
                ITInputRadiobuttonItem rbiFocused = GetFocusedContainedElement() as ITInputRadiobuttonItem;
                if (rbiFocused != null)
                {
                    rbiFocused.ElementSetFocus();
                }
            }
        }

        internal override void ElementLoseFocusEvent()
        {
            base.ElementLoseFocusEvent();
            // Passing null takes focus away from every item in the group.
            SetFocusWithinRadioGroup(null);
        }

        /// <summary>
        /// Leaves focus only on rbiFocus: each other item that has focus loses it, and rbiFocus
        /// gains focus if it lacks it. With null, only the removals happen.
        /// </summary>
        internal void SetFocusWithinRadioGroup(ITInputRadiobuttonItem rbiFocus)
        {
            foreach (ITInputRadiobuttonItem rbi in listButtons)
            {
                if (rbi.HasFocus() && !rbi.Equals(rbiFocus))
                {
                    rbi.ElementRemoveFocus();
                }
                else if (!rbi.HasFocus() && rbi.Equals(rbiFocus))
                {
                    rbi.ElementSetFocus();
                }
            }
        }

        /// <summary>
        /// Arrow-key movement with wrap-around. Example: items 0..2, focus on 2, forward gives 0;
        /// if item 0 is hidden or disabled, the search continues to 1. The item reached is focused
        /// in the prompt and also checked, so moving with the arrows changes the selection.
        /// </summary>
        internal void MoveFocusWithinRadioGroup(Boolean bForward)
        {
            ITMultiPrompt multiPrompt = _Parent as ITMultiPrompt;
            if (multiPrompt != null)
            {
                ITElement elementWithFocus = multiPrompt.GetFocus();
                // turn off focus on the last radio button
                int iIndex = listButtons.IndexOf(elementWithFocus);
                // When the prompt's focused element is not an item, the first item that still
                // holds focus is stripped of it and becomes the start. If no item holds focus,
                // iIndex stays negative and nothing moves.
                if (iIndex < 0) // subject element is not within the radio group
                {
                    // strip focus from elements which don't matter
                    for (int i = 0; i < listButtons.GetCount(); ++i)
                    {
                        ITInputRadiobuttonItem rbi = listButtons.GetAt(i) as ITInputRadiobuttonItem;
                        if (rbi.HasFocus())
                        {
                            rbi.ElementRemoveFocus();
                            iIndex = i;
                            break;
                        }
                    }
                }
                if (iIndex >= 0)
                {
                    // sets the focus to the next radio button
                    int iOrigIndex = iIndex;
                    // After one full cycle the loop stops back at the start index, so if no other
                    // item is visible and enabled, focus and check return to the original item.
                    do
                    {
                        if (bForward)
                            ++iIndex;
                        else
                            --iIndex;
                        if (iIndex < 0)
                            iIndex = listButtons.GetCount() - 1;
                        else if (iIndex >= listButtons.GetCount())
                            iIndex = 0;
                        ITInputRadiobuttonItem rbi = listButtons.GetAt(iIndex) as ITInputRadiobuttonItem;
                        if (rbi != null)
                        {
                            if (!rbi.ElementHidden.RunningValue && !rbi.ElementDisabled.RunningValue)
                            {
                                break;
                            }
                        }
                    } while (iIndex != iOrigIndex);
                    ITInputRadiobuttonItem rbiFocus = listButtons.GetAt(iIndex) as ITInputRadiobuttonItem;
                    if (rbiFocus != null)
                    {
                        multiPrompt.SetFocus(rbiFocus);
                        rbiFocus.ElementSetFocus();
                        CheckButtonWithinRadioGroup(rbiFocus);
                    }
                }
            }
        }

        /// <summary>
        /// Two passes: the first unchecks every item other than rbiCheck, and the second checks
        /// rbiCheck itself, which leaves at most one item checked. Passing null unchecks all items.
        /// </summary>
        internal void CheckButtonWithinRadioGroup(ITInputRadiobuttonItem rbiCheck)
        {
            // nuke any other check
            foreach (ITInputRadiobuttonItem rbi in listButtons)
            {
                if (!rbi.Equals(rbiCheck))
                {
                    rbi.SetCheck(false);
                }
            }
            foreach (ITInputRadiobuttonItem rbi in listButtons)
            {
                if (rbi == rbiCheck)
                {
                    rbi.SetCheck(true);
                }
            }
        }

        /// <summary>
        /// Copies the control's value into ElementValue. This method never sets a validation
        /// message and always returns true.
        /// </summary>
        internal override bool PostInPromptScripts(out string strValidationErrorMessage)
        {
            bool bExitNow = true;
            strValidationErrorMessage = "";

            ITInputRadiobutton_Control radiobutton = Control as ITInputRadiobutton_Control;
            if (radiobutton != null)
            {
                ElementValue.RunningValue = radiobutton.Value;
            }

            return bExitNow;
        }
        #endregion

        #region core methods
        /// <summary>
        /// Paints each item through its own control, but only while the group is not hidden; items
        /// without an item control are skipped.
        /// </summary>
        internal override void DirectPaint(object PaintObject)
        {
            if (ElementHidden.RunningValue == false)
            {
                foreach (ITInputRadiobuttonItem rbi in listButtons)
                {
                    ITInputRadiobuttonItem_Control rbc = rbi.Control as ITInputRadiobuttonItem_Control;
                    if (rbc != null)
                    {
                        rbc.DrawElement(PaintObject);
                    }
                }
            }
        }

        /// <summary>
        /// The group has nothing of its own to repaint, so each item control repaints itself.
        /// </summary>
        internal override void ForceRepaint()
        {
            foreach (ITInputRadiobuttonItem rbi in listButtons)
            {
                ITInputRadiobuttonItem_Control rbc = rbi.Control as ITInputRadiobuttonItem_Control;
                if (rbc != null)
                {
                    rbc.ForceRepaint();
                }
            }
        }
        #endregion

        #region Control event methods (UI)
        /// <summary>
        /// Before repositioning, each item repaints through the item element's own ForceRepaint
        /// rather than through its control.
        /// </summary>
        internal override void BeforeRepositionElement()
        {
            foreach (ITInputRadiobuttonItem rbi in listButtons)
            {
                rbi.ForceRepaint();
            }
        }
        internal override void RepositionElement()
        {
            foreach (ITInputRadiobuttonItem rbi in listButtons)
            {
                rbi.RepositionElement();
            }
        }

        /// <summary>
        /// Reinitializes the group control if one exists, then lets each item rebuild its own.
        /// </summary>
        internal override void ElementRecreated()
        {
            ITInputRadiobutton_Control radiobutton = Control as ITInputRadiobutton_Control;
            if (radiobutton != null)
            {
                radiobutton.Initialize();
            }
            foreach (ITInputRadiobuttonItem rbi in listButtons)
            {
                rbi.ElementRecreated();
            }
        }

        /// <summary>
        /// Item controls are destroyed before the group's own control.
        /// </summary>
        public override void DestroyControl()
        {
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
        /// <summary>
        /// Items are tried in list order, and the first one that handles the press stops the
        /// search, so overlapping items favor the earlier one.
        /// </summary>
        internal override bool MouseDown(int X, int Y)
        {
            bool bRetVal = false;
            foreach (ITInputRadiobuttonItem rbi in listButtons)
            {
                bRetVal = rbi.MouseDown(X, Y);
                if (bRetVal)
                {
                    break;
                }
            }
            return bRetVal;
        }
        /// <summary>
        /// Every item sees the release whether or not it handled the press, and the group always
        /// reports the release as not handled.
        /// </summary>
        internal override bool MouseUp(int X, int Y)
        {
            foreach (ITInputRadiobuttonItem rbi in listButtons)
            {
                rbi.MouseUp(X, Y);
            }
            return false;
        }

        /// <summary>
        /// The first item that reports a hit becomes the checked item of the group, and the return
        /// value tells whether any item was hit.
        /// </summary>
        internal override bool CheckClick(int X, int Y)
        {
            bool bRetVal = false;
            foreach (ITInputRadiobuttonItem rbi in listButtons)
            {
                bRetVal = rbi.CheckClick(X, Y);
                if (bRetVal)
                {
                    CheckButtonWithinRadioGroup(rbi);
                    break;
                }
            }
            return bRetVal;
        }
        /// <summary>
        /// Only UpArrow moves backward; every other SpecialKey value moves focus forward.
        /// </summary>
        internal override void KeyUp(ITElement.SpecialKey Key)
        {
            Boolean bForward = true;
            if (Key == ITElement.SpecialKey.UpArrow)
            {
                bForward = false;
            }
            MoveFocusWithinRadioGroup(bForward);
        }

        /// <summary>
        /// Enter triggers EnterPressed; Space checks the item that currently has focus, and other
        /// characters are ignored.
        /// </summary>
        internal override void KeyPress(char Key)
        {
            if (Key == '\r')
            {
                this.EnterPressed();
            }
            else if (Key == ' ')
            {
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

        #region Properties
        /// <summary>
        /// An empty sub-element name targets the group itself. Otherwise the call goes to the named
        /// item, with the item's name as its element name and an empty sub-name. Example:
        /// ("Grp","Opt2","Hidden","1") becomes Opt2.SetElementProperty("Opt2","","Hidden","1"). An
        /// unknown item returns false, and strSubElementName must be non-null because its Length is
        /// read.
        /// </summary>
        internal override bool SetElementProperty(String strElementName, String strSubElementName,
            String strProperty, String strValue)
        {
            Boolean bRetVal = false;

            // if the subelement name is blank, set our own property
            if (strSubElementName.Length == 0)
            {
                bRetVal = base.SetElementProperty(strElementName, strSubElementName, strProperty, strValue);
            }
            else
            {
                // look for the contained element and set the value
                ITElement itActive = GetContainedElementByName(strSubElementName);
                if (itActive != null)
                {
                    bRetVal = itActive.SetElementProperty(strSubElementName, "", strProperty, strValue);
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// Uses the same routing as SetElementProperty, but reads instead of writes; strValue is
        /// left untouched when the item is not found.
        /// </summary>
        internal override bool GetElementProperty(String strElementName, String strSubElementName,
             String strProperty, ref String strValue)
        {
            Boolean bRetVal = false;

            // if the subelement name is blank, get our own property
            if (strSubElementName.Length == 0)
            {
                bRetVal = base.GetElementProperty(strElementName, strSubElementName, strProperty, ref strValue);
            }
            else
            {
                // look for the contained element and get the value
                ITElement itActive = GetContainedElementByName(strSubElementName);
                if (itActive != null)
                {
                    bRetVal = itActive.GetElementProperty(strSubElementName, "", strProperty, ref strValue);
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// Dispatch keys are lowercase, while _listProperties keeps the display spelling of each
        /// name; each entry pairs a setter with a getter under the same key.
        /// </summary>
        protected override void CreatePropertyDispatch()
        {
            base.CreatePropertyDispatch();

            _dicSetProperty.Add("hidden", new SetPropertyDelegate(this.SetHiddenProperty));
            _dicGetProperty.Add("hidden", new GetPropertyDelegate(this.GetHiddenProperty));
            _listProperties.Add("Hidden");

            _dicSetProperty.Add("enabled", new SetPropertyDelegate(this.SetEnabledProperty));
            _dicGetProperty.Add("enabled", new GetPropertyDelegate(this.GetEnabledProperty));
            _listProperties.Add("Enabled");

            _dicSetProperty.Add("value", new SetPropertyDelegate(this.SetValueProperty));
            _dicGetProperty.Add("value", new GetPropertyDelegate(this.GetValueProperty));
            _listProperties.Add("Value");

            _dicSetProperty.Add("defaultmode", new SetPropertyDelegate(this.SetDefaultModeProperty));
            _dicGetProperty.Add("defaultmode", new GetPropertyDelegate(this.GetDefaultModeProperty));
            _listProperties.Add("DefaultMode");

            _dicSetProperty.Add("defaultresponse", new SetPropertyDelegate(this.SetDefaultResponseProperty));
            _dicGetProperty.Add("defaultresponse", new GetPropertyDelegate(this.GetDefaultResponseProperty));
            _listProperties.Add("DefaultResponse");

            _dicSetProperty.Add("validateonlosefocus", new SetPropertyDelegate(this.SetValidateOnLoseFocusProperty));
            _dicGetProperty.Add("validateonlosefocus", new GetPropertyDelegate(this.GetValidateOnLoseFocusProperty));
            _listProperties.Add("ValidateOnLoseFocus");

            _dicSetProperty.Add("afterenter", new SetPropertyDelegate(this.SetAfterEnterProperty));
            _dicGetProperty.Add("afterenter", new GetPropertyDelegate(this.GetAfterEnterProperty));
            _listProperties.Add("AfterEnter");
        }

        /// <summary>
        /// Pushes the value to the control first, then lets the base store it.
        /// </summary>
        internal override bool SetValueProperty(String strElementName, String strSubElementName, String strValue)
        {
            ITInputRadiobutton_Control rb = Control as ITInputRadiobutton_Control;
            if (rb != null)
            {
                rb.Value = strValue;
            }
            return base.SetValueProperty(strElementName, strSubElementName, strValue);
        }

        /// <summary>
        /// Refreshes ElementValue from the control so the base returns what is currently on screen
        /// rather than a stale running value.
        /// </summary>
        internal override bool GetValueProperty(String strElementName, String strSubElementName, ref String strValue)
        {
            ITInputRadiobutton_Control rb = Control as ITInputRadiobutton_Control;
            if (rb != null)
            {
                ElementValue.RunningValue = rb.Value;
            }
            return base.GetValueProperty(strElementName, strSubElementName, ref strValue);
        }

        internal bool SetDefaultModeProperty(String strElementName, String strSubElementName, String strValue)
        {
            // The parsed integer is cast straight to DefaultModes without a range check; an
            // undefined number ends up in the default branch of Activate's switch.
            DefaultMode.RunningValue = (DefaultModes)NorsaTec.GlobalHelpers.SafeInt(strValue);
            return true;
        }

        internal bool GetDefaultModeProperty(String strElementName, String strSubElementName, ref String strValue)
        {
            strValue = ((int)DefaultMode.RunningValue).ToString();
            return true;
        }

        internal bool SetDefaultResponseProperty(String strElementName, String strSubElementName, String strValue)
        {
            DefaultResponse.RunningValue = strValue;
            return true;
        }

        internal bool GetDefaultResponseProperty(String strElementName, String strSubElementName, ref String strValue)
        {
            strValue = DefaultResponse.RunningValue;
            return true;
        }

        internal bool SetValidateOnLoseFocusProperty(String strElementName, String strSubElementName, String strValue)
        {
            // Any non-zero number enables validation: "1" gives true and "0" gives false.
            ValidateOnLoseFocus.RunningValue = (NorsaTec.GlobalHelpers.SafeInt(strValue) != 0);
            return true;
        }

        internal bool GetValidateOnLoseFocusProperty(String strElementName, String strSubElementName, ref String strValue)
        {
            // Written back as "1" or "0", matching the setter's input form.
            strValue = (ValidateOnLoseFocus.RunningValue ? "1" : "0");
            return true;
        }

        internal bool SetAfterEnterProperty(String strElementName, String strSubElementName, String strValue)
        {
            // Cast from the parsed integer without checking that it is a defined AfterActions
            // value.
            AfterEnterAction.RunningValue = (AfterActions)NorsaTec.GlobalHelpers.SafeInt(strValue);
            return true;
        }

        internal bool GetAfterEnterProperty(String strElementName, String strSubElementName, ref String strValue)
        {
            strValue = ((int)AfterEnterAction.RunningValue).ToString();
            return true;
        }

        /// <summary>
        /// Like SetValueProperty, the control is updated before the base handles the response.
        /// </summary>
        public override bool SetResponse(String[] saPromptElement, String strValue)
        {
            ITInputRadiobutton_Control rb = Control as ITInputRadiobutton_Control;
            if (rb != null)
            {
                rb.Value = strValue;
            }
            return base.SetResponse(saPromptElement, strValue);
        }

        /// <summary>
        /// Syncs ElementValue from the control before the base reads the response.
        /// </summary>
        public override bool GetResponse(String[] saPromptElement, ref String strValue)
        {
            ITInputRadiobutton_Control rb = Control as ITInputRadiobutton_Control;
            if (rb != null)
            {
                ElementValue.RunningValue = rb.Value;
            }
            return base.GetResponse(saPromptElement, ref strValue);
        }
        #endregion

    }
}
