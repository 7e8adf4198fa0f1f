using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using NorsaTec;
using NorsaTec.ITHardwareBase;
using EvneNex.Actions;
using EvneNex.CollectedData;
using EvneNex.Elements;
using EvneNex.Scripts;
using EvneNex.Archiver;
using System.Linq;

namespace EvneNex.Prompts
{
  /// <summary>
  /// This class represents a multi-element prompt that can display multiple elements on a single screen.
  /// </summary>
  public class ITMultiPrompt : ITPrompt
  {
    /// <summary>
    /// List of all the elements on the prompt.
    /// </summary>
    public ITElementList listElements;

    /// <summary>
    /// Which element currently has focus.
    /// </summary>
    internal ITElement __CurrentFocusElement;

    /// <summary>
    /// Prevents SetFocus from being re-entered while it is already changing the focus.
    /// </summary>
    private bool _SetFocusAntiRecursion;

    /// <summary>
    /// Has the prompt ever been initialized since the last save occurred.
    /// </summary>
    public bool HasInitializedSinceSave;

    #region Copy and Duplicate Constructor

    /// <summary>
    /// Creates an prompt of the exact same type as the current one, copying all its values into the new prompt.
    /// </summary>
    public override ITPrompt ClonePrompt(ITProgramCore NewProgram)
    {
      // The clone keeps this prompt's subprompt flag, so a subprompt copies to a subprompt and a
      // full screen prompt to a full screen prompt.
      ITMultiPrompt prNew = new ITMultiPrompt(NewProgram, SubPrompt.DesignValue);

      // Need to be sure that we're setting the prompt type to our type before copying any properties.
      ePromptType = ITGlobalEnums.PromptType.MultiPrompt;

      // Copying runs after the constructor has built an empty element list, so the copied elements
      // land in the new prompt's own list and are owned by it.
      prNew.CopyPromptData(this);

      // The save and visible lists are rebuilt after the copy so they reflect the copied property
      // values rather than the defaults set by the constructor.
      prNew.AddPropertiesToSaveList();
      prNew.AddPropertiesToVisibleList();

      return (prNew);
    }

    /// <summary>
    /// Copies all the data from one prompt into this prompt.
    /// </summary>
    protected override void CopyPromptData(ITPrompt old)
    {
      // The base copy runs first so prompt level properties such as the name exist before the
      // elements are cloned and attached to this prompt.
      base.CopyPromptData(old);

      // Clone each element
      listElements.CopyElements(((ITMultiPrompt)old).listElements, this);
    }
    #endregion

    #region Initialization
    /// <summary>
    /// Initializes all the variables/lists on the class.
    /// </summary>
    protected override void InitializeMembers()
    {
      base.InitializeMembers();

      // The element list is created with this prompt as owner; every constructor path must call
      // this before any element is added or loaded.
      listElements = new ITElementList(this);
    }

    /// <summary>
    /// Constructor for the multi prompt class.
    /// </summary>
    public ITMultiPrompt(ITProgramCore Program, bool bSubPrompt)
      : base(Program, bSubPrompt)
    {
      // Store the prompt type.
      ePromptType = ITGlobalEnums.PromptType.MultiPrompt;

      // Members must exist before the property lists are filled, because the save and visible
      // lists refer to them.
      InitializeMembers();

      AddPropertiesToSaveList();
      AddPropertiesToVisibleList();     
    }

    /// <summary>
    /// Adds all of the properties defined to the collected data save list.
    /// </summary>
    protected override void AddPropertiesToSaveList()
    {
      base.AddPropertiesToSaveList();
    }

    /// <summary>
    /// Adds all of the properties defined to the prompt's visible properties list.
    /// </summary>
    protected override void AddPropertiesToVisibleList()
    {
      base.AddPropertiesToVisibleList();
    }

    #endregion

    /// <summary>
    /// Return an element contained on the prompt based on the name of the element.
    /// </summary>
    /// <param name="strElementName">Name of the element in format of ELEMENT_NAME[.SUB_CONTROL[.SUB_CONTROL_2]]</param>
    /// <returns></returns>
    public ITElement GetElementByName(string strElementName)
    {
      ITElement elFound = null;

      // A name with no dot yields one part and falls through to return null; the prompt part alone
      // never matches an element.
      string[] strParts = strElementName.Split( '.' );

      // Format of element name must be ELEMENT_NAME[.SUB_CONTROL] at a minimum.
      if (strParts.Count<string>() >= 2)
      {
        // Make sure the first value is our prompt name.
        if ((String.Compare(strParts[0], PromptName.DesignValue, true) == 0) || (String.Compare(strParts[0], "this", true) == 0))
        {
          // Retrieve the element off of our list.
          elFound = listElements.GetElementByName(strParts[1]);

          // Grab any contained elements that were passed in.
          if ((strParts.Count<string>() > 2) && (elFound != null))
          {
            // Only the third part is used; for example "this.Grid.Col1.X" resolves to Col1 inside
            // Grid, and ".X" is ignored.
            ITElement elSubFound = elFound.GetContainedElementByName(strParts[2]);

            // If the contained element is not found, the outer element is returned instead of
            // null.
            if (elSubFound != null)
            {
              elFound = elSubFound;
            }
          }
        }
      }

      return elFound;
    }

