using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using EvneNex.CollectedData;
using EvneNex.Elements;
using NorsaTec;
using ValsaRio;

namespace EvneNex.Prompts
{
    /// <summary>
    /// Class Definition for a Multiple screen prompt 
    /// </summary>
    public class ITMultiPrompt : ITPrompt
    {
        

        /// <summary>
        /// reference pointer to the element that currently has focus
        /// </summary>
        internal ITElement __CurrentFocusElement;

        /// <summary>
        /// Indicates that the prompt has been activated since the last save of the responses
        /// </summary>
        public bool HasInitializedSinceSave;

        /// <summary>
        /// The list of elements on this prompt
        /// </summary>
        public ITElementList listElements;

        #region Prompt Element Functions
        

        /// <summary>
        /// Get an element of a prompt by its name
        /// </summary>
        /// <param name="strElementName"></param>
        /// <returns></returns>
        public ITElement GetElementByName(string strElementName)
        {
            ITElement ret = null;

            // Allow dot notation (e.g. prompt.element.element)
            string[] strNames = strElementName.Split('.');
            // Only dotted names are resolved here. A bare name such as "Age" has fewer than two
            // parts and returns null; callers wanting a plain lookup use
            // listElements.GetElementByName directly.
            if (strNames.Count() >= 2)
            {
                // Has the client prepended the name with the prompt name?
                if ((string.Compare(strNames[0], PromptName.DesignValue, true) == 0) || string.Compare(strNames[0], "this", true) == 0)
                {
                    // Go find retrieve that child element
                    ret = listElements.GetElementByName(strNames[1]);
                    // A third part selects a contained element, e.g. "this.Grid.Cell" resolves
                    // Grid, then Cell inside it. Any parts beyond the third are ignored.
                    if (strNames.Count() > 2)
                    {
                        // Get the nested element
                        if (ret != null)
                        {
                            ITElement elTemp = ret.GetContainedElementByName(strNames[2]);
                            // If the contained element is not found, the outer element is returned
                            // instead of null, so "this.Grid.Missing" yields Grid.
                            if (elTemp != null)
                                ret = elTemp;
                        }
                    }
                }
            }

            return ret;
        }


        /// <summary>
        /// Private interface to the Get/Set procedure
        /// </summary>
        private ITElement _CurrentFocusElement
        {
            // Reads and writes go through the active client prompt, so a subprompt shares one
            // focus record with the prompt the client is showing.
            get { return GetCurrentFocusElement(); }
            set { SetCurrentFocusElement(value); }
        }


        /// <summary>
        /// Get the current focus state across multiple prompt levels
        /// </summary>
        /// <returns></returns>
        public ITElement GetCurrentFocusElement()
        {
            // Get the client for main prompt
            ITMultiPrompt mp = Program.ClientActivePrompt as ITMultiPrompt;

            // Does the client not equal this prompt?...
            if ((mp != null) && (mp != this))
                // ...then get focus element from the client prompt
                return mp.GetCurrentFocusElement();

            // Return the current focus element
            return __CurrentFocusElement;
        }


        /// <summary>
        /// Set the current focus element across multiple prompt levels
        /// </summary>
        /// <param name="el"></param>
        public void SetCurrentFocusElement(ITElement el)
        {
            // Get the client for main prompt
            ITMultiPrompt mp = Program.ClientActivePrompt as ITMultiPrompt;

            // Does the client not equal this prompt?...
            if ((mp != null) && (mp != this))
                // ...then set the focus element to the client prompt
                mp.SetCurrentFocusElement(el);

            // Set the current focus element
            else
                __CurrentFocusElement = el;
        }



        /// <summary>
        /// Full-screen prompts measure against the hardware screen and client area. Dialogs and
        /// subprompts measure against their own container, with screen and client sizes equal.
        /// </summary>
        private void GetScreenAndClientSizesForAnchors(object Container, out Size szScreen, out Size szClient)
        {
            // If regular prompt, then use entire screen
            if (!(InDialogBoxMode || ParentPromptIfSubprompt != null))
            {
                szScreen = new Size(NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ScreenWidth,
                    NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ScreenHeight);
                szClient = new Size(NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ClientWidth,
                    NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ClientHeight);
                return;
            }

            // Otherwise, if dialog box or subprompt then the screen and client sizes are equal to the control width and height
            szScreen = NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.GetContainerSize(Container);
            szClient = new Size(szScreen.Width, szScreen.Height);
            // A container not yet sized reports zero width or height. The full screen is used
            // then, so anchored layout never divides or scales by zero.
            if (szScreen.Width == 0 || szScreen.Height == 0)
            {
                // If the container is zero-size set it to the screen size
                szScreen = new Size(NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ScreenWidth, NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ScreenHeight);
                szClient = new Size(NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ClientWidth, NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ClientHeight);
            }
        }

