/*
 * Manages a prompt screen that holds a list of elements: it creates and lays out their controls on
 * activation, routes mouse, key and focus events to them, and runs validation scripts before
 * accepting or escaping the prompt. Focus is one shared slot that is redirected to whichever multi
 * prompt the program reports as active, so subprompts and their parent share a focus element.
 * Validation results travel through global hardware flags (ValidationFailed,
 * ValidationFailedElement, ValidationFailedMessage): scripts and elements set them, and this class
 * resets them, reads them and moves focus to the failing element. Script-facing accessors resolve
 * elements by name and forward property, response and lookup calls to them.
 */
using NorsaTec;
using NorsaTec.ITHardwareBase;
using EvneNex.Archiver;
using EvneNex.CollectedData;
using EvneNex.Elements;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace EvneNex.Prompts
{
    /// <summary>
    /// A prompt whose content is an ordered element list; list order drives painting, tab order,
    /// initial focus and the reverse-order hit testing below.
    /// </summary>
    public class ITMultiPrompt : ITPrompt
    {

        /// <summary>
        /// Created in InitializeMembers; every other method assumes it is non-null, which holds
        /// once the constructor has run.
        /// </summary>
        public ITElementList listElements;

        /// <summary>
        /// Builds a new prompt with the same subprompt flag bound to NewProgram, copies this
        /// prompt's data and elements into it, then registers its save and visible properties.
        /// </summary>
        public override ITPrompt ClonePrompt(ITProgramCore NewProgram)
        {
            ITMultiPrompt clone = new ITMultiPrompt(NewProgram, SubPrompt.DesignValue);
            this.ePromptType = ITGlobalEnums.PromptType.MultiPrompt;
            clone.CopyPromptData(this);
            clone.AddPropertiesToSaveList();
            clone.AddPropertiesToVisibleList();
            return clone;
        }

        /// <summary>
        /// Needs listElements to already exist on this instance, which the constructor guarantees
        /// by calling InitializeMembers before any copy can happen.
        /// </summary>
        protected override void CopyPromptData(ITPrompt old)
        {
            base.CopyPromptData(old);
            // The cast assumes old is also an ITMultiPrompt; any other prompt type throws
            // InvalidCastException here.
            this.listElements.CopyElements(((ITMultiPrompt)old).listElements, this);
        }

        protected override void InitializeMembers()
        {
            base.InitializeMembers();

            listElements = new ITElementList(this);
            
        }


        /// <summary>
        /// InitializeMembers must run before the property lists are built so that listElements
        /// exists for any later copy or load.
        /// </summary>
        public ITMultiPrompt(ITProgramCore Program, bool bSubPrompt)
            : base(Program, bSubPrompt)
        {
            this.ePromptType = ITGlobalEnums.PromptType.MultiPrompt;
            InitializeMembers();

            AddPropertiesToSaveList();
            AddPropertiesToVisibleList();
        }

        /// <summary>
        /// Adds no properties beyond the base prompt's; the element list itself is loaded through
        /// LoadSpecialObject.
        /// </summary>
        protected override void AddPropertiesToSaveList()
        {
            base.AddPropertiesToSaveList();
        }


        protected override void AddPropertiesToVisibleList()
        {
            base.AddPropertiesToVisibleList();
        }

        /// <summary>
        /// Resolves a dotted path of two or three parts. For "Main.Name1.Sub" with PromptName
        /// "Main" (or "this", case-insensitive) it finds Name1, then tries Sub inside it and keeps
        /// Name1 if Sub is not found; a single-part name or a different first part returns null.
        /// </summary>
        public ITElement GetElementByName(string strElementName)
        {
            ITElement element = null;   

            String[] names = strElementName.Split('.');

            if (names.Count() >= 2)
            {
                if (string.Compare(names[0], PromptName.DesignValue, true) == 0 ||
                    string.Compare(names[0], "this", true) == 0)
                {
                    element = listElements.GetElementByName(names[1]);
                    if (names.Count() > 2 && element != null)
                    {
                        ITElement element2 = element.GetContainedElementByName(names[2]);
                        if (element2 != null)
                            element = element2;
                    }
                }
            }

            return element;
        }
        #region Focus Propert And Methods
        /// <summary>
        /// Backing store for the focus element; read and written only through the delegating
        /// accessors below so the active prompt's value is used.
        /// </summary>
        internal ITElement __CurrentFocusElement;

        /// <summary>
        /// Every focus read or write in this class goes through this property, so it touches the
        /// active multi prompt's field when that is a different prompt.
        /// </summary>
        private ITElement _CurrentFocusElement
        {
            get { return GetCurrentFocusElement(); }
            set { SetCurrentFocusElement(value); }
        }

        /// <summary>
        /// If the program's active prompt is another ITMultiPrompt, the call recurses into that
        /// prompt, which answers from its own field because it is itself active; otherwise this
        /// prompt's own field is returned.
        /// </summary>
        public ITElement GetCurrentFocusElement()
        {
            ITMultiPrompt promptActive = Program.ClientActivePrompt as ITMultiPrompt;

            if (promptActive != null && promptActive != this)
            {
                return promptActive.GetCurrentFocusElement();
            }
            else
            {
                return __CurrentFocusElement;
            }
        }

        /// <summary>
        /// Mirrors GetCurrentFocusElement: the value is stored on the active multi prompt, or on
        /// this one when it is active or the active prompt is not a multi prompt.
        /// </summary>
        public void SetCurrentFocusElement(ITElement el)
        {
            ITMultiPrompt promptActive = Program.ClientActivePrompt as ITMultiPrompt;

            if (promptActive != null && promptActive != this)
            {
                promptActive.SetCurrentFocusElement(el);
            }
            else
            {
                __CurrentFocusElement = el;
            }
        }
        #endregion

        #region Public Interface
        /// <summary>
        /// A top-level prompt not shown as a dialog anchors to the global screen and client sizes.
        /// Dialogs and subprompts use their container's size for both values, falling back to the
        /// global sizes when the container reports a zero width or height, for example before it
        /// has been laid out.
        /// </summary>
        private void GetScreenAndClientSizesForAnchors(object Container, out Size szScreen, out Size szClient)
        {
            if (InDialogBoxMode == false && ParentPromptIfSubprompt == null)
            {
                szScreen = new System.Drawing.Size(ITHardwareBase.GlobalHardware.ScreenWidth, ITHardwareBase.GlobalHardware.ScreenHeight);
                szClient = new System.Drawing.Size(ITHardwareBase.GlobalHardware.ClientWidth, ITHardwareBase.GlobalHardware.ClientHeight);
            }
            else
            {
                szScreen = ITHardwareBase.GlobalHardware.GetContainerSize(Container);
                szClient = new System.Drawing.Size(szScreen.Width, szScreen.Height);

                if (szScreen.Width == 0 || szScreen.Height == 0)
                {
                    szScreen = new System.Drawing.Size(ITHardwareBase.GlobalHardware.ScreenWidth, ITHardwareBase.GlobalHardware.ScreenHeight);
                    szClient = new System.Drawing.Size(ITHardwareBase.GlobalHardware.ClientWidth, ITHardwareBase.GlobalHardware.ClientHeight);
                }
            }
        }

        /// <summary>
        /// Clears focus before the base activation, then creates, lays out and activates every
        /// element's control in list order, giving focus to the first element that can take it and
        /// is a tab stop. Subprompts never claim initial focus, leaving it to the parent prompt.
        /// </summary>
        public override void ActivatePrompt(object Container)
        {
            bool bGotFocus = false;
            _CurrentFocusElement = null;
            base.ActivatePrompt(Container);
            Size szScreen, szClient;

            // Sizes are computed once, before the loop, because every element anchors against the
            // same container.
            GetScreenAndClientSizesForAnchors(Container, out szScreen, out szClient);

            foreach (ITElement element in this.listElements)
            {
                ITHardwareBase.GlobalHardware.CreateControl(element, Container);
                element.DetermineLayoutFromPrompt(szScreen, szClient, false);    // set the default (no LB used) layout attributes for the element objects
                element.Activate();
                if (bGotFocus == false && ParentPromptIfSubprompt == null &&
                    element.CanAcceptFocus && element.TabStop.RunningValue)
                {
                    element.MultiSetFocus();
                    element.ElementGetFocusEvent();
                    _CurrentFocusElement = element;
                    bGotFocus = true;

                    
                }
            }
            // Hardware and layout notifications come only after all controls exist, and marking
            // HasInitializedSinceSave records that an activation has happened since the last save.
            ITHardwareBase.GlobalHardware.AfterControlsCreated(Container);
            AfterLayoutChanged(Container);
            HasInitializedSinceSave = true;
        }

        /// <summary>
        /// Rebuilds controls for all elements without activating them or changing focus, restoring
        /// each control's state after creation.
        /// </summary>
        public override void RecreatePrompt(object Container)
        {
            DetermineLayoutFromScreenSize();

            foreach (ITElement element in this.listElements)
            {
                ITHardwareBase.GlobalHardware.CreateControl(element, Container);

                Size szScreen, szClient;
                GetScreenAndClientSizesForAnchors(Container, out szScreen, out szClient);

                element.DetermineLayoutFromPrompt(szScreen, szClient);    // set the default (no LB used) layout attributes for the element objects
                element.ElementRecreated();
                element.SetControlState();
            }
            
        }

        /// <summary>
        /// Base deactivation runs first, then each element's control is destroyed, and the hardware
        /// layer is told afterwards so it sees the container already emptied.
        /// </summary>
        public override void DeactivatePrompt(object Container)
        {
            base.DeactivatePrompt(Container);
            foreach (object element in this.listElements)
            {
                ((ITElement)element).DestroyControl();
            }
            ITHardwareBase.GlobalHardware.AfterControlsDestroyed(Container);
        }

        /// <summary>
        /// Checks input elements in list order and stops at the first failure, returning that input
        /// or null. A failed post-in-prompt script sets all three global validation fields itself;
        /// otherwise the element's validate event runs only while no failure is flagged, and a
        /// failure raised by that event ends the scan.
        /// </summary>
        public override object ValidateElementsOnPrompt()
        {
            ITInput firstElementInError = null;
            foreach (object element in listElements)
            {
                ITInput input = element as ITInput;
                if (input != null)
                {
                    string strValidationMessage = "";
                    if (input.PostInPromptScripts(out strValidationMessage) == false)
                    {
                        firstElementInError = input;
                        ITHardwareBase.GlobalHardware.ValidationFailedMessage = strValidationMessage;
                        ITHardwareBase.GlobalHardware.ValidationFailedElement = PromptName.DesignValue + "." + input.ElementName.DesignValue;
                        ITHardwareBase.GlobalHardware.ValidationFailed = true;
                        break;
                    }
                    else 
                    {
                        if (ITHardwareBase.GlobalHardware.ValidationFailed == false)
                        {
                            input.ElementValidateEvent();
                            if (ITHardwareBase.GlobalHardware.ValidationFailed)
                            {
                                firstElementInError = input;
                                break;
                            }
                        }                        
					}
                }
            }
            return firstElementInError;
        }

        /// <summary>
        /// Accepts the prompt: fires lose-focus on the current element, clears the global
        /// validation state, then runs the after-prompting script, element validation and the
        /// after-validation script, each skipped once an earlier step has flagged a failure.
        /// Returns true only when nothing failed; on failure it shows the message and moves focus
        /// to the failing element.
        /// </summary>
        public override bool ProcessResponse()
        {
            ITInput input = null;
            if (_CurrentFocusElement != null)
            {
                _CurrentFocusElement.ElementLoseFocusEvent();
            }
            _CurrentFocusElement = null;

            // The globals must be reset here because scripts and elements only ever set the
            // failure flag, never clear it.
            ITHardwareBase.GlobalHardware.ValidationFailed = false;
            ITHardwareBase.GlobalHardware.ValidationFailedElement = "";
            ITHardwareBase.GlobalHardware.ValidationFailedMessage = "";
            Program.ClientExecutePropertyScript(AfterPromptingScript, this);
            if (ITHardwareBase.GlobalHardware.ValidationFailed == false)
            {
                input = ValidateElementsOnPrompt() as ITInput;
            }

            if (ITHardwareBase.GlobalHardware.ValidationFailed == false)
            {
                Program.ClientExecutePropertyScript(AfterValidationScript, this);
            }

            if (ITHardwareBase.GlobalHardware.ValidationFailed)
            {
                if (ITHardwareBase.GlobalHardware.ValidationFailedMessage.Length > 0)
                {
                    ITHardwareBase.GlobalHardware.NotifyMessage(ITHardwareBase.GlobalHardware.ValidationFailedMessage,
                        LanguageFile.GetLanguageString(Program,
                         LanguageFile.LanguageStrings.ValidationError,
                         ITHardwareBase.GlobalHardware.ClientLanguage),
                        LanguageFile.GetLanguageString(Program,
                         LanguageFile.LanguageStrings.OK,
                         ITHardwareBase.GlobalHardware.ClientLanguage), "");
                }

                // The stored name is "Prompt.Element", so the text up to the first dot is dropped
                // before lookup: "Main.Age" becomes "Age". A named element takes precedence over
                // the input returned by ValidateElementsOnPrompt.
                if (ITHardwareBase.GlobalHardware.ValidationFailedElement.Length > 0)
                {
                    string ValidationFailedElement = ITHardwareBase.GlobalHardware.ValidationFailedElement;
                    int dot = ValidationFailedElement.IndexOf('.');
                    if (dot >= 0)
                    {
                        ValidationFailedElement = ValidationFailedElement.Substring(dot + 1);
                    }
                    ITElement element =  listElements.GetElementByName(ValidationFailedElement);
                    if (element != null)
                    {
                        element.MultiSetFocus();
                    }
                }
                else if (input != null)
                {
                    input.MultiSetFocus();
                }
            }
	        return !ITHardwareBase.GlobalHardware.ValidationFailed;
        }

        /// <summary>
        /// Handles an escape request: only the escape script runs, no element validation. The
        /// script blocks the escape by setting ValidationFailed, which shows any message, refocuses
        /// any named element and returns false.
        /// </summary>
        public override bool ProcessPromptEscape()
        {
            bool escapeAllowed = true;

            ITHardwareBase.GlobalHardware.ValidationFailed = false;
            ITHardwareBase.GlobalHardware.ValidationFailedElement = "";
            ITHardwareBase.GlobalHardware.ValidationFailedMessage = "";
            Program.ClientExecutePropertyScript(PromptEscapeScript, this);
            if (ITHardwareBase.GlobalHardware.ValidationFailed)
            {
                escapeAllowed = false;
                if (ITHardwareBase.GlobalHardware.ValidationFailedMessage.Length > 0)
                {
                    ITHardwareBase.GlobalHardware.NotifyMessage(ITHardwareBase.GlobalHardware.ValidationFailedMessage,
                        LanguageFile.GetLanguageString(Program,
                         LanguageFile.LanguageStrings.ValidationError,
                         ITHardwareBase.GlobalHardware.ClientLanguage),
                        LanguageFile.GetLanguageString(Program,
                         LanguageFile.LanguageStrings.OK,
                         ITHardwareBase.GlobalHardware.ClientLanguage), "");
                }

                if (ITHardwareBase.GlobalHardware.ValidationFailedElement.Length > 0)
                {
                    string ValidationFailedElement = ITHardwareBase.GlobalHardware.ValidationFailedElement;
                    int dot = ValidationFailedElement.IndexOf('.');
                    if (dot >= 0)
                    {
                        ValidationFailedElement = ValidationFailedElement.Substring(dot + 1);
                    }
                    ITElement element = listElements.GetElementByName(ValidationFailedElement);
                    if (element != null)
                    {
                        element.MultiSetFocus();
                    }
                }
            }

            return escapeAllowed;
        }

        /// <summary>
        /// Recomputes each element's layout and anchored position against the current container
        /// size after the base layout change.
        /// </summary>
        public override void LayoutChanged(object Container)
        {
            base.LayoutChanged(Container);

            Size szScreen, szClient;
            GetScreenAndClientSizesForAnchors(Container, out szScreen, out szClient);

            foreach (ITElement element in this.listElements)
            {
                element.DetermineLayoutFromPrompt(szScreen, szClient);    // set the default (no LB used) layout attributes for the element objects
                element.RecalculatePosition();                  // recalculate the true position of the element based on anchors.
            }
        }

        /// <summary>
        /// Paints elements first to last, whereas the mouse and click handlers below walk the list
        /// last to first.
        /// </summary>
        public override void DirectPaint(object PaintObject)
        {
            foreach (object element in listElements)
            {
                ((ITElement)element).DirectPaint(PaintObject);
            }
            
        }

        /// <summary>
        /// Offers the press to elements from last to first and stops at the first that reports
        /// handling it.
        /// </summary>
        public override void MouseDown(int X, int Y)
        {
            for(int i = listElements.GetCount() - 1; i >= 0; i--)
            {
                ITElement element = listElements.GetAt(i);
                if (element.MouseDown(X, Y) == true)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Unlike MouseDown, the release and the cancel below go to every element regardless of
        /// what each returns.
        /// </summary>
        public override void MouseUp(int X, int Y)
        {
            for (int i = listElements.GetCount() - 1; i >= 0; i--)
            {
                ITElement element = listElements.GetAt(i);
                element.MouseUp(X, Y);
            }
        }

        public override void MouseCancel()
        {
            for (int i = listElements.GetCount() - 1; i >= 0; i--)
            {
                ITElement element = listElements.GetAt(i);
                element.MouseCancel();
            }
        }

        /// <summary>
        /// Every element is first told of the click position, then the click itself is offered last
        /// to first until one element handles it.
        /// </summary>
        public override void CheckClick(int X, int Y)
        {
            foreach (object element in listElements)
            {
                ((ITElement)element).NotifyElementOfClick(X, Y);
            }

            for (int i = listElements.GetCount() - 1; i >= 0; i--)
            {
                ITElement element = listElements.GetAt(i);
                if (element.CheckClick(X, Y))
                {
                    break;
                }
            }
        }

        public override void CheckDoubleClick(int X, int Y)
        {
            for(int i = listElements.GetCount() - 1; i >= 0; i--)
            {
                ITElement element = listElements.GetAt(i);
                if (element.CheckDoubleClick(X, Y))
                {
                    break;
                }
            }
        }

        /// <summary>
        /// True as soon as any element reports that it fully encloses the drawing rectangle for the
        /// given layout and scale; false for an empty list.
        /// </summary>
        public override bool IsDrawingAreaCompletelyEnclosedByElement(String strLayoutName, ScaleFactor sfScale, System.Drawing.Rectangle rectDrawing)
        {
            bool bIsSubPrompt = false;
            foreach (object element in listElements)
            {
                bIsSubPrompt = ((ITElement)element).IsDrawingAreaCompletelyEnclosedByElement(strLayoutName, sfScale, rectDrawing);
                if (bIsSubPrompt == true)
                {
                    break;
                }
            }
            return bIsSubPrompt;
        }

        #endregion 

        #region Helper Methods


        /// <summary>
        /// Fires lose-focus and clears the slot only when something is focused; with no focus it
        /// does nothing.
        /// </summary>
        public void RemoveFocusFromPrompt()
        {
            if (_CurrentFocusElement != null)
            {
                _CurrentFocusElement.ElementLoseFocusEvent();
                _CurrentFocusElement = null;
            }
        }

        /// <summary>
        /// Guards SetFocus against re-entry, since the focus and validation events it raises may
        /// call SetFocus again; a nested call returns true without doing anything.
        /// </summary>
        bool _SetFocusAntiRecursion = false;
        /// <summary>
        /// Focus is tracked at the level of FocusElement's container element, while the get-focus
        /// event is raised on FocusElement itself. A null element or a null container clears focus.
        /// Returns false only when the outgoing input failed lose-focus validation, in which case
        /// focus stays put.
        /// </summary>
        public bool SetFocus(ITElement FocusElement)
        {
            bool lostFocusSuccess = true;
            if (_SetFocusAntiRecursion)
                return lostFocusSuccess;

            _SetFocusAntiRecursion = true;

            ITElement containerElement = null;

            // determine if we actually GOT the focus element

            if (FocusElement != null)
            {
                containerElement = FocusElement.ContainerElement();
            }

            if (containerElement != null)
            {

                // Moving within the already focused container, or to a container that cannot
                // accept focus, leaves the focus state and events untouched.
                if (containerElement.Equals(_CurrentFocusElement) == false)
                {
                    if (containerElement.CanAcceptFocus)
                    {
                        // element has changed.
                        // we are losing focus from __CurrentFocusElement, but not until we validate
                        ITInput iinput = _CurrentFocusElement as ITInput;
                        // Only inputs validate on losing focus, and only when their
                        // ValidateOnLoseFocus property, evaluated here if it is script-driven, is
                        // true.
                        if (iinput != null)
                        {
                            iinput.ValidateOnLoseFocus.EvaluatePropertyIfScriptOnly(Program, this);
                            if (iinput.ValidateOnLoseFocus.RunningValue == true)
                            {
                                ITHardwareBase.GlobalHardware.ValidationFailed = false; // we need to know whether we got a failure on something (direct that control to the focus)
                                string strValidationMessage;
                                if (iinput.PostInPromptScripts(out strValidationMessage) == false)
                                {
                                    ITHardwareBase.GlobalHardware.ValidationFailedMessage = strValidationMessage;
                                    ITHardwareBase.GlobalHardware.ValidationFailedElement = PromptName.DesignValue + "." + iinput.ElementName.DesignValue;
                                    ITHardwareBase.GlobalHardware.ValidationFailed = true;
                                }
                                else
                                {
                                    iinput.ElementValidateEvent();
                                }
                                if (ITHardwareBase.GlobalHardware.ValidationFailed)
                                {
                                    lostFocusSuccess = false;
                                    ITHardwareBase.GlobalHardware.NotifyMessage
                                        (ITHardwareBase.GlobalHardware.ValidationFailedMessage,
                                            LanguageFile.GetLanguageString(Program,
                                             LanguageFile.LanguageStrings.ValidationError,
                                             ITHardwareBase.GlobalHardware.ClientLanguage),
                                            LanguageFile.GetLanguageString(Program,
                                             LanguageFile.LanguageStrings.OK,
                                             ITHardwareBase.GlobalHardware.ClientLanguage), "");
                                }
                            }
                        }

                        if (lostFocusSuccess)
                        {
                            if (_CurrentFocusElement != null)
                            {
                                _CurrentFocusElement.ElementLoseFocusEvent();
                            }

                            _CurrentFocusElement = containerElement;

                            FocusElement.ElementGetFocusEvent();
                        }
                        else
                        {
                            // Validation failed, so the outgoing element is refocused by raising
                            // its get-focus event again.
                            _CurrentFocusElement.ElementGetFocusEvent();
                        }
                    }
                }
            }
            else
            {
                if (_CurrentFocusElement != null)
                {
                    _CurrentFocusElement.ElementLoseFocusEvent();
                }
                _CurrentFocusElement = null;
            }
            _SetFocusAntiRecursion = false;
            return lostFocusSuccess;
        }

        /// <summary>
        /// Returns the focus element through the delegating property, so it may belong to the
        /// active multi prompt.
        /// </summary>
        public ITElement GetFocus()
        {
            return _CurrentFocusElement;
        }

        /// <summary>
        /// Finds the focused element's index, or its container's index when the element is nested,
        /// using -1 when nothing is found. It then steps one index at a time in the direction set
        /// by bForward, wrapping at both ends, and focuses the first element that accepts focus and
        /// is a tab stop. For example, with 4 elements, no focus and bForward true, the first
        /// candidate is -2, which wraps to 3.
        /// </summary>
        public void TabMovement(bool bForward)
        {
            int iCurrentElement = -1;
            int iElementTo = -1;

            int iNumElements = listElements.GetCount();
            if (_CurrentFocusElement != null)
            {
                iCurrentElement = listElements.IndexOf(_CurrentFocusElement);
                if (iCurrentElement < 0)
                {
                    ITElement containerElement = _CurrentFocusElement.ContainerElement();
                    if (containerElement != null)
                    {
                        iCurrentElement = listElements.IndexOf(containerElement);
                    }
                }
            }


            iElementTo = iCurrentElement + ((bForward) ? (-1) : 1);

            // Runs at most once per element, so when no element qualifies the method returns
            // without changing focus.
            for (int i = 0; i < iNumElements; i++)
            {
                if (iElementTo >= iNumElements)
                    iElementTo = 0;
                if (iElementTo < 0)
                    iElementTo = iNumElements - 1;

                ITElement element = listElements.GetAt(iElementTo);
                if (element != null)
                {
                    if (element.CanAcceptFocus && element.TabStop.RunningValue)
                    {
                        // Focus goes to whichever child the target element reports as focused, so
                        // containers restore focus to their own inner element.
                        ITElement FocusedElement = element.GetFocusedContainedElement();
                        SetFocus(FocusedElement);
                        return;
                    }
                }

                if (bForward)
                    iElementTo--;
                else
                    iElementTo++;
            }
        }

        #endregion


        /// <summary>
        /// Key input goes only to the focused element; with no focus it is dropped.
        /// </summary>
        public void KeyPress(char Key)
        {
            //need to send key to correct element.
            if (_CurrentFocusElement != null)
            {
                _CurrentFocusElement.KeyPress(Key);
            }
        }

        public void KeyUp(ITElement.SpecialKey Key)
        {
            //need to send key to correct element.
            if (_CurrentFocusElement != null)
            {
                _CurrentFocusElement.KeyUp(Key);
            }
        }

        
        #region interface for TestPanel (script)

        /// <summary>
        /// True only for a static subprompt element; in that case strReferencedPrompt receives its
        /// child prompt's name, otherwise it is left unchanged.
        /// </summary>
        public override bool IsElementASubprompt(string strElement, ref string strReferencedPrompt)
        {
            bool bIsSubPrompt = false;
            ITElement subPrompt = listElements.GetElementByName(strElement);
            if (subPrompt != null)
            {
                ITStaticSubprompt staticSubprompt = subPrompt as ITStaticSubprompt;
                if (staticSubprompt != null)
                {
                    bIsSubPrompt = true;
                    strReferencedPrompt = staticSubprompt.ChildPrompt.DesignValue;
                }
            }
            return bIsSubPrompt;
        }

        /// <summary>
        /// Looks up the element by its name alone and passes the same name on to the element along
        /// with the sub-element and property names; returns false when no element has that name.
        /// </summary>
        public bool SetElementProperty(string strElementName, string strSubElementName, string strPropertyName, string strValue)
        {
            bool bSetOk = false;
            
            ITElement element = listElements.GetElementByName(strElementName);
            if (element != null)
            {
                bSetOk = element.SetElementProperty(strElementName, strSubElementName, strPropertyName, strValue);
            }
            
            return bSetOk;
        }

        public bool GetElementProperty(string strElementName, string strSubElementName, string strPropertyName, ref string strValue)
        {
            bool bGetOk = false;

            ITElement element = listElements.GetElementByName(strElementName);
            if (element != null)
            {
                bGetOk = element.GetElementProperty(strElementName, strSubElementName, strPropertyName, ref strValue);
            }

            return bGetOk;
        }

        /// <summary>
        /// saPromptElement[1] holds the element name. A shorter array throws
        /// IndexOutOfRangeException, which is logged like any other exception, leaving the result
        /// false; the same holds for GetResponse, SetLookup and GetLookup.
        /// </summary>
        public override bool SetResponse(string[] saPromptElement, string strValue)
        {
            bool valueSet = false;
            try
            {
                ITElement element = listElements.GetElementByName(saPromptElement[1]);
                if (element != null)
                {
                    valueSet = element.SetResponse(saPromptElement, strValue);
                }
            }
            catch (Exception exception)
            {
                ErrorLogging.LogException(exception);
            }
            return valueSet;
        }

        public override bool GetResponse(string[] saPromptElement, ref string strValue)
        {
            bool valueReturned = false;
            try
            {
                ITElement element = listElements.GetElementByName(saPromptElement[1]);
                if (element != null)
                {
                    valueReturned = element.GetResponse(saPromptElement, ref strValue);
                }
            }
            catch (Exception exception)
            {
                ErrorLogging.LogException(exception);
            }
            return valueReturned;
        }

        public override bool SetLookup(string[] saPromptElement, string strValue)
        {
            bool valueSet = false;
            try
            {
                ITElement element = listElements.GetElementByName(saPromptElement[1]);
                if (element != null)
                {
                    valueSet = element.SetLookup(saPromptElement, strValue);
                }
            }
            catch (Exception exception)
            {
                ErrorLogging.LogException(exception);
            }
            return valueSet;
        }

        public override bool GetLookup(string[] saPromptElement, ref string strValue)
        {
            bool valueReturned = false;
            try
            {
                ITElement element = listElements.GetElementByName(saPromptElement[1]);
                if (element != null)
                {
                    valueReturned = element.GetLookup(saPromptElement, ref strValue);
                }
            }
            catch (Exception exception)
            {
                ErrorLogging.LogException(exception);
            }
            return valueReturned;
        }

        #endregion

        #region Client Communication methods
        

        
        /// <summary>
        /// Forwards program start to every element so each can prepare its client-side state.
        /// </summary>
        public override void ClientStartProgram()
        {
            foreach (object element in listElements)
            {
                 ((ITElement)element).ClientStartProgram();
            }
        }

        /// <summary>
        /// Clears the initialization flag so the next activation registers as fresh.
        /// </summary>
        public override void ExitingProgram()
        {
            HasInitializedSinceSave = false;
        }

        /// <summary>
        /// True between an activation and the next save or program exit.
        /// </summary>
        public bool HasInitializedSinceSave = false;

        /// <summary>
        /// Gives every input element the data store; each input receives bInitializeOnly unchanged,
        /// and the flag is cleared after all have run.
        /// </summary>
        public override void SaveResponse(CollectedDataSQLite col, bool bInitializeOnly)
        {
            foreach (object element in listElements)
            {
                ITInput input = element as ITInput;
                if (input != null)
                {
                    input.SaveResponse(col,bInitializeOnly);
                }
            }
            HasInitializedSinceSave = false;
        }

        /// <summary>
        /// Inputs marked DoNotStore at design time add no fields; every other input appends its own
        /// fields to listFields.
        /// </summary>
        public override void GetSaveFieldList(ref List<String> listFields)
        {
            foreach (object element in listElements)
            {
                ITInput input = element as ITInput;
                if (input != null && input.DoNotStore.DesignValue == false)
                {
                    input.GetSaveFieldList(ref listFields);
                }
            }
        }

        /// <summary>
        /// Stored image inputs are listed as "Prompt.Element", for example "Main.Photo".
        /// </summary>
        public override void GetImageFieldList(ref List<String> listFields)
        {
            foreach (object element in listElements)
            {
                ITInput input = element as ITInput;
                if (input != null)
                {
                    if (input.DoNotStore.DesignValue == false && input.ImageField == true)
                    {
                        string strFieldName = PromptName.DesignValue + "." + input.ElementName.DesignValue;
                        listFields.Add(strFieldName);
                    }
                }
            }
        }

        
        /// <summary>
        /// Clears every element, not just the inputs.
        /// </summary>
        public void PromptClear()
        {
            foreach (object element in listElements)
            {
                ((ITElement)element).ElementClear();
            }
        }

        /// <summary>
        /// Only inputs not marked DoNotStore add their entries to the mapping.
        /// </summary>
        internal override void GetFieldMapping(ref ZOrderedDictionary Mapping)
	    {
            foreach (object element in listElements)
            {
                ITInput input = element as ITInput;
                if (input != null)
                {
                    if (input.DoNotStore.DesignValue == false)
                    {
                        input.GetFieldMapping(ref Mapping);
                    }
                }
            }
	    }


        #endregion

        #region LoadSave
        /// <summary>
        /// Handles only the "ElementList" node and returns false for any other node. An exception
        /// thrown while loading is logged and also leaves the result false, even if some elements
        /// were already loaded.
        /// </summary>
        internal override bool LoadSpecialObject(ArchiverLoad loadObject, string strNode)
        {
            bool bLoaded = false;
            try
            {  
                if (strNode == "ElementList")
                {
                    listElements.Load(loadObject, this);
                    bLoaded = true;
                }
            }
            catch (Exception exception)
            {
                ErrorLogging.LogException(exception);
            }
            return bLoaded;
        }
        #endregion
    }
}