    #region Focus Element Methods
    // Return and Set the Current Focused Element
    private ITElement _CurrentFocusElement
    {
      get
      {
        return GetCurrentFocusElement();
      }

      set
      {
        SetCurrentFocusElement(value);
      }
    }

    public ITElement GetCurrentFocusElement()
    {
      // Focus is shared through the program's active prompt: when another multi prompt is active
      // (for example the parent of a subprompt), reads and writes go to that prompt's focus field,
      // not this one's.
      ITMultiPrompt multiPrompt = Program.ClientActivePrompt as ITMultiPrompt;

      if (multiPrompt != null && multiPrompt != this)
      {
        return multiPrompt.GetCurrentFocusElement();
      }

      // Reached when this prompt is itself active or the active prompt is not a multi prompt.
      return __CurrentFocusElement;
    }

    public void SetCurrentFocusElement(ITElement el)
    {
      ITMultiPrompt multiPrompt = Program.ClientActivePrompt as ITMultiPrompt;

      if (multiPrompt != null && multiPrompt != this)
      {
        multiPrompt.SetCurrentFocusElement(el);
        return;
      }

      this.__CurrentFocusElement = el;
    }
    #endregion
    /// <summary>
    /// Get the screen and client sizes for anchoring off of.  Passed in as reference since it is changed in here and calling function uses it.
    /// </summary>
    private void GetScreenAndClientSizesForAnchors(object Container, out Size szScreen, out Size szClient)
    {
      // Layout the controls from screen size - Show this prompt in a fullscreen scenario.
      if ((InDialogBoxMode == false) && (ParentPromptIfSubprompt == null))
      {
        // A full screen prompt anchors against the device screen and client area.
        szScreen = new Size(ITHardwareBase.GlobalHardware.ScreenWidth, ITHardwareBase.GlobalHardware.ScreenHeight);
        szClient = new Size(ITHardwareBase.GlobalHardware.ClientWidth, ITHardwareBase.GlobalHardware.ClientHeight);
      }
      else
      {
        // Dialog and subprompt layouts anchor against their own container, with the client size
        // equal to the container size.
        szScreen = ITHardwareBase.GlobalHardware.GetContainerSize(Container);
        szClient = new Size(szScreen.Width, szScreen.Height);

        // A container with a zero width or height has not been laid out yet; the device sizes
        // stand in so anchors are not computed against zero.
        if ((szScreen.Width == 0) || (szScreen.Height == 0))
        {
          // If the container does not have a size yet, use the client/screen width as the size.
          szScreen = new Size(ITHardwareBase.GlobalHardware.ScreenWidth, ITHardwareBase.GlobalHardware.ScreenHeight);
          szClient = new Size(ITHardwareBase.GlobalHardware.ClientWidth, ITHardwareBase.GlobalHardware.ClientHeight);
        }
      }
    }
    /// <summary>
    /// Activates the prompt for user viewing and user entry.
    /// </summary>
    /// <param name="Container">The device specific container for the display controls.</param>
    public override void ActivatePrompt(object Container)
    {
      bool bFocusSet = false;

      // Focus is cleared before activation so an element from a previous showing never keeps
      // focus.
      _CurrentFocusElement = null;

      // Call the base function for the prompt.
      base.ActivatePrompt(Container);

      // Get the screen and client sizes for anchoring off of.
      Size szScreen;
      Size szClient;

      GetScreenAndClientSizesForAnchors(Container, out szScreen, out szClient);
      
      // Show each of the elements on the prompt.
      foreach (ITElement el in listElements)
      {
        // Create the control on the container
        GlobalHardware.CreateControl(el, Container);
        // Passing false here differs from the other layout calls, which use the default for the
        // third argument.
        el.DetermineLayoutFromPrompt(szScreen, szClient, false);

        // Activate the element.
        el.Activate();

        // Set the focus on the first control that can accept focus on the prompt (but not on a subprompt)
        if ((bFocusSet == false) && (ParentPromptIfSubprompt == null) && (el.CanAcceptFocus) && (el.TabStop.RunningValue == true))
        {
          // Only the first element in list order that can take focus and is a tab stop receives
          // focus; a subprompt never takes initial focus, so the parent keeps it.
          el.MultiSetFocus();
          el.ElementGetFocusEvent();
          _CurrentFocusElement = el;
          bFocusSet = true;
        }
      }

      // A notification that controls have been created on the prompt.
      GlobalHardware.AfterControlsCreated(Container);

      // Run the layout to position everything.
      AfterLayoutChanged(Container);

      // Tell the user that the prompt has been initialized at least once.
      HasInitializedSinceSave = true;
    }

    /// <summary>
    /// Recreates the prompt whose container or controls probably have changed.
    /// </summary>
    /// <param name="Container">The device specific container for the display controls.</param>
    public override void RecreatePrompt(object Container)
    {
      // Drop prior anchor sizings.
      DetermineLayoutFromScreenSize();

      // Recreate the screen controls
      foreach (ITElement el in listElements)
      {
        // Create the control on the container
        GlobalHardware.CreateControl(el, Container);

        // Get the screen and client sizes for anchoring off of.
        Size szScreen;
        Size szClient;

        // The sizes are fetched per element, inside the loop, after each control is created on the
        // container.
        GetScreenAndClientSizesForAnchors(Container, out szScreen, out szClient);
        
        el.DetermineLayoutFromPrompt(szScreen, szClient);

        // Notify the element that it has been recreated.
        el.ElementRecreated();

        // Resetup the controls on the element - colors, fonts, etc.
        el.SetControlState();
      }
    }