        /// <summary>
        /// Given a container from the client, activate the prompt
        /// </summary>
        /// <param name="Container"></param>
        public override void ActivatePrompt(object Container)
        {
            // When a subprompt is re-activated while an element already holds focus, that focus is
            // kept and no default focus is chosen below.
            bool bDidSetFocus = false;

            // If the current element does not exist on this screen
            if ((SubPrompt.RunningValue) && (_CurrentFocusElement != null))
            {
                // Indicate that the focus does not need to be set
                bDidSetFocus = true;
            }

            // Else (element does not exist)...
            else
                // ... clear the current element
                _CurrentFocusElement = null;


            // The base activation runs before any controls are created, so anything it sets up is
            // in place when the elements lay out.
            base.ActivatePrompt(Container);
            Size szScreen;
            Size szClient;
            GetScreenAndClientSizesForAnchors(Container, out szScreen, out szClient);


            // Loop through each element...
            foreach (ITElement el in listElements)
            {
                // ... and create the controls
                NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.CreateControl(el, Container);

                // Control layout
                el.DetermineLayoutFromPrompt(szScreen, szClient, false);

                el.Activate();
                // Only the first element that qualifies gets default focus; bDidSetFocus blocks
                // every later one in this pass.
                if (!bDidSetFocus)
                {
                    // ...and this element by default, if the following conditions for a prompt are met:
                    // 1. Not already set focus
                    // 2. Is current level prompt (not a subprompt)
                    // 3. Element can set focus (e.g. not a label)
                    // 3. Element tab stop property is true
                    if ((ParentPromptIfSubprompt == null) && el.CanAcceptFocus && el.TabStop.RunningValue)
                    {
                        // Set focus on this input and have a record of it
                        el.MultiSetFocus();

                        // Perform any element-specific focus gets
                        el.ElementGetFocusEvent();

                        // Have a record of which element the focus was set to
                        _CurrentFocusElement = el;
                        // Controls for the remaining elements are still created and activated
                        // after focus is set; only the focus step is skipped.
                        bDidSetFocus = true;
                    }
                }
            }

            // After all of the controls are created, create a timer to set default focus
            NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.AfterControlsCreated(Container);

            
            // After all the layouts have been processed, make sure they client has a chance to do some “after layout” work
            AfterLayoutChanged(Container);

            // Cleared again by SaveResponse and ExitingProgram, so true means the screen was shown
            // after the last save.
            HasInitializedSinceSave = true;
        }


        /// <summary>
        /// Recreate controls, such as when a dynamic stream box is resized
        /// </summary>
        /// <param name="Container"></param>
        public override void RecreatePrompt(object Container)
        {
            // The prompt layout is refreshed before the loop, so every element lays out against
            // the new size.
            DetermineLayoutFromScreenSize();

            foreach (ITElement el in listElements)
            {
                NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.CreateControl(el, Container);
                Size szScreen;
                Size szClient;
                // The sizes are measured again for each element, after that element's control is
                // created, because creating a control can change the container's reported size.
                GetScreenAndClientSizesForAnchors(Container, out szScreen, out szClient);
                el.DetermineLayoutFromPrompt(szScreen, szClient);
                el.ElementRecreated();
                el.SetControlState();
            }
        }


        /// <summary>
        /// Given a container from the client, deactivate the prompt
        /// </summary>
        /// <param name="Container"></param>
        public override void DeactivatePrompt(object Container)
        {
            // Base deactivation runs before the element controls are destroyed;
            // AfterControlsDestroyed is called only after every control is gone.
            base.DeactivatePrompt(Container);

            // Destroy the controls
            foreach (ITElement el in listElements)
            {
                el.DestroyControl();
            }

            // After all of the controls are destroyed, restore the font
            NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.AfterControlsDestroyed(Container);
        }


        /// <summary>
        /// Validate all elements on the prompt
        /// </summary>
        /// <returns></returns>
        public override object ValidateElementsOnPrompt()
        {
            ITInput elFocus = null;

            // Loop prompt elements
            foreach (ITElement el in listElements)
            {
                ITInput elInput = el as ITInput;
                if (elInput != null)
                {
                    string strMsg = "";
                    // The scripts attached to the input run first. A false result stops the loop,
                    // and the message and the "Prompt.Element" name are stored so ProcessResponse
                    // can show the message and move focus.
                    if (!elInput.PostInPromptScripts(out strMsg))
                    {
                        elFocus = elInput;

                        NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ValidationFailedMessage= strMsg;
                        NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ValidationFailedElement = PromptName.DesignValue + "." + elInput.ElementName.DesignValue;
                        NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ValidationFailed = true;
                        break;
                    }
                    // No custom validation if any errors. Validate current element...
                    if (!NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ValidationFailed)
                    {
                        elInput.ElementValidateEvent();

                        // The validate event reports failure only through the global
                        // ValidationFailed flag. The loop stops at the first failing input, so
                        // later inputs are not checked.
                        if (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ValidationFailed)
                        {
                            elFocus = elInput;
                            break;
                        }
                    }
                }
            }
            // Null when every input passed. Otherwise this is the first input that failed.
            return elFocus;
        }


        /// <summary>
        /// Get Call-script tied elements in a prompt
        /// </summary>
        /// <returns></returns>
        public override bool ProcessResponse()
        {
            // If one of the element validations failed, this return variable will be populated
            ITInput elFocus = null;

            // The focused element gets its lose-focus event before validation, so any edit it is
            // still holding is applied before the scripts read it.
            if (_CurrentFocusElement != null)
            {
                _CurrentFocusElement.ElementLoseFocusEvent();
            }
            _CurrentFocusElement = null;

            //
            // Produce any error messages in BeforeValidation script
            //
            NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ValidationFailed = false;
            // The global failure state is reset before the scripts run; any failure found later
            // can come only from this pass.
            NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ValidationFailedElement = "";
            NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ValidationFailedMessage = "";
            Program.ClientExecutePropertyScript(AfterPromptingScript, this);
            // The steps run in order: AfterPrompting script, then element validation, then
            // AfterValidation script. Each later step is skipped once any step sets the failure
            // flag.
            if (!NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ValidationFailed)
            {
                elFocus = ValidateElementsOnPrompt() as ITInput;
            }
            //
            // Fire any OnValidation events
            //
            if (!NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ValidationFailed)
            {
                Program.ClientExecutePropertyScript(AfterValidationScript, this);
            }
            //
            // Show errors, direct focus
            //
            if (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ValidationFailed)
            {
                // An empty message means the script failed without text. Focus is still moved, but
                // no dialog is shown.
                if (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ValidationFailedMessage.Length > 0)
                {
                    NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.NotifyMessage(NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ValidationFailedMessage,
                        LanguageFile.GetLanguageString(Program, LanguageFile.LanguageStrings.ValidationError, NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ClientLanguage),
                        LanguageFile.GetLanguageString(Program, LanguageFile.LanguageStrings.OK, NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ClientLanguage),
                        "");
                }
                // Find and highlight the offending element
                if (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ValidationFailedElement.Length > 0)
                {
                    string SetFocusElement = NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ValidationFailedElement;

                    // Do we have a Prompt.Element format?
                    int IndexSep = SetFocusElement.IndexOf('.');
                    // A "Prompt.Element" name is cut down to the element name, e.g. "Main.Age"
                    // becomes "Age". Only the text up to the first dot is removed.
                    if (IndexSep >= 0)
                    {
                        // The focus is on this prompt and array element, so we can point it back to the main input name
                        SetFocusElement = SetFocusElement.Substring(IndexSep + 1);
                    }

                    // Set focus to the particular element
                    ITElement elInput = listElements.GetElementByName(SetFocusElement);
                    // A name that is not found on this prompt leaves focus where it is.
                    if (elInput != null)
                        elInput.MultiSetFocus();
                }
                else if (elFocus != null)
                {
                    // Highlight the offending input
                    elFocus.MultiSetFocus();
                }
            }

            // True lets the client move on from the prompt. False keeps the user on it.
            return !NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ValidationFailed;
        }