    /// <summary>
    /// Deactivates the prompt on the client, and should destroy controls on the container that aren't needed anymore.
    /// </summary>
    /// <param name="Container">The device specific container for the controls</param>
    public override void DeactivatePrompt(object Container)
    {
      // Call base function.
      base.DeactivatePrompt(Container);

      // Destroy all the element controls in the container.
      foreach (ITElement el in listElements)
      {
        // Controls are destroyed only after the base deactivation has run.
        el.DestroyControl();
      }

      GlobalHardware.AfterControlsDestroyed(Container);
    }

    /// <summary>
    /// A function to validate all elements on the prompt after a post in prompt script was validated.
    /// </summary>
    /// <returns>An element that was invalid, or null if all elements were valid.</returns>
    public override object ValidateElementsOnPrompt()
    {
      // Last found element that did not validate.
      ITInput elLastInvalid = null;

      // Elements are checked in list order and the loop stops at the first failure, so at most one
      // element is reported.
      foreach (ITElement el in listElements)
      {
        ITInput ple = el as ITInput;

        if (ple != null)
        {
          string strErrorMessage = "";

          if (ple.PostInPromptScripts(out strErrorMessage) == false)
          {
            // We've found an element that isn't valid.
            elLastInvalid = ple;

            // The failed element is stored as "PROMPT.ELEMENT"; ProcessResponse later removes the
            // text up to the first dot to find it again.
            GlobalHardware.ValidationFailedMessage = strErrorMessage;
            GlobalHardware.ValidationFailedElement = PromptName.DesignValue + '.' + ple.ElementName.DesignValue;
            GlobalHardware.ValidationFailed = true;

            break;
          }

          // Notify the input that it has been validated.
          if (GlobalHardware.ValidationFailed == false)
          {
            // The validate event runs only when no earlier script has already flagged a failure,
            // and the event itself may set the failure flag.
            ple.ElementValidateEvent();

            if (GlobalHardware.ValidationFailed == true)
            {
              elLastInvalid = ple;
              break;
            }
          }
        }
      }

      return (elLastInvalid);
    }

    /// <summary>
    /// Process the response entered by the user.
    /// </summary>
    /// <returns>True if it processed correctly, false if it didn't validate.</returns>
    public override bool ProcessResponse()
    {
      // Last found element that did not validate.
      ITInput elLastInvalid = null;

      // The focused element gets its lose focus event before the scripts run, so any value it
      // commits on leaving is in place for validation.
      if (_CurrentFocusElement != null)
      {
        _CurrentFocusElement.ElementLoseFocusEvent();
      }
      _CurrentFocusElement = null;

      // Reset our validation variables.
      GlobalHardware.ValidationFailed = false;
      // The shared failure state is reset because scripts report failure only by setting it.
      GlobalHardware.ValidationFailedElement = "";
      GlobalHardware.ValidationFailedMessage = "";

      // Now execute the after prompt processing scripts.
      Program.ClientExecutePropertyScript(AfterPromptingScript, this);

      // Don't process anything if the validation failed.
      if (GlobalHardware.ValidationFailed == false)
      {
        // Element validation is skipped when the after prompt script already failed, so the first
        // failure's message and element are kept.
        elLastInvalid = ValidateElementsOnPrompt() as ITInput;
      }

      // Now execute the after validation steps.
      if (GlobalHardware.ValidationFailed == false)
      {
        // The after validation script runs only when every earlier step passed.
        Program.ClientExecutePropertyScript(AfterValidationScript, this);
      }      

      // See if the validation failed - don't show to the user initially - who cares - just show what the problem is.
      if (GlobalHardware.ValidationFailed)
      {
        // An empty message means nothing is shown, but focus still moves to the failed element.
        if (GlobalHardware.ValidationFailedMessage.Length > 0)
        {
          GlobalHardware.NotifyMessage(GlobalHardware.ValidationFailedMessage, LanguageFile.GetLanguageString(Program, LanguageFile.LanguageStrings.ValidationError, GlobalHardware.ClientLanguage), LanguageFile.GetLanguageString(Program, LanguageFile.LanguageStrings.OK, GlobalHardware.ClientLanguage), "");
        }

        // Set our focus on the element that failed the validation.
        if (GlobalHardware.ValidationFailedElement.Length > 0)
        {
          // A named element takes priority over the last invalid input, because a script may have
          // named a different element.
          string strElementName = GlobalHardware.ValidationFailedElement;

          // See if we need to remove the prompt's name from the string.
          int nPos = strElementName.IndexOf('.');

          if (nPos >= 0)
          {
            // For "Prompt1.Qty" this leaves "Qty"; a name without a dot is used as is.
            strElementName = strElementName.Substring(nPos + 1);
          }

          ITElement elFocus = listElements.GetElementByName( strElementName );

          if (elFocus != null)
          {
            elFocus.MultiSetFocus();
          }
        }
        else if (elLastInvalid != null)
        {
          // Focus on the last element to fail validation.
          elLastInvalid.MultiSetFocus();
        }
      }

      // True means the prompt passed every step and may be left.
      return (GlobalHardware.ValidationFailed == false);
    }

    /// <summary>
    /// Process the actions to perform when the user is escaping out of the prompt.
    /// </summary>
    /// <returns>True if the user can escape out of the prompt, false if the user cannot.</returns>
    public override bool ProcessPromptEscape()
    {
      // Leaving is allowed unless the escape script sets the shared failure flag.
      bool bOkayToLeave = true;

      // Reset our validation variables.
      GlobalHardware.ValidationFailed = false;
      GlobalHardware.ValidationFailedElement = "";
      GlobalHardware.ValidationFailedMessage = "";

      // Now execute the prompt escape scripts.
      Program.ClientExecutePropertyScript(PromptEscapeScript, this);

      // See if the validation failed - don't show to the user initially - who cares - just show what the problem is.
      if (GlobalHardware.ValidationFailed)
      {
        bOkayToLeave = false;

        if (GlobalHardware.ValidationFailedMessage.Length > 0)
        {
          GlobalHardware.NotifyMessage(GlobalHardware.ValidationFailedMessage, LanguageFile.GetLanguageString(Program, LanguageFile.LanguageStrings.ValidationError, GlobalHardware.ClientLanguage), LanguageFile.GetLanguageString(Program, LanguageFile.LanguageStrings.OK, GlobalHardware.ClientLanguage), "");
        }

        // Set our focus on the element that failed the validation.
        if (GlobalHardware.ValidationFailedElement.Length > 0)
        {
          string strElementName = GlobalHardware.ValidationFailedElement;

          // See if we need to remove the prompt's name from the string.
          int nPos = strElementName.IndexOf('.');

          if (nPos >= 0)
          {
            // Strip the prompt name as in ProcessResponse, for example "Prompt1.Qty" becomes
            // "Qty".
            strElementName = strElementName.Substring( nPos + 1 );
          }

          ITElement elFocus = listElements.GetElementByName( strElementName );

          if (elFocus != null)
          {
            elFocus.MultiSetFocus();
          }
        }
      }

      return (bOkayToLeave);
    }

    /// <summary>
    /// Notify the elements that the layout has been changed, and they should adjust their anchors.
    /// </summary>
    public override void LayoutChanged(object Container)
    {
      // Call the base function
      base.LayoutChanged(Container);

      // Get the screen and client sizes for anchoring off of.
      Size szScreen;
      Size szClient;

      GetScreenAndClientSizesForAnchors(Container, out szScreen, out szClient);

      foreach (ITElement el in listElements)
      {
        // Each element recomputes its anchors against the new sizes before it is repositioned.
        el.DetermineLayoutFromPrompt(szScreen, szClient);
        el.RecalculatePosition();
      }
    }

    #region Direct Paint For Touch Screens
    /// <summary>
    /// Direct paint to the client.
    /// </summary>
    /// <param name="PaintObject">The hardware specific object to paint on.</param>
    public override void DirectPaint(object PaintObject)
    {
      // View each element to see if it needs to do an explicit paint.
      foreach (ITElement el in listElements)
      {
        el.DirectPaint(PaintObject);
      }
    }
    #endregion

    #region Mouse Moves for Touch Screens
    /// <summary>
    /// The mouse has been pressed.
    /// </summary>
    public override void MouseDown(int X, int Y)
    {
      // Parse backwards through this list to give the mouse clicks to the top elements first.
      for (int i = listElements.GetCount() - 1; i >= 0; i--)
      {
        // Later elements in the list are treated as drawn on top, so they are checked first and
        // the first that handles the press stops the search.
        ITElement el = listElements.GetAt( i );

        if (el.MouseDown(X, Y) == true)
        {
          // Don't give it to any other elements - it was used up.
          break;
        }
      }
    }

    /// <summary>
    /// The mouse has been released.
    /// </summary>
    public override void MouseUp(int X, int Y)
    {
      // Parse backwards through this list to give the mouse clicks to the top elements first.
      for (int i = listElements.GetCount() - 1; i >= 0; i--)
      {
        ITElement el = listElements.GetAt( i );

        // Every element gets the release, even ones not under the point, so any element holding a
        // press can let it go.
        el.MouseUp(X, Y);
      }
    }

    /// <summary>
    /// The mouse pressing/releasing has been cancelled.
    /// </summary>
    public override void MouseCancel()
    {
      // Parse backwards through this list to give the mouse clicks to the top elements first.
      for (int i = listElements.GetCount() - 1; i >= 0; i--)
      {
        ITElement el = listElements.GetAt( i );

        // Cancel also goes to every element so no element stays in a pressed state.
        el.MouseCancel();
      }
    }
    #endregion