        /// <summary>
        /// Allow client to implement validation before escaping the prompt
        /// </summary>
        /// <returns>A return of true allows prompt escape, false disallows prompt escape</returns>
        public override bool ProcessPromptEscape()
        {
            // The default is to allow the prompt to proceed
            bool bProceed = true;

            //
            // Produce any error messages in BeforeValidation script
            //
            NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ValidationFailed = false;
            NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ValidationFailedElement = "";
            NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ValidationFailedMessage = "";
            // Only the escape script runs here. Element validation is not run, so leaving a prompt
            // is not blocked by bad input unless the script fails.
            Program.ClientExecutePropertyScript(PromptEscapeScript, this);

            //
            // Show errors, direct focus
            //
            if (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ValidationFailed)
            {
                // The validation failed, so do not allow the escape at this time
                bProceed = false;

                if (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ValidationFailedMessage.Length > 0)
                {
                    NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.NotifyMessage(NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ValidationFailedMessage,
                        LanguageFile.GetLanguageString(Program, LanguageFile.LanguageStrings.ValidationError, NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ClientLanguage),
                        LanguageFile.GetLanguageString(Program, LanguageFile.LanguageStrings.OK, NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ClientLanguage),
                        "");
                }
                // Find and highlight the offending element
                if (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ValidationFailedElement.Length > 0)
                {
                    string SetFocusElement = NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ValidationFailedElement;

                    // Do we have a Prompt.Element format?
                    int IndexSep = SetFocusElement.IndexOf('.');
                    // The name is stripped the same way as in ProcessResponse, e.g. "Main.Age"
                    // becomes "Age".
                    if (IndexSep >= 0)
                    {
                        // The focus is on this prompt and array element, so we can point it back to the main input name
                        SetFocusElement = SetFocusElement.Substring(IndexSep + 1);
                    }

                    // Set focus to the particular element
                    ITElement elInput = listElements.GetElementByName(SetFocusElement);
                    if (elInput != null)
                        elInput.MultiSetFocus();
                }
            }
            return bProceed;
        }



        /// <summary>
        /// Used to implement prompt resizing functionality
        /// </summary>
        /// <param name="Container"></param>
        public override void LayoutChanged(object Container)
        {
            // The base handles the prompt first, then each element's size and position are worked
            // out again against the current container.
            base.LayoutChanged(Container);

            // Update the sizes of all the controls
            Size szScreen;
            Size szClient;
            GetScreenAndClientSizesForAnchors(Container, out szScreen, out szClient);
            foreach (ITElement el in listElements)
            {
                // Layout has to be worked out before RecalculatePosition, because positioning uses
                // the layout just computed.
                el.DetermineLayoutFromPrompt(szScreen, szClient);

                // Position controls
                el.RecalculatePosition();
            }
        }
        #endregion

        #region Direct Paint
        /// <summary>
        /// Perform direct paint operation to draw anything over the prompt surface, tipically used to draw pictures and stream boxes
        /// </summary>
        /// <param name="PaintObject">Implicit or explicit client paint container. Typically this will be a Graphics object or a Bitmap object, and there will be no assumptions made about other paint containers (e.g. window. picturebox, etc.)</param>
        public override void DirectPaint(object PaintObject)
        {
            // Elements paint in list order, so later elements are drawn over earlier ones.
            foreach (ITElement el in listElements)
            {
                el.DirectPaint(PaintObject);
            }
        }

        #endregion

        #region Input

        /// <summary>
        /// Tell the multiprompt there has been a Mouse click
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        public override void MouseDown(int X, int Y)
        {
            // List is NOT dealt with backwards, as it should be for things being drawn on screen backwards, because these items are dealt with in Z-ORDER, this is why it is being done backwards
            for (int Index = listElements.GetCount() - 1; Index >= 0; Index--)
            {
                // The scan goes from last to first, so the topmost element, which was painted
                // last, gets the press. The first element that returns true stops the scan.
                if(listElements.GetAt(Index).MouseDown(X, Y))
                    break;
            }
        }


        /// <summary>
        /// Tell the multiprompt there has been a mouse up
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        public override void MouseUp(int X, int Y)
        {
            // Every element is notified, so that any element holding a pressed state can release it
            for (int Index = listElements.GetCount() - 1; Index >= 0; Index--)
            {
                // No early exit here, so every element can release a pressed state even when the
                // pointer is released outside it.
                listElements.GetAt(Index).MouseUp(X, Y);
            }
        }


        /// <summary>
        /// Tell the multiprompt there has been a mouse cancel
        /// </summary>
        public override void MouseCancel()
        {
            // Every element is notified, so that any element holding a pressed state can release it
            for (int Index = listElements.GetCount() - 1; Index >= 0; Index--)
            {
                // No early exit here, so every element can release a pressed state.
                listElements.GetAt(Index).MouseCancel();
            }
        }


        /// <summary>
        /// Tell the multiprompt there has been a single click
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        public override void CheckClick(int X, int Y)
        {
            // First, we must ensure whatever element was clicked is notified that it clicked so the hint screen knows to stay up until next click
            foreach (ITElement el in listElements)  // THIS LOOP MUST ALWAYS GO FORWARDS!!!
            {
                // Every element is told about the click, including elements under others; the hint
                // screen relies on this to stay up until the next click.
                el.NotifyElementOfClick(X, Y);
            }


            // Now that the other elements are notified, we don't really need to remember the results of this particular loop, because the other clicks are handled in MouseDown and MouseUp
            // List is NOT dealt with backwards, as it should be for things being drawn on screen backwards, because these items are dealt with in Z-ORDER, this is why it is being done backwards
            for (int Index = listElements.GetCount() - 1; Index >= 0; Index--)
            {
                // After notification, the click goes only to the topmost element that handles it.
                if (listElements.GetAt(Index).CheckClick(X, Y))
                    break;
            }
        }


        /// <summary>
        /// Tell the multiprompt there has been a double click
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        public override void CheckDoubleClick(int X, int Y)
        {
            // List is NOT dealt with backwards, as it should be for things being drawn on screen backwards, because these items are dealt with in Z-ORDER, this is why it is being done backwards
            for (int Index = listElements.GetCount() - 1; Index >= 0; Index--)
            {
                // Topmost first, like MouseDown; the scan stops at the first element that handles
                // the double click.
                if (listElements.GetAt(Index).CheckDoubleClick(X, Y))
                    break;
            }
        }
        #endregion


        /// <summary>
        /// Determine whether any element on this prompt completely encloses the given drawing area
        /// </summary>
        /// <param name="strLayoutName">The layout being checked</param>
        /// <param name="sfScale">The scale factor of the layout</param>
        /// <param name="rectDrawing">The drawing area</param>
        /// <returns>true if an element encloses the drawing area</returns>
        public override bool IsDrawingAreaCompletelyEnclosedByElement(string strLayoutName, ScaleFactor sfScale, Rectangle rectDrawing)
        {
            // Stops at the first element that encloses the area. False when the list is empty.
            bool bRet = false;

            foreach (ITElement el in listElements)
            {
                bRet = el.IsDrawingAreaCompletelyEnclosedByElement(strLayoutName, sfScale, rectDrawing);
                if (bRet)
                    break;
            }

            return bRet;
        }


        /// <summary>
        /// Remove the focus from the element that currently has focus on this prompt
        /// </summary>
        public void RemoveFocusFromPrompt()
        {
            // Both the lose-focus event and the reset happen only when something has focus, so
            // calling this twice is harmless.
            if (_CurrentFocusElement != null)
            {
                _CurrentFocusElement.ElementLoseFocusEvent();
                _CurrentFocusElement = null;
            }
        }


        /// <summary>
        /// This flag is used to anti-recurse some of the functions below
        /// </summary>
        private bool _SetFocusAntiRecursion = false;

        /// <summary>
        /// Given an input element as a parameter, this function will search the containership hierarchy for the input, and set the focus there
        /// at the same time, remove focus from the last element that had focus
        /// </summary>
        /// <param name="FocusElement"></param>
        /// <returns>Returns true if the focus was set</returns>
        public bool SetFocus(ITElement FocusElement)
        {
            bool ret = true; // Default to success

            // Anti-recurse
            if (_SetFocusAntiRecursion) return ret;
            // ElementGetFocusEvent or the validation scripts can call SetFocus again. Nested calls
            // return true right away and do nothing while this one is running.
            _SetFocusAntiRecursion = true;

            // Find the topmost containership element
            ITElement CurrentContainerElement = null;
            if (FocusElement != null)
                CurrentContainerElement = FocusElement.ContainerElement();
            if (CurrentContainerElement != null)
            {
                // Only set focus to an element that can accept focus, and with new focus
                if (!CurrentContainerElement.Equals(_CurrentFocusElement))
                {
                    if (CurrentContainerElement.CanAcceptFocus)
                    {
                        // Check to see if the last element can validate, and if the validation fails, then the factory will make a message about the failure
                        // and will not allow the focus state to change
                        ITInput oldinput = _CurrentFocusElement as ITInput;
                        if (oldinput != null)
                        {
                            // A property defined only by a script is evaluated before its value is
                            // read, so ValidateOnLoseFocus can depend on the current answers.
                            oldinput.ValidateOnLoseFocus.EvaluatePropertyIfScriptOnly(Program, this);
                            if (oldinput.ValidateOnLoseFocus.RunningValue)
                            {
                                // Only the flag is reset here; the message and element name stay
                                // as earlier steps left them until a failure overwrites them.
                                NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ValidationFailed = false;
                                string strMessage = "";
                                if (!oldinput.PostInPromptScripts(out strMessage))
                                {
                                    // Find and highlight the offending element
                                    NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ValidationFailedMessage = strMessage;
                                    NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ValidationFailedElement = PromptName.DesignValue + "." + oldinput.ElementName.DesignValue;
                                    NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ValidationFailed = true;
                                }
                                else
                                {
                                    // The customer application can set the ValidationFailed flag from the script
                                    oldinput.ElementValidateEvent();
                                }

                                // A failure from either the element's scripts or its validate
                                // event keeps focus on the old input, and SetFocus returns false.
                                if (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ValidationFailed)
                                {
                                    // Do not allow the focus to change
                                    ret = false;

                                    // Show the validation failure message
                                    NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.NotifyMessage(NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ValidationFailedMessage,
                                        LanguageFile.GetLanguageString(Program, LanguageFile.LanguageStrings.ValidationError, NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ClientLanguage),
                                        LanguageFile.GetLanguageString(Program, LanguageFile.LanguageStrings.OK, NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ClientLanguage),
                                        "");
                                }
                            }
                        }

                        // If still OK to set focus...
                        if (ret)
                        {
                            // Remove focus from the other existing container
                            if (_CurrentFocusElement != null)
                                _CurrentFocusElement.ElementLoseFocusEvent();


                            // Set focus to the input
                            _CurrentFocusElement = CurrentContainerElement;
                            // The get-focus event goes to the requested element, which may be a
                            // contained element, while the record holds its outer container.
                            FocusElement.ElementGetFocusEvent();
                        }

                        // ...else validation failed, so element can't accept focus...
                        else
                            // ...so "re-get" focus
                            _CurrentFocusElement.ElementGetFocusEvent();


                    }
                }
            }

            // Else (no container)...
            else
            {
                // ...then remove focus from the other existing container
                if (_CurrentFocusElement != null)
                    _CurrentFocusElement.ElementLoseFocusEvent();
                // A null request, or an element with no container, clears focus from the prompt
                // and still returns true.
                _CurrentFocusElement = null;
            }

            // Release anti-recursion guard
            _SetFocusAntiRecursion = false;

            return ret;
        }