    #region Checking for Clicks
    /// <summary>
    /// Handle the user single-clicking on the prompt.
    /// </summary>
    /// <param name="X">X coordinate in client space.</param>
    /// <param name="Y">Y coordinate in client space.</param>
    public override void CheckClick(int X, int Y)
    {
      // First tell each element that the mouse was pressed - some controls may need to do something,
      // such as gaining focus on touchscreen scenarios.
      // We do it on each element before checking for clicks so that we can show the resizer/mover
      // controls on the prompt before any scripts are run.
      foreach (ITElement el in listElements)
      {
        // Every element is told of the click before any click handler runs, so this pass does not
        // stop early.
        el.NotifyElementOfClick(X, Y);
      }

      // Now process the individual click events - parse backwards to give the click to the top elements first.
      for (int i = listElements.GetCount() - 1; i >= 0; i--)
      {
        ITElement el = listElements.GetAt(i);

        // Find the element to pass notification to.
        if (el.CheckClick(X, Y) == true)
        {
          // Only the topmost element that handles the click gets it.
          break;
        }
      }
    }

    /// <summary>
    /// Handle the user double-clicking on the prompt
    /// </summary>
    /// <param name="X">X coordinate in client space.</param>
    /// <param name="Y">Y coordinate in client space.</param>
    public override void CheckDoubleClick(int X, int Y)
    {
      // Parse backwards through this list to give the mouse clicks to the top elements first.
      for (int i = listElements.GetCount() - 1; i >= 0; i--)
      {
        ITElement el = listElements.GetAt(i);

        if (el.CheckDoubleClick(X, Y) == true)
        {
          // Only the topmost element that handles the double click gets it.
          break;
        }
      }
    }
    #endregion

    /// <summary>
    /// Determines if the drawing area is completely enclosed by any element on the prompt.
    /// </summary>
    /// <param name="strLayoutName">Name of the layout being checked.</param>
    /// <param name="sfScale">Scale factor of the drawing.</param>
    /// <param name="rectDrawing">The drawing area to check.</param>
    /// <returns>True if an element encloses the drawing area, false if not.</returns>
    public override bool IsDrawingAreaCompletelyEnclosedByElement(string strLayoutName, ScaleFactor sfScale, Rectangle rectDrawing)
    {
      bool bEnclosed = false;

      foreach (ITElement el in listElements)
      {
        // Stops at the first enclosing element; an empty list returns false.
        bEnclosed = el.IsDrawingAreaCompletelyEnclosedByElement(strLayoutName, sfScale, rectDrawing);

        if (bEnclosed)
        {
          break;
        }
      }

      return (bEnclosed);
    }

    #region Multi Prompt Specific Functions

    /// <summary>
    /// Remove the focus from the element that currently has it.
    /// </summary>
    public void RemoveFocusFromPrompt()
    {
      // Focus is cleared only when an element has it, so no lose focus event fires on an empty
      // focus.
      if (_CurrentFocusElement != null)
      {
        _CurrentFocusElement.ElementLoseFocusEvent();
        _CurrentFocusElement = null;
      }
    }

    /// <summary>
    /// Set the focus on the specified element
    /// </summary>
    /// <param name="FocusElement">The element that should receive the focus</param>
    /// <returns>True if the element has gained focus, false if it did not.</returns>
    public bool SetFocus(ITElement FocusElement)
    {
      // A nested call made while focus is changing, for example from a focus event handler,
      // returns true at once without changing focus.
      bool focusChanged = true;

      if (_SetFocusAntiRecursion)
      {
        return focusChanged;
      }

      _SetFocusAntiRecursion = true;

      ITElement elNewFocus = null;

      if (FocusElement != null)
      {
        // Focus is tracked on the container of the passed element, while the get focus event goes
        // to the passed element itself.
        elNewFocus = FocusElement.ContainerElement();
      }

      // See if we can accept the focus - if this is not NULL, then the passed in element is a container of something that can accept input focus.
      if (elNewFocus != null)
      {
        // Not already owning the focus.
        if ((!elNewFocus.Equals(_CurrentFocusElement)) && (elNewFocus.CanAcceptFocus == true))
        {
          // Validate the original text box when moving focus.
          ITInput ple = _CurrentFocusElement as ITInput;

          // Validate the input?
          if (ple != null)
          {
            // A scripted ValidateOnLoseFocus is evaluated now so its running value is current
            // before it is read.
            ple.ValidateOnLoseFocus.EvaluatePropertyIfScriptOnly(Program, this);

            if (ple.ValidateOnLoseFocus.RunningValue == true)
            {
              // Reset our validation variables.
              GlobalHardware.ValidationFailed = false;

              string strErrorMessage = "";

              // Validation on leaving uses the same script and event pair as
              // ValidateElementsOnPrompt, but only for the element losing focus.
              if (ple.PostInPromptScripts(out strErrorMessage) == false)
              {
                GlobalHardware.ValidationFailedMessage = strErrorMessage;
                GlobalHardware.ValidationFailedElement = PromptName.DesignValue + '.' + ple.ElementName.DesignValue;
                GlobalHardware.ValidationFailed = true;
              }
              else
              {
                ple.ElementValidateEvent();
              }

              // See if the validation failed - don't show to the user initially - who cares - just show what the problem is.
              if (GlobalHardware.ValidationFailed == true)
              {
                // A failed validation keeps focus on the old element and makes the method return
                // false.
                focusChanged = false;

                GlobalHardware.NotifyMessage(GlobalHardware.ValidationFailedMessage, LanguageFile.GetLanguageString(Program, LanguageFile.LanguageStrings.ValidationError, GlobalHardware.ClientLanguage), LanguageFile.GetLanguageString(Program, LanguageFile.LanguageStrings.OK, GlobalHardware.ClientLanguage), "");
              }
            }
          }

          // Move the focus to the new element if the validation passed.
          if (focusChanged == true)
          {
            if (_CurrentFocusElement != null)
            {
              _CurrentFocusElement.ElementLoseFocusEvent();
            }
            // The old element's lose focus event fires before the new element becomes current.
            _CurrentFocusElement = elNewFocus;

            FocusElement.ElementGetFocusEvent(); // Give Focus To correct element no matter contained element or not
          }
          else
          {
            // Give the focus back to the element that would have lost the focus.
            _CurrentFocusElement.ElementGetFocusEvent();
          }
        }
      }
      else
      {
        // A null element or one without a focusable container clears focus entirely.
        if (_CurrentFocusElement != null)
        {
          _CurrentFocusElement.ElementLoseFocusEvent();
        }

        _CurrentFocusElement = null;
      }

      // The recursion guard must be cleared on every return path after it is set; an exception
      // before this line would leave it set.
      _SetFocusAntiRecursion = false;

      return (focusChanged);
    }