        /// <summary>
        /// Returns the Element that currently has input focus
        /// </summary>
        /// <returns></returns>
        public ITElement GetFocus()
        {
            return _CurrentFocusElement;
        }


        /// <summary>
        /// Perform a tab move from the current tab locatio
        /// </summary>
        /// <param name="bForward"></param>
        public void TabMovement(bool bForward)
        {
            // Determine the index of the current focus element
            int nIndex = -1;
            // nIndex stays -1 when nothing has focus or the focus element's container is not on
            // this prompt.
            int nSize = listElements.GetCount();
            if (_CurrentFocusElement != null)
            {
                // Determine if this element is directly on the prompt
                nIndex = listElements.IndexOf(_CurrentFocusElement);

                // If not, maybe it's a contained element within a particular element...
                if (nIndex < 0)
                {
                    // Find the topmost containership element
                    ITElement CurrentContainerElement = _CurrentFocusElement.ContainerElement();
                    if (CurrentContainerElement != null)
                        nIndex = listElements.IndexOf(CurrentContainerElement);
                }
            }

            // Start one after the current focus element
            int nStartIndex = nIndex + ((bForward) ? (-1) : 1);

            // Loop the elements...
            for (int i = 0; i < nSize; i++)
            {
                // Check for wrapping
                if (nStartIndex >= nSize)
                    nStartIndex = 0;
                // The index wraps at both ends; at most nSize elements are tried, so every element
                // is visited once.
                if (nStartIndex < 0)
                    nStartIndex = nSize - 1;

                ITElement el = listElements.GetAt(nStartIndex);
                if (el != null)
                {
                    // ...to see if the element can accept focus and that the tab stop is true
                    if (el.CanAcceptFocus && el.TabStop.RunningValue)
                    {
                        // Check to see if the element that is getting focus has any contained elements that get the focus instead
                        ITElement focusse = el.GetFocusedContainedElement();

                        // Set the focus to the element, either the container element or a contained element
                        SetFocus(focusse);

                        // Get out of here as soon as focus is set
                        return;
                    }
                }

                // Continue in either the forwards or backwards direction
                if (bForward)
                    nStartIndex--;
                else
                    nStartIndex++;
            }
        }


        /// <summary>
        /// If key input passes through the client to the prompt, send it to the current focus element
        /// </summary>
        /// <param name="Key"></param>
        public void KeyPress(char Key)
        {
            // Keys are dropped when no element has focus.
            if (_CurrentFocusElement != null)
                _CurrentFocusElement.KeyPress(Key);
        }


        /// <summary>
        /// If key input passes through the client to the prompt, send it to the current focus element
        /// </summary>
        /// <param name="Key"></param>
        public void KeyUp(ITElement.SpecialKey Key)
        {
            if (_CurrentFocusElement != null)
                _CurrentFocusElement.KeyUp(Key);
        }


        /// <summary>
        /// Find out if a particular element is a subprompt
        /// </summary>
        /// <param name="strElement">The element name being checked</param>
        /// <param name="strReferencedPrompt">Return value, the name of the referenced prompt, "" if not a subprompt</param>
        /// <returns></returns>
        public override bool IsElementASubprompt(string strElement, ref string strReferencedPrompt)
        {
            bool bRet = false;

            // Lookup the element name
            ITElement el = listElements.GetElementByName(strElement);
            // Strings are "" only when a subprompt was found; otherwise the value passed in by the
            // caller is left unchanged.
            if (el != null)
            {
                // Determine whether or not the found element is a subprompt
                ITStaticSubprompt subp = el as ITStaticSubprompt;
                if (subp != null)
                {
                    bRet = true;

                    // Return the name of the referenced prompt
                    strReferencedPrompt = subp.ChildPrompt.DesignValue;
                }
            }
            return bRet;
        }



        #region Direct Manipulation
        /// <summary>
        /// Given an element name, set the text property on the element from factory
        /// </summary>
        /// <param name="strElementName">The element name being checked</param>
        /// <param name="strSubElementName">Any sub-element containership</param>
        /// <param name="strPropertyName">The name of the property for which to find the value</param>
        /// <param name="strValue">Out paramter, the value, or "" if not found/param>
        /// <returns>true if value found</returns>
        public bool SetElementProperty(string strElementName, string strSubElementName, string strPropertyName, string strValue)
        {
            bool bRet = false;

            ITElement el = listElements.GetElementByName(strElementName);
            if (el != null)
            {
                // The full names are passed down so the element can resolve any sub-element it
                // contains.
                bRet = el.SetElementProperty(strElementName, strSubElementName, strPropertyName, strValue);
            }

            return bRet;
        }


        /// <summary>
        /// Given an element name, retrieve the text property from factory
        /// </summary>
        /// <param name="strElementName">The element name being checked</param>
        /// <param name="strSubElementName">Any sub-element containership</param>
        /// <param name="strPropertyName">The name of the property for which to find the value</param>
        /// <param name="strValue">Out paramter, the value, or "" if not found/param>
        /// <returns>true if value found</returns>
        public bool GetElementProperty(string strElementName, string strSubElementName, string strPropertyName, ref string strValue)
        {
            bool bRet = false;

            ITElement el = listElements.GetElementByName(strElementName);
            if (el != null)
            {
                bRet = el.GetElementProperty(strElementName, strSubElementName, strPropertyName, ref strValue);
            }

            return bRet;
        }
        #endregion
        #region Direct Response Access