    /// <summary>
    /// Get the element that currently has focus
    /// </summary>
    /// <returns>Input that has focus</returns>
    public ITElement GetFocus()
    {
      return (_CurrentFocusElement);
    }

    /// <summary>
    /// Move the focus forward or backward on the prompt - useful for tabbing in a open prompt situation.
    /// </summary>
    /// <param name="bForward">True if we're tabbing to the next input, false if we're tabbing to the previous input.</param>
    public void TabMovement(bool bForward)
    {
      // Reset the focus index.
      int nTabIndex = -1;

      // An index of -1 means nothing has focus and the search starts from the list end.
      int ElementCount = listElements.GetCount();

      // Get the tab order value of the currently focused element.
      if (_CurrentFocusElement != null)
      {
        // Get the index of the element that currently has the focus - use it as a starting point to find the next element up/down to give the focus to.
        nTabIndex = listElements.IndexOf( _CurrentFocusElement );

        // If we didn't find it, move up to its container and check that.
        if (nTabIndex < 0)
        {
          // A focused element inside a container is not in the list itself, so its container's
          // position is used.
          ITElement elParent = _CurrentFocusElement.ContainerElement();

          if (elParent != null)
          {
            nTabIndex = listElements.IndexOf( elParent );
          }
        }
      }

      // Assign the value of the element we want to focus on.  Needed so that we only allow focus on ITInput types.
      int nNewFocusTabIndex = nTabIndex + (bForward == true ? -1 : 1);

      // Go through all of the elements we have until we reach the appropriate tabbed element
      for (int i = 0; i < ElementCount; i++)
      {
        // With no focus and the forward direction the start is -2, which wraps to the last
        // element.
        if (nNewFocusTabIndex >= ElementCount)
        {
          nNewFocusTabIndex = 0;
        }

        if (nNewFocusTabIndex < 0)
        {
          nNewFocusTabIndex = ElementCount - 1;
        }

        // Get the element we were looking at.
        ITElement el = listElements.GetAt( nNewFocusTabIndex );

        // See if the element is the one with focus - must have checked that we can accept focus prior to this line
        if ((el != null) && (el.CanAcceptFocus == true) && (el.TabStop.RunningValue == true))
        {
          // See if we found a focusable control that has containers under it - if so, we want to set the focus on the sub containers inside, if we can.
          ITElement elInnerMost = el.GetFocusedContainedElement();

          // Focus goes to the innermost focusable element inside the found one, not the container.
          SetFocus(elInnerMost);

          // At most ElementCount candidates are tried; when none can take focus, focus is left
          // unchanged.
          return;
        }      

        // See if we have another value to go through and inc/dec accordingly.
        if (bForward)
        {
          nNewFocusTabIndex--;
        }
        else
        {
          nNewFocusTabIndex++;
        }
      }
    }
    #endregion

    #region Hardware Buttons
    /// <summary>
    /// Function called when a key is pressed from the user.
    /// </summary>
    /// <param name="Key">Key that is pressed.</param>
    public void KeyPress(char Key)
    {
      if (_CurrentFocusElement != null)
      {
        // Keys go only to the focused element; with no focus they are dropped.
        _CurrentFocusElement.KeyPress(Key);
      }
    }

    /// <summary>
    /// Key has been lifted off the user.
    /// </summary>
    /// <param name="Key">Key that was pressed that is now up..</param>
    public void KeyUp(ITElement.SpecialKey Key)
    {
      if (_CurrentFocusElement != null)
      {
        _CurrentFocusElement.KeyUp(Key);
      }
    }
    #endregion

    #region Referencing Sub/Dialog Prompts
    /// <summary>
    /// Is the element passed in a subprompt and are we referencing another prompt with this element?
    /// </summary>
    /// <param name="strElement">The element on the prompt that we're checking for a promptname.</param>
    /// <param name="strReferencedPrompt">The name of a prompt that this element is using, only if the first return parameter is true.</param>
    /// <returns>True if the element is a prompt, false if the element itself uses a prompt.  May be overriden - default is false.</returns>
    public override bool IsElementASubprompt(string strElement, ref string strReferencedPrompt)
    {
      bool bSubprompt = false;

      ITElement elFound = listElements.GetElementByName(strElement);

      if (elFound != null)
      {
        ITStaticSubprompt elSub = elFound as ITStaticSubprompt;

        if (elSub != null)
        {
          bSubprompt = true;
          // Only static subprompt elements report a referenced prompt; the ref value stays
          // unchanged otherwise.
          strReferencedPrompt = elSub.ChildPrompt.DesignValue;
        }
      }

      return (bSubprompt);
    }
    #endregion

    #region Direct Element Property and Value manipulation
    /// <summary>
    /// Sets an element on the prompt to a new value.
    /// </summary>
    /// <param name="strElementName">Name of the element on this prompt.</param>
    /// <param name="strSubElementName">Name of the subelement on the element if one exists - send blank if none exists.</param>
    /// <param name="strPropertyName">Name of the property to set - see documentation on standard properties that can be set for expected properties to set.</param>
    /// <param name="strValue">Value to set the property to</param>
    /// <returns>True if property could be found on the element, false if the element could not be found or the property could not be set.</returns>
    public bool SetElementProperty(string strElementName, string strSubElementName, string strPropertyName, string strValue)
    {
      bool bFound = false;

      ITElement el = listElements.GetElementByName(strElementName);

      if (el != null)
      {
        // The full element name is passed on, so the element receives the same name it was found
        // by.
        bFound = el.SetElementProperty(strElementName, strSubElementName, strPropertyName, strValue);
      }

      return (bFound);
    }

    /// <summary>
    /// Gets the property on an element on the prompt.
    /// </summary>
    /// <param name="strElementName">Name of the element on this prompt.</param>
    /// <param name="strSubElementName">Name of the subelement on the element if one exists - send blank if none exists.</param>
    /// <param name="strPropertyName">Name of the property to get - see documentation on standard properties that can be set for expected properties to set.</param>
    /// <param name="strValue">Value of the property to get.</param>
    /// <returns>True if property could be found on the element, false if the element could not be found or the property could not be gotten.</returns>
    public bool GetElementProperty(string strElementName, string strSubElementName, string strPropertyName, ref string strValue)
    {
      bool bFound = false;

      ITElement el = listElements.GetElementByName(strElementName);

      if (el != null)
      {
        bFound = el.GetElementProperty(strElementName, strSubElementName, strPropertyName, ref strValue);
      }
      
      return (bFound);
    }

    /// <summary>
    /// Sets a prompt's response using the array of prompt.element.property from a script.  The value will be set in the Current value of the prompt.
    /// </summary>
    /// <param name="saPromptElement">This is a split up value of the prompt variable when split by '.' - Always guaranteed at least 2 elements - 0 is the prompt name, 1 is the element name.</param>
    /// <param name="strValue">The value to set the input to.</param>
    /// <returns>True if successfully set the value, false if not.</returns>
    public override bool SetResponse(string[] saPromptElement, string strValue)
    {
      bool bSuccess = false;

      try
      {
        // Index 1 is the element name; a shorter array throws, which is logged and returns false.
        ITElement el = listElements.GetElementByName( saPromptElement[1] );

        if (el != null)
        {
          bSuccess = el.SetResponse(saPromptElement, strValue);
        }
      }
      catch (Exception ex)
      {
        ErrorLogging.LogException(ex);
      }

      return (bSuccess);
    }

    /// <summary>
    /// Retrieves a response from the prompt and returns it in the passed in string with the response.
    /// </summary>
    /// <param name="saPromptElement">Array of values of a prompt.property from SplitElementExpression (must be at least 2 values)</param>
    /// <param name="strValue">The value to return in the string if valid.</param>
    /// <returns>True if the strValue contains a valid value, false if a valid value couldn't be returned.</returns>
    public override bool GetResponse(string[] saPromptElement, ref string strValue)
    {
      bool bSuccess = false;

      try
      {
        ITElement el = listElements.GetElementByName( saPromptElement[1] );

        if (el != null)
        {
          bSuccess = el.GetResponse(saPromptElement, ref strValue);
        }
      }
      catch (Exception ex)
      {
        ErrorLogging.LogException(ex);
      }
      
      return (bSuccess);
    }

    /// <summary>
    /// Sets a prompt's reference value using the array of prompt.element.property from a script.  The value will be set in the Current value of the prompt.
    /// </summary>
    /// <param name="saPromptElement">This is a split up value of the prompt variable when split by '.' - Always guaranteed at least 2 elements - 0 is the prompt name, 1 is the element name.</param>
    /// <param name="strValue">The value to set the input to.</param>
    /// <returns>True if successfully set the value, false if not.</returns>
    public override bool SetLookup(string[] saPromptElement, string strValue)
    {
      bool bSuccess = false;

      try
      {
        ITElement el = listElements.GetElementByName( saPromptElement[1] );

        if (el != null)
        {
          bSuccess = el.SetLookup(saPromptElement, strValue);
        }
      }
      catch (Exception ex)
      {
        ErrorLogging.LogException(ex);
      }

      return (bSuccess);
    }