        /// <summary>
        /// Given an element or lookup name, set the response at runtime
        /// </summary>
        /// <param name="saPromptElement">The array of names, 1 is the prompt, 2 is the element, and 3 is the sub-element</param>
        /// <param name="strValue">Out paramter, the value, or "" if not found</param>
        /// <returns>true if value found</returns>
        public override bool SetResponse(string[] saPromptElement, string strValue)
        {
            bool bRet = false;

            try
            {
                // Index 1 is the element name; an array shorter than two entries throws, which is
                // logged, and the method returns false.
                ITElement el = listElements.GetElementByName(saPromptElement[1]);
                if (el != null)
                {
                    bRet = el.SetResponse(saPromptElement, strValue);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }

            return bRet;
        }


        /// <summary>
        /// Given an element or lookup name, get the response at runtime
        /// </summary>
        /// <param name="saPromptElement">The array of names, 1 is the prompt, 2 is the element, and 3 is the sub-element</param>
        /// <param name="strValue">Out paramter, the value, or "" if not found</param>
        /// <returns>true if value found</returns>
        public override bool GetResponse(string[] saPromptElement, ref string strValue)
        {
            bool bRet = false;

            try
            {
                // Index 1 is the element name. A short array is logged and false is returned, with
                // strValue unchanged.
                ITElement el = listElements.GetElementByName(saPromptElement[1]);
                if (el != null)
                {
                    bRet = el.GetResponse(saPromptElement, ref strValue);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }

            return bRet;
        }

        /// <summary>
        /// For dynamic stream boxes, there can be an internal array if the box has been downloaded to the client
        /// </summary>
        /// <param name="saPromptElement">The array of names, 1 is the prompt, 2 is the element, and 3 is the sub-element</param>
        /// <param name="strValue">Out paramter, the value, or "" if not found</param>
        /// <returns>true if value found</returns>
        public override bool SetLookup(string[] saPromptElement, string strValue)
        {
            bool bRet = false;

            try
            {
                // Index 1 is the element name. A short array is logged and the method returns
                // false.
                ITElement el = listElements.GetElementByName(saPromptElement[1]);
                if (el != null)
                {
                    bRet = el.SetLookup(saPromptElement, strValue);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }

            return bRet;
        }


        /// <summary>
        /// For dynamic stream boxes, there can be an internal array if the box has been downloaded to the client
        /// </summary>
        /// <param name="saPromptElement">The array of names, 1 is the prompt, 2 is the element, and 3 is the sub-element</param>
        /// <param name="strValue">Out paramter, the value, or "" if not found</param>
        /// <returns>true if value found</returns>
        public override bool GetLookup(string[] saPromptElement, ref string strValue)
        {
            bool bRet = false;

            try
            {
                // Index 1 is the element name. A short array is logged and false is returned.
                ITElement el = listElements.GetElementByName(saPromptElement[1]);
                if (el != null)
                {
                    bRet = el.GetLookup(saPromptElement, ref strValue);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }

            return bRet;
        }
        #endregion




        /// <summary>
        /// Perform client start operations
        /// </summary>
        public override void ClientStartProgram()
        {
            foreach (ITElement el in listElements)
            {
                el.ClientStartProgram();
            }
        }





        /// <summary>
        /// Perform client cleanup operations
        /// </summary>
        public override void ExitingProgram()
        {
            HasInitializedSinceSave = false;
        }



        #region Collected Data
        /// <summary>
        /// Perform data save functions, typically used with a single-prompt program, because regular prompts do not have a save_script property as a result of the client-call system
        /// </summary>
        /// <param name="col">The CollectedData object (not yet instantiated with data added)</param>
        /// <param name="bInitializeOnly">Instruct the function to only initialize the data fields rather than collect and save data</param>
        public override void SaveResponse(CollectedDataSQLite col, bool bInitializeOnly)
        {
            // Only inputs hold responses. Labels and other elements without input are skipped.
            foreach (ITElement el in listElements)
            {
                ITInput input = el as ITInput;
                if (input != null)
                    input.SaveResponse(col, bInitializeOnly);
            }
            // Cleared after saving, so a response save counts as the end of this activation.
            HasInitializedSinceSave = false;
        }


        /// <summary>
        /// Retrieve the collected data fields for the program
        /// </summary>
        /// <param name="listFields">The fields assembled to this point (will be added to this list)</param>
        public override void GetSaveFieldList(ref List<string> listFields)
        {
            foreach (ITElement el in listElements)
            {
                ITInput input = el as ITInput;
                if (input != null)
                {
                    // DoNotStore is read from the design value, so runtime scripts cannot add or
                    // remove fields from the stored set.
                    if (input.DoNotStore.DesignValue == false)
                        input.GetSaveFieldList(ref listFields);
                }
            }
        }

        /// <summary>
        /// Retrieve the collected image fields for the program
        /// </summary>
        /// <param name="listFields">The fields assembled to this point (will be added to this list)</param>
        public override void GetImageFieldList(ref List<string> listFields)
        {
            foreach (ITElement el in listElements)
            {
                ITInput input = el as ITInput;
                if (input != null)
                {
                    // Image fields are listed as "Prompt.Element", e.g. "Main.Photo".
                    if (input.DoNotStore.DesignValue == false && input.ImageField == true)
                    {
                        // Store a reference of all image fields in this prompt
                        string strFieldName = PromptName.DesignValue + "." + input.ElementName.DesignValue;
                        listFields.Add(strFieldName);
                    }
                }
            }
        }

        /// <summary>
        /// Perform the following "Prompt_Clear" function based on the clear zone property
        /// </summary>
        public void PromptClear()
        {
            foreach (ITElement el in listElements)
            {
                // Perform the clear function
                el.ElementClear();
            }
        }

        /// <summary>
        /// Retrieve the name of the table/column mapping for this prompt
        /// </summary>
        /// <param name="Mapping"></param>
        internal override void GetFieldMapping(ref ZOrderedDictionary Mapping)
        {
            foreach (ITElement el in listElements)
            {
                ITInput input = el as ITInput;
                if (input != null)
                {
                    // Fields marked DoNotStore get no table or column mapping, matching
                    // GetSaveFieldList.
                    if (input.DoNotStore.DesignValue == false)
                        input.GetFieldMapping(ref Mapping);
                }
            }
        }
        #endregion

        #region Prompt Cloning
        /// <summary>
        /// Clone the prompt (used by the IDE when importing prompts from another program)
        /// </summary>
        /// <param name="NewProgram">The program obejct that contains these prompts</param>
        /// <returns>A newly instantiated, deep copy of the calling prompt object</returns>
        public override ITPrompt ClonePrompt(ITProgramCore NewProgram)
        {
            // Create a place to put the data
            ITMultiPrompt plret = new ITMultiPrompt(NewProgram, SubPrompt.DesignValue);

            // Somewhat redundant, because this prompt controls its own type by definition (vs. template prompt, which changes into
            // different prompt based on the template
            ePromptType = ITGlobalEnums.PromptType.MultiPrompt;

            // Copy the data from the caller to the newly instantiated object
            plret.CopyPromptData(this);

            // Add properties to the prompt save and class properties lists (for the newly instantiated prompt)
            plret.AddPropertiesToSaveList();
            // The save list and visible list are built for the copy, whose elements have just been
            // copied from this prompt.
            plret.AddPropertiesToVisibleList();

            return plret;
        }


        /// <summary>
        /// Deep copy of data (used when cloning a prompt)
        /// </summary>
        protected override void CopyPromptData(ITPrompt old)
        {
            // Call base class copy operation
            base.CopyPromptData(old);

            // Convert the raw old instantiation to the derived type for the copy operation
            listElements.CopyElements(((ITMultiPrompt)old).listElements, this);
        }
        #endregion

        /// <summary>
        /// Method to initialize class members to default values (typically called from each constructor override)
        /// </summary>
        protected override void InitializeMembers()
        {
            // Call base class intialize
            base.InitializeMembers();

            // Instantiate the list of elements
            listElements = new ITElementList(this);
        }

        #region Constructor overrides
        /// <summary>
        /// Constructor for use after loading the prompt from a file or memory stream
        /// </summary>
        /// <param name="Program">The container program class</param>
        /// <param name="bSubprompt"></param>
        public ITMultiPrompt(ITProgramCore Program, bool bSubPrompt)
            : base(Program, bSubPrompt)
        {
            // The type is set before InitializeMembers, so base setup already sees a multi-element
            // prompt.
            ePromptType = ITGlobalEnums.PromptType.MultiPrompt;
            // Initialize members to default values
            InitializeMembers();
            // The save list and visible list are built only after listElements exists.
            AddPropertiesToSaveList();
            AddPropertiesToVisibleList();
        }
        #endregion
        #region Save/Load functions
        /// <summary>
        /// Override Save propety list function, this will add any additional properties
        /// </summary>
        protected override void AddPropertiesToSaveList()
        {
            // Call base to add base properties to save list
            base.AddPropertiesToSaveList();
        }


        /// <summary>
        /// Override Save propety list function, this will add any additional properties
        /// </summary>
        protected override void AddPropertiesToVisibleList()
        {
            // Call base to add base properties to save list
            base.AddPropertiesToVisibleList();
            // No properties to add on this derived class
        }
        #endregion

        // For prompt scripts only
        /// <summary>
        /// Given a prompt pointer, return a list of all variables (prompts and fields) scoped for that prompt
        /// </summary>
        /// <returns></returns>
        public override Dictionary<string, ITElement.ElementTypes> GetScriptVisibleElements()
        {
            // Create a return list...
            Dictionary<string, ITElement.ElementTypes> listRet = new Dictionary<string, ITElement.ElementTypes>();

            // Create an element pointer
            ITElement el = null;
            
            // Iterate through the prompt's elements
            IEnumerator it = listElements.GetEnumerator();
            // GetNextElement advances the enumerator and fills el; the loop stops when it returns
            // false. Each element's design name becomes a key, so two elements sharing a name make
            // Dictionary.Add throw.
            while (listElements.GetNextElement(ref it, ref el))
            {
                // Add the element name to the list...
                listRet.Add(el.ElementName.DesignValue, el.ElementType);
            }

            // Return the visible elements
            return listRet;
        }

        // For search functions
        public override void SearchScriptsForText(List<ITProgramCore.FindProperty> listMatches, string strSearchTextUppercase)
        {
            // Search the prompt scripts...
            base.SearchScriptsForText(listMatches, strSearchTextUppercase);

            // Create an element pointer
            ITElement el = null;

            // Iterate through the prompt's elements...
            IEnumerator it = listElements.GetEnumerator();
            while (listElements.GetNextElement(ref it, ref el))
            {
                // ...and search the element
                el.SearchScriptsForText(listMatches, strSearchTextUppercase);
            }
        }

        /// <summary>
        /// Return the name of the table/column for this prompt
        /// </summary>
        /// <param name="dtData"></param>
        public override void GetCollectedDataDBFieldMapping(DataTable dtData)
        {
            ITElement el = null;
            IEnumerator it = listElements.GetEnumerator();
            while (listElements.GetNextElement(ref it, ref el))
            {
                el.GetCollectedDataDBFieldMapping(dtData);
            }
        }


        /// <summary>
        /// Remove all references to this prompt from the string table
        /// </summary>
        public override void RemovePromptFromStringTable()
        {
            ITElement el = null;
            IEnumerator it = listElements.GetEnumerator();
            while (listElements.GetNextElement(ref it, ref el))
            {
                el.RemoveElementFromStringTable();
            }
        }

        /// <summary>
        /// Populate the string table with all of the string properties in this propmt
        /// </summary>
        public override void PopulateStringTable()
        {
            // Create an element pointer
            ITElement el = null;

            // Iterate through the prompt's elements...
            IEnumerator it = listElements.GetEnumerator();
            while (listElements.GetNextElement(ref it, ref el))
            {
                // ...and populate from the element
                el.PopulateStringTable();
            }
        }


        /// <summary>
        /// Update a string element property from the string table
        /// </summary>
        /// <param name="strPropertyName"></param>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public override bool UpdateElementPropertyFromStringTable(string strPropertyName, string strValue)
        {
            bool bRet = false;

            // Check for an element match
            ITElement el = GetElementByName(strPropertyName);
            // The property name has to be dotted, e.g. "this.Label1"; a bare name finds no element
            // and false is returned.
            if (el != null)
            {
                // The element will handle the update
                el.UpdateElementPropertyFromStringTable(strPropertyName, strValue);
                bRet = true;
            }

            return bRet;
        }


        /// <summary>
        /// Load the prompt properties frmm the string table
        /// </summary>
        /// <param name="strLanguage"></param>
        public override void LoadPropertiesFromStringTable(string strLanguage)
        {
            ITElement el = null;
            IEnumerator it = listElements.GetEnumerator();
            while (listElements.GetNextElement(ref it, ref el))
            {
                el.LoadPropertiesFromStringTable(strLanguage);
            }
        }


        /// <summary>
        /// Reset properties of elements on this program for the simulator if a language other than the source is selected
        /// </summary>
        public override void ResetPropertiesForSimulator()
        {
            foreach (ITElement el in listElements)
            {
                el.ResetPropertiesForSimulator();
            }
        }

        #region ComparePrograms functions
        /// <summary>
        /// Compare two prompts for program diff operations
        /// </summary>
        /// <param name="pr2"></param>
        /// <param name="dtResult"></param>
        public override void ComparePrompts(ITPrompt pr2, DataTable dtResult)
        {
            // Compare the prompt-level properties...
            base.ComparePrompts(pr2, dtResult);

            // Convert the ITPrompt pointer to a derived pointer
            ITMultiPrompt pdiff2 = pr2 as ITMultiPrompt;

            // Compare each element against the elements in the second prompt...
            foreach (ITElement el1 in listElements)
            {
                // See if an element exists in the second prompt...
                ITElement el2 = pdiff2.listElements.GetElementByName(el1.ElementName.DesignValue);
                // Only elements with the same design name are compared; renamed elements are
                // reported as missing on one side and added on the other.
                if (el2 != null)
                {
                    // The element exists in the other prompt, so compare its contents
                    el1.CompareElement(el2, dtResult);
                }
            }

            //
            // Iterate the other way to find elements that are new or missing in the original
            //

            // Compare each element against the elements in the second prompt...
            foreach (ITElement el1 in listElements)
            {
                // See if an element exists in the second prompt...
                ITElement el2 = pdiff2.listElements.GetElementByName(el1.ElementName.DesignValue);
                // The last flag is true when the element exists only in this prompt.
                if (el2 == null)
                {
                    // The element does not exist in the other prompt, so add a difference item
                    clsComparePrograms.ManuallyAddMissingItem(PromptName.DesignValue, el1.ElementName.DesignValue, true, dtResult);
                }
            }

            //
            // Iterate the other way and compare any elements that do not exist in the newer prompt, but exist in the original
            //

            // Make a list of properties in the second prompt
            foreach (ITElement el2 in pdiff2.listElements)
            {
                // See if an element exists in the second prompt...
                ITElement el1 = listElements.GetElementByName(el2.ElementName.DesignValue);
                // The last flag is false when the element exists only in the second prompt; both
                // kinds are reported under this prompt's name.
                if (el1 == null)
                {
                    // The element does not exist in the other prompt, so add a difference item
                    clsComparePrograms.ManuallyAddMissingItem(PromptName.DesignValue, el2.ElementName.DesignValue, false, dtResult);
                }
            }
        }
        #endregion

        internal override bool LoadSpecialObject(Archiver.ArchiverLoad loadObject, string strNode)
        {
            bool bRet = false;

            try
            {
                if (strNode == "ElementList")
                {
                    // Layout names are sent to the elements only after the whole list has loaded,
                    // so every element gets the complete set.
                    listElements.Load(loadObject, this);
                    // After all elements are loaded from file, we can use a parent pointer to get the layout names for each element
                    List<string> listLayouts = listPromptLayouts.GetLayoutNames();
                    foreach (ITElement el in listElements)
                        el.UpdateLayouts(listLayouts);
                    // True only for the ElementList node; any other node is left to other loaders.
                    bRet = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
            return bRet;
        }


        #region Save/Restore values regime
        internal override void RestoreCurrentValues(Archiver.ArchiverLoad load)
        {
            try
            {
                // Prompt-level values are restored before element values. An exception is
                // swallowed, which can leave elements only partly restored.
                base.RestoreCurrentValues(load);
                listElements.RestoreCurrentValues(load);
            }
            catch { }
        }

        internal override void RestoreValues(Archiver.ArchiverLoad load)
        {
            try
            {
                // Prompt values are restored first, then element values. Errors are swallowed.
                base.RestoreValues(load);
                listElements.RestoreValues(load);
            }
            catch { }
        }

        internal override void Save(Archiver.ArchiverSave save)
        {
            // Errors here are not caught, so a failed design save reaches the caller.
            base.Save(save);
            listElements.Save(save);
        }

        internal override void SaveValues(Archiver.ArchiverSave save)
        {
            try
            {
                // The order matches RestoreValues, prompt then elements, so the archive reads back
                // in the same sequence.
                base.SaveValues(save);
                listElements.SaveValues(save);
            }
            catch { }
        }

        internal override void SaveCurrentValues(Archiver.ArchiverSave save)
        {
            try
            {
                // The order matches RestoreCurrentValues, prompt then elements.
                base.SaveCurrentValues(save);
                listElements.SaveCurrentValues(save);
            }
            catch { }
        }
        #endregion
    }
}