    /// <summary>
    /// Retrieves a refernce from the prompt and returns it in the passed in string with the value.
    /// </summary>
    /// <param name="saPromptElement">Array of values of a prompt.property from SplitElementExpression (must be at least 2 values)</param>
    /// <param name="strValue">The value to return in the string if valid.</param>
    /// <returns>True if the strValue contains a valid value, false if a valid value couldn't be returned.</returns>
    public override bool GetLookup(string[] saPromptElement, ref string strValue)
    {
      bool bSuccess = false;

      try
      {
        ITElement el = listElements.GetElementByName( saPromptElement[1] );

        if (el != null)
        {
          bSuccess = el.GetLookup(saPromptElement, ref strValue);
        }
      }
      catch (Exception ex)
      {
        ErrorLogging.LogException(ex);
      }

      return (bSuccess);
    }

    #endregion
    #region Program Part Implementation

    /// <summary>
    /// The program has been opened on the client from an Exit state.
    /// </summary>
    public override void ClientStartProgram()
    {
      // Notify all the of the elements that the program has been opened.
      foreach (ITElement el in listElements)
      {
        el.ClientStartProgram();
      }
    }

    /// <summary>
    /// The program is exiting.
    /// </summary>
    public override void ExitingProgram()
    {
      // Clearing the flag on exit makes the next start count as not yet initialized since the last
      // save.
      HasInitializedSinceSave = false;
    }
    #region Save Prompt to Database
    /// <summary>
    /// Save this prompt's responses into the collected data.
    /// </summary>
    public override void SaveResponse(CollectedDataSQLite col, bool bInitializeOnly)
    {
      // Save each input on the prompt - pass in the values.
      foreach (ITElement el in listElements)
      {
        ITInput pl = el as ITInput;

        if (pl != null)
        {
          // Only input elements hold responses; other element types are not saved.
          pl.SaveResponse(col, bInitializeOnly);
        }
      }

      // Other stuff.
      HasInitializedSinceSave = false;
    }

    #endregion

    #region Collected Data Stuff

    /// <summary>
    /// Return a list of the fields that are required to save data for all elements on the prompt.
    /// </summary>
    /// <param name="listFields">List of the string field names of fields on this prompt.</param>
    public override void GetSaveFieldList(ref List<string> listFields)
    {
      // Retrieve the list of all the elements on the prompt.
      foreach (ITElement el in listElements)
      {
        ITInput ple = el as ITInput;

        if (ple != null)
        {
          // DoNotStore uses the design value, so a script cannot change whether a field is stored.
          if (ple.DoNotStore.DesignValue == false)
          {
            ple.GetSaveFieldList(ref listFields);
          }
        }
      }
    }

    /// <summary>
    /// Return a list of the fields that are required to save data for all 
    /// elements on the prompt that should be image fields.
    /// </summary>
    /// <param name="listFields">List of the string field names of image fields on this prompt.</param>
    public override void GetImageFieldList(ref List<string> listFields)
    {
      // Retrieve the list of all the elements on the prompt.
      foreach (ITElement el in listElements)
      {
        ITInput ple = el as ITInput;

        if (ple != null)
        {
          if ((ple.DoNotStore.DesignValue == false) && (ple.ImageField == true))
          {
            // Image fields are listed as "PROMPT.ELEMENT" with the design time names.
            string strFullName = PromptName.DesignValue + "." + ple.ElementName.DesignValue;

            listFields.Add( strFullName );
          }
        }
      }
    }
    #endregion

    #region Prompt Methods
    /// <summary>
    /// Stack #: HL-5948 Empty the Current Value Of All Elements.
    /// </summary>
    public void PromptClear()
    {
      foreach (ITElement el in listElements)
      {
        el.ElementClear();        
      }
    }
    #endregion

    #region Dump Method used to Map Prompt Fields to DB Column Names?
    /// <summary>
    /// Get the field mapping of prompt fields to database columns - most importantly this is used
    /// to properly store a field name based on an input's AutoFieldName property.
    /// </summary>
    /// <param name="Mapping">Reference to hashmapping.  Mapping the prompt Field name to the database column name.</param>
    internal override void GetFieldMapping(ref ZOrderedDictionary Mapping)
    {
      foreach (ITElement el in listElements)
      {
        ITInput ple = el as ITInput;

        if (ple != null)
        {
          if (ple.DoNotStore.DesignValue == false)
          {
            // Inputs marked DoNotStore get no column mapping, which matches the save field list.
            ple.GetFieldMapping(ref Mapping);
          }
        }
      }      
    }
    #endregion
    #endregion

    #region Loading Prompt from File
    /// <summary>
    /// This prompt loads a special object from within the xml node in question.  It should be overriden by ancestor classes to
    /// load its own special data.
    /// </summary>
    /// <param name="loadObject">Archiver object loading the data.</param>
    /// <param name="strNode">The string (attribute) that we've known contains object that we cannot load yet.</param>
    /// <returns>True if we've loaded the special node, false if we didn't recognize the node and could not.</returns>
    internal override bool LoadSpecialObject(ArchiverLoad loadObject, string strNode)
    {
      bool bLoadedObject = false;

      try
      {
        // The match is exact and case sensitive; any other node is left for other loaders and
        // returns false.
        if (strNode == "ElementList")
        {
          this.listElements.Load(loadObject, this);
          bLoadedObject = true;
        }
      }
      catch (Exception ex)
      {
        ErrorLogging.LogException(ex);
      }

      return (bLoadedObject);
    }
    #endregion
  }
}
