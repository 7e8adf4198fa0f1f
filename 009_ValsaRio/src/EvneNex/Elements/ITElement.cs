/*
 * Defines the base class for the elements placed on a prompt. It holds the scriptable properties
 * every element type shares and a per-layout list of positions and fonts, and it supplies
 * do-nothing defaults for the input, list, container and drawing hooks that derived element types
 * override. At run time DetermineLayoutFromPrompt picks the element layout whose name matches the
 * parent prompt's current layout, runs that layout's scripts and resolves anchoring through
 * CalculateAnchorPositions. Activate then evaluates the colour, visibility and tab-stop scripts
 * and recomputes whether the element can take focus. Scripts read and write element properties by
 * name through two dictionaries of get and set delegates keyed by lowercase names. Persistence
 * writes each element as an Element node whose first child is its numeric type, so CreateAndLoad
 * can pick the concrete class through ClassFactory before Load reads back the remaining properties
 * and layouts.
 */
using DevExpress.Skins;
using static EvneNex.ITProgramCore;
using NorsaTec;
using EvneNex.Archiver;
using EvneNex.PromptLayout;
using EvneNex.Prompts;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EvneNex.Elements
{
    /// <summary>
    /// Every element is built with a type and a parent prompt, and InitializeMembers creates the
    /// property objects during construction, so they are non-null from then on. The
    /// layout-dependent state (_CurrentLayout and _CurrentScaleFactor) stays null until
    /// DetermineLayoutFromPrompt finds a layout whose name matches the prompt's current layout.
    /// </summary>
    public class ITElement
    {
        #region Internal data members
        /// <summary>
        /// Holds the on-screen control as an untyped object. DestroyControl passes it to
        /// GlobalHardware.DestroyControl and then sets it back to null.
        /// </summary>
        internal object Control = null;
        /// <summary>
        /// Cached result of SetAcceptFocus. In this class only Activate refreshes it, so script
        /// changes to Hidden or Disabled made after activation are not reflected until
        /// SetAcceptFocus runs again.
        /// </summary>
        protected bool _bCanAcceptFocus = false;
        /// <summary>
        /// DestroyControl resets this to false at the same time as it clears Control.
        /// </summary>
        protected bool _bHasActivated = false;
        /// <summary>
        /// Element layout whose name matches the parent prompt's current layout, chosen in
        /// DetermineLayoutFromPrompt. It is null until then, or when no layout has that name.
        /// Anchor calculation overwrites its running Left, Top, Width and Height.
        /// </summary>
        protected ITElementLayout _CurrentLayout = null;
        /// <summary>
        /// Copied from the parent prompt when a matching layout is found. CalculateAnchorPositions
        /// uses it to convert between layout units and scaled pixels, and it cannot run without it.
        /// </summary>
        protected NorsaTec.ScaleFactor _CurrentScaleFactor = null;
        /// <summary>
        /// RestoreCurrentValue sets this together with strRestoreCurrentValue. Nothing in this
        /// class clears it again.
        /// </summary>
        internal bool bRestoreCurrentValue = false;
        internal enum Positions { None, Left, Top, Right, Bottom };

        #endregion
        #region Properties
        /// <summary>
        /// Read-only view of the flag SetAcceptFocus computes. It is true only when the element was
        /// neither hidden nor disabled at the last evaluation.
        /// </summary>
        internal bool CanAcceptFocus
        {
            get { return _bCanAcceptFocus; }
        }
        #endregion
        #region Public data members for scripting
        /// <summary>
        /// ElementName's design value forms the element segment of the save path in SaveStart and
        /// labels the results of script searches and comparisons.
        /// </summary>
        public ITPropertyReadOnly<string> ElementName;
        /// <summary>
        /// Its running value is the element's current content. SetResponse, SetValueProperty and
        /// the matching getters read and write that running value directly.
        /// </summary>
        public ITPropertyType<string> ElementValue;
        public ITPropertyType<bool> ElementHidden;
        public ITPropertyType<bool> ElementDisabled;
        public ITPropertyType<bool> OSDefaultStyle;
        public ITPropertyType<Color> BackgroundColor;
        public ITPropertyType<Color> ForegroundColor;
        public ITPropertyType<Color> DisabledBackgroundColor;
        public ITPropertyType<Color> DisabledForegroundColor;
        /// <summary>
        /// These event properties hold script text. ElementClickedEvent and the double-click and
        /// focus handlers pass them to the program's ClientExecutePropertyScript, with the parent
        /// prompt as context.
        /// </summary>
        public ITPropertyType<string> ClickedEvent;
        public ITPropertyType<string> DoubleClickedEvent;
        public ITPropertyType<string> GetFocusEvent;
        public ITPropertyType<string> LoseFocusEvent;
        public ITPropertyType<string> LayoutChangedEvent;
        /// <summary>
        /// Holds one element layout per prompt layout name. UpdateLayouts keeps it in step with the
        /// prompt's list of layout names, and lookups into it are always by name.
        /// </summary>
        public ITElementLayoutList listElementLayouts;
        public ITPropertyType<bool> TabStop;
        #endregion
        #region Enumerations
        /// <summary>
        /// Each Description attribute supplies the display text for its value; for example,
        /// MiddleLeft is shown as Middle Left.
        /// </summary>
        public enum ElementAlignment
        {
            [System.ComponentModel.Description("Upper Left")]
            UpperLeft,
            [System.ComponentModel.Description("Upper Center")]
            UpperCenter,
            [System.ComponentModel.Description("Upper Right")]
            UpperRight,
            [System.ComponentModel.Description("Middle Left")]
            MiddleLeft,
            [System.ComponentModel.Description("Center")]
            Center,
            [System.ComponentModel.Description("Middle Right")]
            MiddleRight,
            [System.ComponentModel.Description("Lower Left")]
            LowerLeft,
            [System.ComponentModel.Description("Lower Center")]
            LowerCenter,
            [System.ComponentModel.Description("Lower Right")]
            LowerRight
        }
        /// <summary>
        /// The numeric values are persisted: SaveStart writes (int)_ElementType and CreateAndLoad
        /// casts the stored number back. Changing a value therefore makes elements already saved
        /// load as another type, or not at all.
        /// </summary>
        public enum ElementTypes
        {
            // Static elements
            Text = 1,
            Image = 2,
            Media = 3,
            TextList = 4,
            Shape = 5,
            Timer = 6,
            StatusIndicator = 7,
            Numberpad = 8,
            Subprompt = 9,

            BackgroundTask = 10,
            Popup = 11,

            // Input elements
            TextBox = 101,
            CheckBox = 102,
            RadioButton = 103,
            ActionButton = 104,
            MultiList = 105,
            ComboBox = 106,
            Grid = 107,
            ListBox = 108,

            DigitalInk = 109,
            ImageCapture = 110,
            AudioCapture = 111,
            MonthCalendar = 112,
            DateTimePicker = 113,
            GPSLocation = 114,
            Listview = 115,
            Gridview = 116,
            SaveOnly = 117,

            //Simulator certification only
            RadioButtonItem = 999
        };
        #endregion
        #region Virtual functions
        /// <summary>
        /// Empty in this class. ITElement itself never adds entries to _dicSetProperty,
        /// _dicGetProperty or _listProperties, so without derived code both property dispatchers
        /// find nothing.
        /// </summary>
        protected virtual void CreatePropertyDispatch()
        {

        }
        /// <summary>
        /// Evaluates each colour script and the Hidden, Disabled and TabStop scripts against the
        /// parent's program and the parent prompt, then recomputes focus eligibility.
        /// SetAcceptFocus has to come last because it reads the Hidden and Disabled running values
        /// these evaluations have just produced. _Parent and its Program must be set.
        /// </summary>
        internal virtual void Activate()
        {
            BackgroundColor.EvaluateProperty(_Parent.Program, _Parent);
            ForegroundColor.EvaluateProperty(_Parent.Program, _Parent);
            DisabledBackgroundColor.EvaluateProperty(_Parent.Program, _Parent);
            DisabledForegroundColor.EvaluateProperty(_Parent.Program, _Parent);
            ElementHidden.EvaluateProperty(_Parent.Program, _Parent);
            ElementDisabled.EvaluateProperty(_Parent.Program, _Parent);
            TabStop.EvaluateProperty(_Parent.Program, _Parent);
            SetAcceptFocus();
        }
        /// <summary>
        /// Releases the control through the global hardware object, then clears both Control and
        /// the activation flag so the element is left with no control and counts as not activated.
        /// </summary>
        public virtual void DestroyControl()
        {
            NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.DestroyControl(Control);
            Control = null;
            _bHasActivated = false;
        }
        /// <summary>
        /// Has no body here. SetFontHeightProperty calls it after changing the font height, where
        /// the other font setters call ForceRepaint.
        /// </summary>
        internal virtual void RecalculatePosition()
        {

        }
        /// <summary>
        /// Null until DetermineLayoutFromPrompt finds a layout. ElementRefresh dereferences it
        /// without a null check.
        /// </summary>
        public ITElementLayout CurrentLayout
        {
            get { return _CurrentLayout; }
        }
        public NorsaTec.ScaleFactor CurrentScaleFactor
        {
            get { return _CurrentScaleFactor; }
        }
        /// <summary>
        /// Runs the full layout pass, including the layout scripts and the anchor calculation.
        /// </summary>
        internal virtual void DetermineLayoutFromPrompt(Size szScreenSize, Size szClientSize)
        {
            DetermineLayoutFromPrompt(szScreenSize, szClientSize, true);
        }
        /// <summary>
        /// When bRunScripts is false, the method still picks the layout and copies the scale factor
        /// but skips both the scripts and the anchoring, leaving the layout's running geometry as
        /// it was.
        /// </summary>
        internal virtual void DetermineLayoutFromPrompt(Size szScreenSize, Size szClientSize, bool bRunScripts)
        {
            try
            {
                // The prompt's current layout name, taken from its design value, is the key.
                // Element layouts are matched to it by name, not by their position in the list.
                string strLayoutName = Parent.CurrentLayout.LayoutName.DesignValue;

                _CurrentLayout = listElementLayouts.GetLayoutByName(strLayoutName) as ITElementLayout;

                // If no layout matches, _CurrentLayout becomes null, _CurrentScaleFactor keeps
                // whatever it held before, and no anchors are computed.
                if (_CurrentLayout != null)
                {
                    if (bRunScripts)
                    {
                        // Layout scripts run before anchoring, so CalculateAnchorPositions starts
                        // from whatever running values the scripts leave behind.
                        _CurrentLayout.RunLayoutScripts(_Parent.Program, _Parent);
                    }

                    // Copied even when bRunScripts is false, so a later call to ElementRefresh or
                    // CalculateAnchorPositions has a scale factor to work with.
                    _CurrentScaleFactor = Parent.CurrentScaleFactor;

                    if (_CurrentScaleFactor != null)
                    {
                        if (bRunScripts)
                        {
                            // Anchoring needs both a layout and a scale factor. It rewrites the
                            // running Left, Top, Width and Height of _CurrentLayout.
                            CalculateAnchorPositions(szScreenSize, szClientSize);
                        }
                    }


                }
            }
            catch (System.Exception exc)
            {
                // A failure in the lookup, the scripts or the anchoring is only logged. The
                // element can be left holding a layout whose positions were never anchored.
                ErrorLogging.LogException(exc);
            }
        }
        internal virtual void ClientStartProgram()
        {

        }
        internal virtual void DirectPaint(object PaintObject)
        {

        }
        internal virtual void ForceRepaint()
        {

        }
        internal virtual void BeforeRepositionElement()
        {

        }
        internal virtual void RepositionElement()
        {

        }
        internal virtual void ElementRecreated()
        {

        }
        /// <summary>
        /// Records only the value and sets the flag. The archive and element name arguments are not
        /// used in this class.
        /// </summary>
        internal virtual void RestoreCurrentValue(ArchiverLoad load, string strElementName, string strValue)
        {
            bRestoreCurrentValue = true;
            strRestoreCurrentValue = strValue;
        }
        /// <summary>
        /// The pointer and click checks all return false in this class. Element types that react to
        /// them override the ones they need.
        /// </summary>
        internal virtual bool MouseDown(int X, int Y)
        {
            return false;
        }
        internal virtual bool MouseUp(int X, int Y)
        {
            return false;
        }
        internal virtual bool MouseCancel()
        {
            return false;
        }
        internal virtual bool CheckClick(int X, int Y)
        {
            return false;
        }
        internal virtual bool CheckDoubleClick(int X, int Y)
        {
            return false;
        }
        internal virtual void NotifyElementOfClick(int X, int Y)
        {

        }
        /// <summary>
        /// Receives typed characters. Arrow keys arrive separately through KeyUp as a SpecialKey.
        /// </summary>
        internal virtual void KeyPress(char Key)
        {

        }
        internal virtual void KeyUp(SpecialKey Key)
        {

        }
        /// <summary>
        /// The click script runs only after focus has been updated, and only if that update allows
        /// it.
        /// </summary>
        internal virtual void ElementClickedEvent()
        {
            bool bRunScript = false;

            // Focus can move only when the parent is an ITMultiPrompt, and the result of SetFocus
            // decides whether the script runs. For any other parent type the ClickedEvent script
            // is never run from here.
            ITMultiPrompt prMulti = _Parent as ITMultiPrompt;
            if (prMulti != null)
            {
                bRunScript = prMulti.SetFocus(this);
            }

            // now that the focus is updated run click script
            if (bRunScript)
            {
                _Parent.Program.ClientExecutePropertyScript(ClickedEvent, _Parent);
            }
        }
        internal virtual void ElementDoubleClickedEvent()
        {
            // Unlike the single click, the double-click script and both focus scripts run
            // unconditionally through the parent's program.
            _Parent.Program.ClientExecutePropertyScript(DoubleClickedEvent, _Parent);
        }
        internal virtual void ElementGetFocusEvent()
        {
            _Parent.Program.ClientExecutePropertyScript(GetFocusEvent, _Parent);
        }
        internal virtual void ElementLoseFocusEvent()
        {
            _Parent.Program.ClientExecutePropertyScript(LoseFocusEvent, _Parent);
        }
        internal virtual void SetControlState()
        {

        }
        internal virtual void MultiSetFocus()
        {

        }
        /// <summary>
        /// Stores the value as the running value and asks for a repaint. The element path in
        /// saPromptElement is not used in this class, and the call always reports success.
        /// </summary>
        public virtual bool SetResponse(string[] saPromptElement, string strValue)
        {
            ElementValue.RunningValue = strValue;
            ForceRepaint();

            return true;
        }
        /// <summary>
        /// Hands back the running value, not the design value, and always reports success.
        /// </summary>
        public virtual bool GetResponse(string[] saPromptElement, ref string strValue)
        {
            strValue = ElementValue.RunningValue;
            return true;
        }
        /// <summary>
        /// Writes ElementLookup, which is left out of the save list, so a lookup value set here is
        /// not written by this class's Save.
        /// </summary>
        public virtual bool SetLookup(string[] saPromptElement, string strValue)
        {
            ElementLookup.RunningValue = strValue;

            return true;
        }
        public virtual bool GetLookup(string[] saPromptElement, ref string strValue)
        {
            strValue = ElementLookup.RunningValue;
            return true;
        }
        /// <summary>
        /// For example, Hidden false with Disabled true gives false. TabStop plays no part in this
        /// rule.
        /// </summary>
        protected virtual void SetAcceptFocus()
        {
            _bCanAcceptFocus = (!ElementHidden.RunningValue && !ElementDisabled.RunningValue);
        }
        /// <summary>
        /// SetHiddenProperty calls this with the target visibility. It is empty here, so in the
        /// base class a script that sets Hidden has no visible effect.
        /// </summary>
        internal virtual void ElementShow(bool bShow)
        {

        }
        /// <summary>
        /// SetEnabledProperty calls this with the requested enabled state. It has no body in this
        /// class.
        /// </summary>
        internal virtual void ElementEnable(bool bEnable)
        {

        }
        /// <summary>
        /// Re-evaluates the property scripts, reruns the current layout's scripts and re-anchors
        /// against the live device sizes. CurrentLayout and the scale factor must already have been
        /// set by DetermineLayoutFromPrompt, and the rectangle CalculateAnchorPositions returns is
        /// discarded.
        /// </summary>
        internal virtual void ElementRefresh()
        {
            Activate();
            CurrentLayout.RunLayoutScripts(Parent.Program, Parent);
            // These sizes come from the global hardware object's screen and client dimensions, not
            // from sizes a caller passes in as in DetermineLayoutFromPrompt.
            Size szScreenSize = new Size(NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ScreenWidth, NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ScreenHeight);
            Size szClientSize = new Size(NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ClientWidth, NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ClientHeight);
            CalculateAnchorPositions(szScreenSize, szClientSize);
        }
        internal virtual void ElementClear()
        {

        }
        /// <summary>
        /// The list-style hooks below describe an element with no items: a count of 0, an index of
        /// -1 and empty text or data.
        /// </summary>
        internal virtual int ElementGetCount()
        {
            int iCount = 0;
            return iCount;
        }
        internal virtual void ElementSetSelectedIndex(int iSelectedIndex)
        {

        }
        /// <summary>
        /// -1 stands for no selection, and both find methods below return the same value for not
        /// found.
        /// </summary>
        internal virtual int ElementGetSelectedIndex()
        {
            int iSelectedIndex = -1;
            return iSelectedIndex;
        }
        internal virtual int ElementFindIndexByData(string strItemData)
        {
            int iIndex = -1;
            return iIndex;
        }
        internal virtual int ElementFindIndexByText(string strElementName, string strText)
        {
            int iIndex = -1;
            return iIndex;
        }
        /// <summary>
        /// Returns an empty string for any index, because the base element holds no items.
        /// </summary>
        internal virtual string ElementGetItemData(int iIndex)
        {
            string strItemData = "";
            return strItemData;
        }
        internal virtual string ElementGetItemText(string strElementName, int iIndex)
        {
            string strItemText = "";
            return strItemText;
        }
        internal virtual void ElementSetItemData(int iIndex, string strData)
        {

        }
        internal virtual void ElementSetItemText(string strElementName, int iIndex, string strText)
        {

        }
        /// <summary>
        /// In this class, add, insert and delete do nothing and report a count of 0.
        /// </summary>
        internal virtual int ElementAddItem(string strElementName, string strText, string strData)
        {
            int iCount = 0;
            return iCount;
        }
        internal virtual int ElementInsertItem(string strElementName, int iIndex, string strText, string strData)
        {
            int iCount = 0;
            return iCount;
        }
        internal virtual int ElementDeleteItem(string strElementName, int iIndex)
        {
            int iCount = 0;
            return iCount;
        }
        /// <summary>
        /// Grid cell and row colouring has no effect here. It only matters for element types that
        /// override it.
        /// </summary>
        internal virtual void ElementSetGridCellColor(string strElementName, int iRow, string strField, Color cTextColor, Color cBackgroundColor)
        {

        }
        internal virtual void ElementSetGridRowBackgroundColor(string strElementName, int iRow, Color cBackgroundColor, object cBackgroundSelectedColor)
        {

        }
        internal virtual void ElementSelect(int iValue)
        {

        }
        internal virtual void ElementSetFocus()
        {

        }
        internal virtual void ElementBarcodeScanCamera()
        {

        }
        internal virtual void ElementScrollToItemData(string strItemData)
        {
           
        }
        internal virtual void ElementScrollToIndex(int iIndex)
        {

        }
        /// <summary>
        /// Tests the named layout's running geometry, not _CurrentLayout, scaled with the factor
        /// the caller supplies.
        /// </summary>
        public virtual bool IsDrawingAreaCompletelyEnclosedByElement(string strLayoutName, NorsaTec.ScaleFactor sfScale, Rectangle rectDrawing)
        {
            bool bRet = false;
            // A hidden element never encloses anything, whatever its geometry.
            if (!this.ElementHidden.RunningValue)
            {
                ITElementLayout ly = this.listElementLayouts.GetLayoutByName(strLayoutName) as ITElementLayout;
                if (ly != null)
                {
                    // Rectangle.Contains is true only when rectDrawing lies wholly inside the
                    // element's rectangle, edges included. For example, an element at 0,0 sized
                    // 100x50 contains 10,10 sized 20x20, but not 90,10 sized 20x20, because 90
                    // plus 20 passes 100.
                    Rectangle el = new Rectangle(sfScale.ScaleX(ly.Left.RunningValue), sfScale.ScaleY(ly.Top.RunningValue),
                        sfScale.ScaleX(ly.Width.RunningValue), sfScale.ScaleY(ly.Height.RunningValue));
                    if (el.Contains(rectDrawing))
                    {
                        bRet = true;
                    }
                }
            }
            return bRet;
        }
        /// <summary>
        /// Drops the first two dot-separated parts and keeps the rest. For example, A.B.City gives
        /// City, A.B.Addr.City gives Addr.City, and A.B gives an empty string. A null name is
        /// caught and logged, and the result is again an empty string.
        /// </summary>
        protected string ParseFieldNameFromElementName(string strElementName)
        {
            string strFieldName = "";
            try
            {
                string[] saElementNames = strElementName.Split('.');
                if (saElementNames.Length == 3)
                {
                    strFieldName = saElementNames[2];
                }
                else if (saElementNames.Length > 3)
                {
                    strFieldName = saElementNames[2];
                    for (int i = 3; i < saElementNames.Length; i++)
                    {
                        strFieldName += ".";
                        strFieldName += saElementNames[i];
                    }
                }
            }
            catch (System.Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
            return strFieldName;
        }
        /// <summary>
        /// Adapts the element's rectangle from the parent layout's design size to the actual screen
        /// and client sizes, following its four anchor flags. It writes the result back into
        /// _CurrentLayout's running values in layout units and returns it in scaled pixels.
        /// _CurrentLayout and _CurrentScaleFactor must be set. Size is a struct, so the
        /// reassignments below change only the local copies.
        /// </summary>
        protected Rectangle CalculateAnchorPositions(Size szScreenSize, Size szClientSize)
        {
            // Inside a subprompt, the subprompt element's own layout size, scaled, replaces both
            // the screen and the client size, so anchoring is relative to the subprompt box rather
            // than the device.
            ITStaticSubprompt subprompt = this.Parent.ParentSubPromptIfSubprompt as ITStaticSubprompt;
            if (subprompt != null)
            {
                ITElementLayout layout = subprompt.CurrentLayout;
                if (layout != null)
                {
                    int Height = layout.Height.RunningValue;
                    int iUnscaledHeight = _CurrentScaleFactor.ScaleY(Height);
                    int Width = layout.Width.RunningValue;
                    int iUnscaledWidth = _CurrentScaleFactor.ScaleX(Width);

                    szScreenSize.Height = iUnscaledHeight;
                    szScreenSize.Width = iUnscaledWidth;
                    szClientSize.Height = iUnscaledHeight;
                    szClientSize.Width = iUnscaledWidth;
                }
            }
            else if (Parent.InDialogBoxMode)
            {
                // In dialog-box mode, the parent layout's running size, scaled, becomes both the
                // screen and the client size.
                int iHeight = this.Parent.CurrentLayout.LayoutSize.RunningValue.Height;
                int iUnscaledHeight = _CurrentScaleFactor.ScaleY(iHeight);
                int iWidth = this.Parent.CurrentLayout.LayoutSize.RunningValue.Width;
                int iUnscaledWidth = _CurrentScaleFactor.ScaleX(iWidth);

                szScreenSize.Height = iUnscaledHeight;
                szScreenSize.Width = iUnscaledWidth;
                szClientSize.Height = iUnscaledHeight;
                szClientSize.Width = iUnscaledWidth;
            }

            // The starting rectangle in scaled pixels, taken from the layout's running values.
            // rectNew begins as a copy, and each phase either adjusts it or replaces it.
            Rectangle rectOld = new Rectangle(
                _CurrentScaleFactor.ScaleX(_CurrentLayout.Left.RunningValue), 
                _CurrentScaleFactor.ScaleY(_CurrentLayout.Top.RunningValue), 
                _CurrentScaleFactor.ScaleX(_CurrentLayout.Width.RunningValue), 
                _CurrentScaleFactor.ScaleY(_CurrentLayout.Height.RunningValue));
            Rectangle rectNew = rectOld;

            try
            {
                // The reference sizes are the scaled design values of the parent layout, and the
                // targets are the passed or substituted sizes. Anchoring absorbs the difference
                // between the two.
                int iScreenDesignWidth = _CurrentScaleFactor.ScaleX(Parent.CurrentLayout.LayoutSize.DesignValue.Width);
                int iScreenDesignHeight = _CurrentScaleFactor.ScaleY(Parent.CurrentLayout.LayoutSize.DesignValue.Height);
                int iClientDesignHeight = _CurrentScaleFactor.ScaleY(Parent.CurrentLayout.LayoutUsableSize.DesignValue.Height);
                if(iClientDesignHeight <= 0)
                {
                    // If the client height is not set, use the screen height
                    iClientDesignHeight = iScreenDesignHeight;
                }

                int iScreenHeight = szScreenSize.Height;
                int iScreenWidth = szScreenSize.Width;
                int iClientHeight = szClientSize.Height;
                int iClientWidth = szClientSize.Width;
                int iScreenDifference = (iScreenHeight - iClientHeight);

                // anchoring process is carried out in 3 phases, which are performed for each dimension:

                // Length - Resize length
                // Missing left Anchor - X axis
                // Missing top Anchor - Y axis

                //---------------------
                // Horizontal Anchoring
                //---------------------

                // Phase 1: Resize Length of Element Box
                int iLeft = rectOld.Left;
                // The horizontal rules all keep iRightDifference, the design gap between the
                // element's right edge and the design screen width. For example, a design width of
                // 240 with left 10 and width 100 gives a right edge of 110 and a gap of 130.
                int iRight = rectOld.Left + rectOld.Width;
                // With only the right anchor set, the left edge becomes the client width minus the
                // width minus the gap: 320 - 100 - 130 = 90 for a client width of 320, so the 130
                // gap is kept. With only the left anchor set, rectOld is restored unchanged.
                int iRightDifference = iScreenDesignWidth - iRight;


                // With both anchors set, the width becomes the client width minus the left edge
                // and the kept gap. Using the numbers above with a client width of 320, that is
                // 320 - 10 - 130 = 180. Phase 2 has no branch for both anchors, so the stretched
                // width and the original left edge remain.
                if (_CurrentLayout.AnchorLeft.RunningValue && _CurrentLayout.AnchorRight.RunningValue)
                {
                    // stretch horizontally

                    rectNew.Width = (iClientWidth - iLeft - iRightDifference);
                }
                else if (!_CurrentLayout.AnchorLeft.RunningValue && !_CurrentLayout.AnchorRight.RunningValue)
                {
                    // move without stretching
                }

                // Phase 2:  Missing left Anchor - X axis
                if (_CurrentLayout.AnchorLeft.RunningValue && !_CurrentLayout.AnchorRight.RunningValue)
                {
                    // fix position of element on left side
                    rectNew = rectOld;
                }
                else if (!_CurrentLayout.AnchorLeft.RunningValue && _CurrentLayout.AnchorRight.RunningValue)
                {
                    // fix element to right side, for device client resolution use a different version
                    rectNew = new Rectangle(
                        iClientWidth - rectNew.Width - iRightDifference,
                        rectNew.Top, 
                        rectNew.Width, rectNew.Height);
                }
                else if (!_CurrentLayout.AnchorLeft.RunningValue && !_CurrentLayout.AnchorRight.RunningValue)
                {
                    // center of element is displayed proportionally to center of form
                    int iLeftofCenter = rectNew.Left + (rectNew.Width / 2);
                    // With neither anchor set, the element keeps its offset from the design
                    // centre, measured against the client centre. For example, design width 240,
                    // left 10 and width 100 give a centre of 60 and an offset of 120 - 60 = 60.
                    // With a client width of 320, the new left is 160 - 60 - 50 = 50.
                    int iXOffset = (iScreenDesignWidth / 2) - iLeftofCenter;
                    int iXLeft = (iClientWidth / 2) - iXOffset - (rectNew.Width / 2);
                    rectNew = new Rectangle(iXLeft, rectNew.Top, rectNew.Width, rectNew.Height);
                }

                //-------------------
                // Vertical Anchoring
                //-------------------

                // Phase 1: Resize Length of Element Box
                int iTop = rectOld.Top;
                int iBottom = rectOld.Top;

                int iHeight = rectOld.Height;

                // With both vertical anchors set, the gap between the element's bottom and the
                // client design height is kept. For example, with client design height 300, top 20
                // and height 40 (bottom 60), and a client height of 400: the gap is 240, the new
                // bottom is 160 and the height becomes 140.
                if (_CurrentLayout.AnchorTop.RunningValue && _CurrentLayout.AnchorBottom.RunningValue)
                {
                    // stretch vertically
                    int iBottomDifference = iClientDesignHeight - rectNew.Bottom;
                    int iCurrentBottom = iClientHeight - iBottomDifference;
                    rectNew.Height = iCurrentBottom - rectNew.Top;
                }
                else if (!_CurrentLayout.AnchorTop.RunningValue && !_CurrentLayout.AnchorBottom.RunningValue)
                {
                    // move without stretching
                }

                // Phase 2:  Missing top Anchor - Y axis
                if (_CurrentLayout.AnchorTop.RunningValue && !_CurrentLayout.AnchorBottom.RunningValue)
                {
                    // fix position of element on top side
                }
                else if (!_CurrentLayout.AnchorTop.RunningValue && _CurrentLayout.AnchorBottom.RunningValue)
                {
                    // fix element to bottom side, for device client resolution use a different version
                    int iBottomDifference = iClientDesignHeight - rectNew.Top;
                    // With only the bottom anchor set, the gap is measured from the element's top,
                    // and the new top is placed at the client height minus that gap. For example,
                    // with design height 300, top 20 and client height 400: the gap is 280, the
                    // top moves to 120, and the height is unchanged.
                    int iCurrentBottom = iClientHeight - iBottomDifference;
                    rectNew = new Rectangle(rectNew.Left, iCurrentBottom, rectNew.Width, rectNew.Height);
                }
                else if (!_CurrentLayout.AnchorTop.RunningValue && !_CurrentLayout.AnchorBottom.RunningValue)
                {
                    // center of element is displayed proportionally to center of form
                    int iLeftofCenter = rectNew.Top + (rectNew.Height / 2);
                    // Vertical centring mirrors the horizontal case, using half the design screen
                    // height against half the client height. For example, with design height 320,
                    // top 20 and height 40: the centre is 40, the offset is 160 - 40 = 120, and
                    // with a client height of 400 the new top is 200 - 120 - 20 = 60.
                    int iXOffset = (iScreenDesignHeight / 2) - iLeftofCenter;
                    int iXLeft = (iClientHeight / 2) - iXOffset - (rectNew.Height / 2);
                    rectNew = new Rectangle(rectNew.Left, iXLeft, rectNew.Width, rectNew.Height);
                }
            }
            catch (Exception exc)
            {
                // A failure part-way through is only logged. The write-back after the catch still
                // stores whatever rectNew holds at that moment, which is rectOld if nothing had
                // been changed yet.
                ErrorLogging.LogException(exc);
            }


            // Converts scaled pixels back to layout units with the inverse scale. Later reads of
            // Left, Top, Width or Height through the Get*Property methods return these anchored
            // values.
            this._CurrentLayout.Left.RunningValue = this._CurrentScaleFactor.InverseScaleX(rectNew.Left);
            this._CurrentLayout.Top.RunningValue = this._CurrentScaleFactor.InverseScaleY(rectNew.Top);
            this._CurrentLayout.Width.RunningValue = this._CurrentScaleFactor.InverseScaleX(rectNew.Width);
            this._CurrentLayout.Height.RunningValue = this._CurrentScaleFactor.InverseScaleY(rectNew.Height);
            // When rectNew.Top is not an exact multiple of the scale factor's Height, the stored
            // height is raised by one unit. The check below does the same for the width, using
            // rectNew.Width and the factor's Width. For example, with a Height factor of 2, a top
            // of 61 adds one to the height.
            if(rectNew.Top % this._CurrentScaleFactor.GetScaleFactor().Height != 0)
            {
                this._CurrentLayout.Height.RunningValue++;
            }
            if (rectNew.Width % this._CurrentScaleFactor.GetScaleFactor().Width != 0)
            {
                this._CurrentLayout.Width.RunningValue++;
            }

            return rectNew;
        }
        /// <summary>
        /// Dispatches a script write by lowercased property name, so Hidden and hidden reach the
        /// same delegate, provided it was registered under a lowercase key. It returns false when
        /// the name is unknown or its delegate is null; otherwise it returns the delegate's own
        /// result.
        /// </summary>
        internal virtual bool SetElementProperty(string strElementName, string strSubElementName, string strProperty, string strValue)
        {
            bool bRet = false;

            string strPropertyLower = strProperty.ToLower();
            if (_dicSetProperty.ContainsKey(strPropertyLower))
            {
                SetPropertyDelegate deleg = _dicSetProperty[strProperty.ToLower()];
                if(deleg != null)
                {
                    bRet = deleg(strElementName, strSubElementName, strValue);
                }
            }
            return bRet;
        }
        /// <summary>
        /// Uses the same lookup for reads. strValue is left untouched when no delegate handles the
        /// name.
        /// </summary>
        internal virtual bool GetElementProperty(string strElementName, string strSubElementName, string strProperty, ref string strValue)
        {
            bool bRet = false;

            string strPropertyLower = strProperty.ToLower();
            if (_dicGetProperty.ContainsKey(strPropertyLower))
            {
                GetPropertyDelegate deleg = _dicGetProperty[strProperty.ToLower()];
                if (deleg != null)
                {
                    bRet = deleg(strElementName, strSubElementName, ref strValue);
                }
            }
            return bRet;
        }
        /// <summary>
        /// Signature matched by the Set*Property methods below, so they can be stored in
        /// _dicSetProperty. The element and sub-element names are passed through, but the base
        /// setters ignore them.
        /// </summary>
        public delegate bool SetPropertyDelegate(string strElementName, string strSubElementName, string strValue);
        public delegate bool GetPropertyDelegate(string strElementName, string strSubElementName, ref string strValue);
        /// <summary>
        /// Keys must be lowercase, because both dispatchers lowercase the requested name before the
        /// lookup and never try the original casing.
        /// </summary>
        protected Dictionary<string, SetPropertyDelegate> _dicSetProperty = new Dictionary<string, SetPropertyDelegate>();
        protected Dictionary<string, GetPropertyDelegate> _dicGetProperty = new Dictionary<string, GetPropertyDelegate>();
        /// <summary>
        /// GetScriptVisibleProperties reports these names, returning a copy of the list.
        /// </summary>
        protected List<string> _listProperties = new List<string>();

        /// <summary>
        /// A nonzero integer means hide: 1 calls ElementShow(false), while 0, or any text SafeInt
        /// reads as 0, calls ElementShow(true). ElementHidden itself is not written here.
        /// </summary>
        internal virtual bool SetHiddenProperty(string strElementName, string strSubElementName, string strValue)
        {
            ElementShow((NorsaTec.GlobalHelpers.SafeInt(strValue) != 0) ? false : true);
            return true;
        }
        /// <summary>
        /// Reports the running Hidden value as 1 or 0.
        /// </summary>
        internal virtual bool GetHiddenProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = ElementHidden.RunningValue ? "1" : "0";
            return true;
        }
        /// <summary>
        /// Scripts work with an enabled flag while the stored property is Disabled. A nonzero value
        /// enables, and the getter below inverts ElementDisabled, returning 0 when the element is
        /// disabled.
        /// </summary>
        internal virtual bool SetEnabledProperty(string strElementName, string strSubElementName, string strValue)
        {
            ElementEnable((NorsaTec.GlobalHelpers.SafeInt(strValue) != 0) ? true : false);
            return true;
        }
        internal virtual bool GetEnabledProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = ElementDisabled.RunningValue ? "0" : "1";
            return true;
        }
        /// <summary>
        /// Same effect as SetResponse, reached through the property dispatcher instead.
        /// </summary>
        internal virtual bool SetValueProperty(string strElementName, string strSubElementName, string strValue)
        {
            ElementValue.RunningValue = strValue;
            ForceRepaint();
            return true;
        }
        internal virtual bool GetValueProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = ElementValue.RunningValue;
            return true;
        }
        /// <summary>
        /// Colours travel as strings converted by GlobalHelpers.RGBStringToColor and
        /// ColorToRGBString. Each setter changes only the running value and repaints, leaving the
        /// design value for the designer and for ResetPropertiesForSimulator.
        /// </summary>
        internal virtual bool SetBackgroundColorProperty(string strElementName, string strSubElementName, string strValue)
        {
            BackgroundColor.RunningValue = NorsaTec.GlobalHelpers.RGBStringToColor(strValue);
            ForceRepaint();
            return true;
        }
        internal virtual bool GetBackgroundColorProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = NorsaTec.GlobalHelpers.ColorToRGBString(BackgroundColor.RunningValue);
            return true;
        }
        internal virtual bool SetDisabledBackgroundColorProperty(string strElementName, string strSubElementName, string strValue)
        {
            DisabledBackgroundColor.RunningValue = NorsaTec.GlobalHelpers.RGBStringToColor(strValue);
            ForceRepaint();
            return true;
        }
        internal virtual bool GetDisabledBackgroundColorProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = NorsaTec.GlobalHelpers.ColorToRGBString(DisabledBackgroundColor.RunningValue);
            return true;
        }
        internal virtual bool SetForegroundColorProperty(string strElementName, string strSubElementName, string strValue)
        {
            ForegroundColor.RunningValue = NorsaTec.GlobalHelpers.RGBStringToColor(strValue);
            ForceRepaint();
            return true;
        }
        internal virtual bool GetForegroundColorProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = NorsaTec.GlobalHelpers.ColorToRGBString(ForegroundColor.RunningValue);
            return true;
        }
        internal virtual bool SetDisabledForegroundColorProperty(string strElementName, string strSubElementName, string strValue)
        {
            DisabledForegroundColor.RunningValue = NorsaTec.GlobalHelpers.RGBStringToColor(strValue);
            ForceRepaint();
            return true;
        }
        internal virtual bool GetDisabledForegroundColorProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = NorsaTec.GlobalHelpers.ColorToRGBString(DisabledForegroundColor.RunningValue);
            return true;
        }
        /// <summary>
        /// Wraps the change in BeforeRepositionElement and RepositionElement. Both hooks run even
        /// when no layout is current and the new value is dropped. The value is parsed with SafeInt
        /// and stored in layout units, not pixels.
        /// </summary>
        internal virtual bool SetLeftProperty(string strElementName, string strSubElementName, string strValue)
        {
            BeforeRepositionElement();
            if (_CurrentLayout != null)
            {
                _CurrentLayout.Left.RunningValue = NorsaTec.GlobalHelpers.SafeInt(strValue);
            }
            RepositionElement();
            return true;
        }
        /// <summary>
        /// Before any layout is current, for example before DetermineLayoutFromPrompt has run, this
        /// falls back to the element layout named after the parent's first prompt layout, which
        /// must exist. The other geometry and font getters below use the same fallback.
        /// </summary>
        internal virtual bool GetLeftProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            ITElementLayout layout;
            if (_CurrentLayout != null)
            {
                layout = _CurrentLayout;
            }
            else
            {
                layout = listElementLayouts.GetLayoutByName(Parent.listPromptLayouts[0].LayoutName.DesignValue) as ITElementLayout;
            }
            strValue = layout.Left.RunningValue.ToString();
            return true;
        }
        /// <summary>
        /// Same pattern as SetLeftProperty: the reposition hooks surround the write, and the value
        /// is dropped when no layout is current.
        /// </summary>
        internal virtual bool SetTopProperty(string strElementName, string strSubElementName, string strValue)
        {
            BeforeRepositionElement();
            if (_CurrentLayout != null)
            {
                _CurrentLayout.Top.RunningValue = NorsaTec.GlobalHelpers.SafeInt(strValue);
            }
            RepositionElement();
            return true;
        }
        internal virtual bool GetTopProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            ITElementLayout layout;
            if (_CurrentLayout != null)
            {
                layout = _CurrentLayout;
            }
            else
            {
                layout = listElementLayouts.GetLayoutByName(Parent.listPromptLayouts[0].LayoutName.DesignValue) as ITElementLayout;
            }
            strValue = layout.Top.RunningValue.ToString();
            return true;
        }
        internal virtual bool SetHeightProperty(string strElementName, string strSubElementName, string strValue)
        {
            BeforeRepositionElement();
            if (_CurrentLayout != null)
            {
                _CurrentLayout.Height.RunningValue = NorsaTec.GlobalHelpers.SafeInt(strValue);
            }
            RepositionElement();
            return true;
        }
        internal virtual bool GetHeightProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            ITElementLayout layout;
            if (_CurrentLayout != null)
            {
                layout = _CurrentLayout;
            }
            else
            {
                layout = listElementLayouts.GetLayoutByName(Parent.listPromptLayouts[0].LayoutName.DesignValue) as ITElementLayout;
            }
            strValue = layout.Height.RunningValue.ToString();
            return true;
        }
        internal virtual bool SetWidthProperty(string strElementName, string strSubElementName, string strValue)
        {
            BeforeRepositionElement();
            if (_CurrentLayout != null)
            {
                _CurrentLayout.Width.RunningValue = NorsaTec.GlobalHelpers.SafeInt(strValue);
            }
            RepositionElement();
            return true;
        }
        internal virtual bool GetWidthProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            ITElementLayout layout;
            if (_CurrentLayout != null)
            {
                layout = _CurrentLayout;
            }
            else
            {
                layout = listElementLayouts.GetLayoutByName(Parent.listPromptLayouts[0].LayoutName.DesignValue) as ITElementLayout;
            }
            strValue = layout.Width.RunningValue.ToString();
            return true;
        }
        /// <summary>
        /// Font changes skip the reposition hooks and only repaint. The value is dropped when no
        /// layout is current.
        /// </summary>
        internal virtual bool SetFontNameProperty(string strElementName, string strSubElementName, string strValue)
        {
            if (_CurrentLayout != null)
            {
                _CurrentLayout.FontName.RunningValue = strValue;
            }
            ForceRepaint();
            return true;
        }
        internal virtual bool GetFontNameProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            ITElementLayout layout;
            if (_CurrentLayout != null)
            {
                layout = _CurrentLayout;
            }
            else
            {
                layout = listElementLayouts.GetLayoutByName(Parent.listPromptLayouts[0].LayoutName.DesignValue) as ITElementLayout;
            }
            strValue = layout.FontName.RunningValue;
            return true;
        }
        /// <summary>
        /// Font height is the only font setter that calls RecalculatePosition instead of
        /// ForceRepaint.
        /// </summary>
        internal virtual bool SetFontHeightProperty(string strElementName, string strSubElementName, string strValue)
        {
            if (_CurrentLayout != null)
            {
                _CurrentLayout.FontHeight.RunningValue = NorsaTec.GlobalHelpers.SafeInt(strValue);
            }
            RecalculatePosition();
            return true;
        }
        internal virtual bool GetFontHeightProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            ITElementLayout layout;
            if (_CurrentLayout != null)
            {
                layout = _CurrentLayout;
            }
            else
            {
                layout = listElementLayouts.GetLayoutByName(Parent.listPromptLayouts[0].LayoutName.DesignValue) as ITElementLayout;
            }
            strValue = layout.FontHeight.RunningValue.ToString();
            return true;
        }
        internal virtual bool SetFontWidthProperty(string strElementName, string strSubElementName, string strValue)
        {
            if (_CurrentLayout != null)
            {
                _CurrentLayout.FontWidth.RunningValue = NorsaTec.GlobalHelpers.SafeInt(strValue);
            }
            ForceRepaint();
            return true;
        }
        internal virtual bool GetFontWidthProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            ITElementLayout layout;
            if (_CurrentLayout != null)
            {
                layout = _CurrentLayout;
            }
            else
            {
                layout = listElementLayouts.GetLayoutByName(Parent.listPromptLayouts[0].LayoutName.DesignValue) as ITElementLayout;
            }
            strValue = layout.FontWidth.RunningValue.ToString();
            return true;
        }
        /// <summary>
        /// Bold, italic, underline and strikeout treat any nonzero integer as true, and their
        /// getters report 1 or 0 in the same way as the Hidden property.
        /// </summary>
        internal virtual bool SetFontBoldProperty(string strElementName, string strSubElementName, string strValue)
        {
            if (_CurrentLayout != null)
            {
                _CurrentLayout.FontBold.RunningValue = (NorsaTec.GlobalHelpers.SafeInt(strValue) != 0) ? true : false;
            }
            ForceRepaint();
            return true;
        }
        internal virtual bool GetFontBoldProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            ITElementLayout layout;
            if (_CurrentLayout != null)
            {
                layout = _CurrentLayout;
            }
            else
            {
                layout = listElementLayouts.GetLayoutByName(Parent.listPromptLayouts[0].LayoutName.DesignValue) as ITElementLayout;
            }
            strValue = layout.FontBold.RunningValue ? "1" : "0";
            return true;
        }
        internal virtual bool SetFontItalicProperty(string strElementName, string strSubElementName, string strValue)
        {
            if (_CurrentLayout != null)
            {
                _CurrentLayout.FontItalic.RunningValue = (NorsaTec.GlobalHelpers.SafeInt(strValue) != 0) ? true : false;
            }
            ForceRepaint();
            return true;
        }
        internal virtual bool GetFontItalicProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            ITElementLayout layout;
            if (_CurrentLayout != null)
            {
                layout = _CurrentLayout;
            }
            else
            {
                layout = listElementLayouts.GetLayoutByName(Parent.listPromptLayouts[0].LayoutName.DesignValue) as ITElementLayout;
            }
            strValue = layout.FontItalic.RunningValue ? "1" : "0";
            return true;
        }
        internal virtual bool SetFontUnderlineProperty(string strElementName, string strSubElementName, string strValue)
        {
            if (_CurrentLayout != null)
            {
                _CurrentLayout.FontUnderline.RunningValue = (NorsaTec.GlobalHelpers.SafeInt(strValue) != 0) ? true : false;
            }
            ForceRepaint();
            return true;
        }
        internal virtual bool GetFontUnderlineProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            ITElementLayout layout;
            if (_CurrentLayout != null)
            {
                layout = _CurrentLayout;
            }
            else
            {
                layout = listElementLayouts.GetLayoutByName(Parent.listPromptLayouts[0].LayoutName.DesignValue) as ITElementLayout;
            }
            strValue = layout.FontUnderline.RunningValue ? "1" : "0";
            return true;
        }
        internal virtual bool SetFontStrikeoutProperty(string strElementName, string strSubElementName, string strValue)
        {
            if (_CurrentLayout != null)
            {
                _CurrentLayout.FontStrikeout.RunningValue = (NorsaTec.GlobalHelpers.SafeInt(strValue) != 0) ? true : false;
            }
            ForceRepaint();
            return true;
        }
        internal virtual bool GetFontStrikeoutProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            ITElementLayout layout;
            if (_CurrentLayout != null)
            {
                layout = _CurrentLayout;
            }
            else
            {
                layout = listElementLayouts.GetLayoutByName(Parent.listPromptLayouts[0].LayoutName.DesignValue) as ITElementLayout;
            }
            strValue = layout.FontStrikeout.RunningValue ? "1" : "0";
            return true;
        }
        #endregion
        #region Protected data members
        public ElementTypes ElementType
        {
            get { return _ElementType; }
        }
        public int ElementImageIndex
        {
            get { return _ElementImageIndex; }
        }
        /// <summary>
        /// Fixed at construction. Most runtime methods reach the program and the current prompt
        /// layout through it.
        /// </summary>
        public ITPrompt Parent
        {
            get { return _Parent; }
        }
        /// <summary>
        /// First child written inside each element node. CreateAndLoad requires it to come first,
        /// so SaveStart must keep writing it before any property.
        /// </summary>
        protected const string Element_ElementType = "ElementType";
        /// <summary>
        /// Name of the element node. SaveStart opens it, and LoadFromStream matches the root's
        /// children against it.
        /// </summary>
        internal const string ElementNode = "Element";
        protected ElementTypes _ElementType;
        protected int _ElementImageIndex;
        protected ITPrompt _Parent;
        /// <summary>
        /// Save writes the properties in this list, and Load, the property enumeration, script
        /// search, simulator reset and comparison all iterate over it. In this class only
        /// AddPropertiesToSaveList fills it.
        /// </summary>
        protected ITPropertySaveLoadList listSaveLoadProperties = new ITPropertySaveLoadList();
        /// <summary>
        /// Created with no owner, outside InitializeMembers, and left out of CopyElementData and
        /// the save list. It is therefore neither copied on cloning nor persisted by this class.
        /// </summary>
        public ITPropertyType<string> ElementLookup = new ITPropertyType<string>("ElementLookup", "", null);
        /// <summary>
        /// Holds the value passed to RestoreCurrentValue, and stays empty until then.
        /// </summary>
        internal string strRestoreCurrentValue = "";
        #endregion
        #region Public data members
        internal ElementRendererBase ElementRenderer = null;
        public bool Resizable = true;
        public bool VisibleInDesigner = true;
        #endregion
        /// <summary>
        /// The type and parent are stored before InitializeMembers runs, so the property objects
        /// exist once construction returns.
        /// </summary>
        internal ITElement(ElementTypes eType, ITPrompt prParent)
        {
            _ElementType = eType;
            _Parent = prParent;
            InitializeMembers();
        }
        /// <summary>
        /// Builds a new element of the same type for NewPrompt and copies the property data into
        /// it. For a type that ClassFactory does not build, el is null and the copy call throws.
        /// </summary>
        public virtual ITElement CloneElement(ITPrompt NewPrompt)
        {
            ITElement el = ClassFactory(ElementType, NewPrompt);
            el.CopyElementData(this);
            return el;
        }
        /// <summary>
        /// Each property is rebuilt through its copying constructor with the new element as owner.
        /// ElementName is not copied here, so the clone keeps the name InitializeMembers gave it,
        /// and the layouts are copied through listElementLayouts.CopyElements.
        /// </summary>
        protected virtual void CopyElementData(ITElement old)
        {
            #region ElementValue
            ElementValue = new ITPropertyType<string>(old.ElementValue, this);
            #endregion
            #region ElementHidden
            ElementHidden = new ITPropertyType<bool>(old.ElementHidden, this);
            #endregion
            #region ElementDisabled
            ElementDisabled = new ITPropertyType<bool>(old.ElementDisabled, this);
            #endregion
            #region ClickedEvent
            ClickedEvent = new ITPropertyType<string>(old.ClickedEvent, this);
            #endregion
            #region DoubleClickedEvent
            DoubleClickedEvent = new ITPropertyType<string>(old.DoubleClickedEvent, this);
            #endregion
            #region GetFocusEvent
            GetFocusEvent = new ITPropertyType<string>(old.GetFocusEvent, this);
            #endregion
            #region LoseFocusEvent
            LoseFocusEvent = new ITPropertyType<string>(old.LoseFocusEvent, this);
            #endregion
            #region LayoutChangedEvent
            LayoutChangedEvent = new ITPropertyType<string>(old.LayoutChangedEvent, this);
            #endregion
            #region TabIndex
            TabStop = new ITPropertyType<bool>(old.TabStop, this);
            #endregion
            #region OSDefaultStyle
            OSDefaultStyle = new ITPropertyType<bool>(old.OSDefaultStyle, this);
            #endregion
            #region BackgroundColor
            BackgroundColor = new ITPropertyType<Color>(old.BackgroundColor, this);
            #endregion
            #region ForegroundColor
            ForegroundColor = new ITPropertyType<Color>(old.ForegroundColor, this);
            #endregion
            #region DisabledBackgroundColor
            DisabledBackgroundColor = new ITPropertyType<Color>(old.DisabledBackgroundColor, this);
            #endregion
            #region DisabledForegroundColor
            DisabledForegroundColor = new ITPropertyType<Color>(old.DisabledForegroundColor, this);
            #endregion

            listElementLayouts.CopyElements(old.listElementLayouts, this);
        }
        /// <summary>
        /// Clears the list first, so calling it again after the property objects have been
        /// replaced, for example by CopyElementData, rebuilds it from the current objects instead
        /// of adding duplicates. The order here is also the order in which SaveStart writes the
        /// properties.
        /// </summary>
        protected virtual void AddPropertiesToSaveList()
        {
            listSaveLoadProperties.Clear();
            listSaveLoadProperties.Add(ElementName);
            listSaveLoadProperties.Add(ElementValue);
            listSaveLoadProperties.Add(ElementHidden);
            listSaveLoadProperties.Add(ElementDisabled);
            listSaveLoadProperties.Add(ClickedEvent);
            listSaveLoadProperties.Add(DoubleClickedEvent);
            listSaveLoadProperties.Add(GetFocusEvent);
            listSaveLoadProperties.Add(LoseFocusEvent);
            listSaveLoadProperties.Add(LayoutChangedEvent);
            listSaveLoadProperties.Add(TabStop);
            listSaveLoadProperties.Add(OSDefaultStyle);
            listSaveLoadProperties.Add(BackgroundColor);
            listSaveLoadProperties.Add(ForegroundColor);
            listSaveLoadProperties.Add(DisabledBackgroundColor);
            listSaveLoadProperties.Add(DisabledForegroundColor);
        }
        /// <summary>
        /// Guarded by ElementName being null, so a second call keeps the existing property objects.
        /// The defaults are visible, enabled, tab stop on, a white background, black text, grey
        /// disabled text, empty scripts and the name Element1.
        /// </summary>
        protected virtual void InitializeMembers()
        {
            if (ElementName == null)
            {
                #region ElementName
                ElementName = new ITPropertyReadOnly<string>("ElementName", "Element1", this);
                #endregion
                #region ElementValue
                ElementValue = new ITPropertyType<string>("ElementValue", "", this);
                #endregion
                #region ElementHidden
                ElementHidden = new ITPropertyType<bool>("Hidden", false, this);
                #endregion
                #region ElementDisabled
                ElementDisabled = new ITPropertyType<bool>("Disabled", false, this);
                #endregion
                #region ClickedEvent
                ClickedEvent = new ITPropertyType<string>("ClickedEvent", "", this);
                #endregion
                #region DoubleClickedEvent
                DoubleClickedEvent = new ITPropertyType<string>("DoubleClickedEvent", "", this);
                #endregion
                #region GetFocusEvent
                GetFocusEvent = new ITPropertyType<string>("GetFocusEvent", "", this);
                #endregion
                #region LoseFocusEvent
                LoseFocusEvent = new ITPropertyType<string>("LoseFocusEvent", "", this);
                #endregion
                #region LayoutChangedEvent
                LayoutChangedEvent = new ITPropertyType<string>("LayoutChangedEvent", "", this);
                #endregion
                #region TabIndex
                TabStop = new ITPropertyType<bool>("TabStop", true, this);
                #endregion
                #region OSDefaultStyle
                OSDefaultStyle = new ITPropertyType<bool>("OSDefaultStyle", false, this);
                #endregion
                #region BackgroundColor
                BackgroundColor = new ITPropertyType<Color>("BackgroundColor", Color.White, this);
                #endregion
                #region ForegroundColor
                ForegroundColor = new ITPropertyType<Color>("ForegroundColor", Color.Black, this);
                #endregion
                #region DisabledBackgroundColor
                DisabledBackgroundColor = new ITPropertyType<Color>("DisabledBackgroundColor", Color.White, this);
                #endregion
                #region DisabledForegroundColor
                DisabledForegroundColor = new ITPropertyType<Color>("DisabledForegroundColor", Color.Gray, this);
                #endregion
                // The layout list starts empty; UpdateLayouts or Load fills it.
                listElementLayouts = new ITElementLayoutList(this);
            }
        }
        internal virtual void Save(ArchiverSave save)
        {
            // SaveStart and SaveEnd are split so derived classes can write their own children
            // between opening and closing the node.
            SaveStart(save);
            SaveEnd(save);       //children (element layouts, properties): Continue in derived classes before termination
        }
        /// <summary>
        /// Each property key takes the form Prompts, prompt name, Elements, element name, property
        /// name, joined by dots and built from design values. The element's layout list is written
        /// after the properties, still inside the open node.
        /// </summary>
        internal virtual void SaveStart(ArchiverSave save)
        {
            save.StartObject(ElementNode);
            save.WriteValue(Element_ElementType, (int)_ElementType);
            foreach (ITProperty Property in listSaveLoadProperties)
            {
                Property.SaveProperty(save, "Prompts." + Parent.PromptName.DesignValue + ".Elements." + ElementName.DesignValue + "." + Property.PropertyName);
            }
            listElementLayouts.Save(save);
            return;
        }
        internal void SaveEnd(ArchiverSave save)
        {
            save.EndObject();
        }

        #region Stream saving functionality
        /// <summary>
        /// Writes every element in list order, then the prompt layout list, under a single root
        /// node. It returns true only if the archive is saved without an exception; an exception is
        /// logged and gives false.
        /// </summary>
        public static bool SaveToStream(Stream str, string strRootNode, List<ITElement> listElements, 
            ITPromptLayoutList listPromptLayouts, bool bCompress)
        {
            bool bRet = false;

            try
            {
                ArchiverSave save = new ArchiverSave();
                save.CreateArchive(str, strRootNode, bCompress);

                foreach (ITElement Element in listElements)
                {
                    Element.Save(save);
                }

                listPromptLayouts.Save(save);
                save.SaveArchive();
                bRet = true;
            }
            catch (System.Exception exc)
            {
                ErrorLogging.LogException(exc);
            }

            return bRet;
        }
        #endregion
        internal virtual void SaveCurrentValue(ArchiverSave save)
        {

        }
        #region Loading functionality
        /// <summary>
        /// Returns null when the first child is not the type entry, when the type is one
        /// ClassFactory does not build, or when reading fails.
        /// </summary>
        internal static ITElement CreateAndLoad(ArchiverLoad load, ITPrompt pParent)
        {
            //Assumes caller has parsed the start of this element

            ITElement el = null;
            try
            {
                if (load.GetNextElement(true) == Element_ElementType)
                {
                    // A temporary property that defaults to 0. If the stored type is never read
                    // into it, it stays 0, which ClassFactory maps to null.
                    ITPropertyType<int> ElType = new ITPropertyType<int>(Element_ElementType, 0);
                    ElType.LoadProperty(load);
                    el = ClassFactory((ElementTypes)ElType.DesignValue, pParent);
                    if (el != null)
                    {
                        el.Load(load);
                    }
                }
            }
            catch (System.Exception exc)
            {
                ErrorLogging.LogException(exc);
            }

            return el;
        }
        /// <summary>
        /// Reads children until GetNextElement returns an empty name, which ends the loop.
        /// </summary>
        internal bool Load(ArchiverLoad load)
        {
            bool bRet = false;
            string strElementName = "";
            try
            {
                do
                {
                    strElementName = load.GetNextElement(true);
                    if (strElementName.Length > 0)
                    {
                        // Children are matched to save-list properties by name first, so the list
                        // must already hold those properties when Load runs.
                        ITProperty Property = listSaveLoadProperties.GetPropertyByName(strElementName);
                        if (Property != null)
                        {
                            Property.LoadProperty(load);
                        }
                        else
                        {
                            // Any other child is read through its own sub-archive, which is closed
                            // whichever branch handled it.
                            ArchiverLoad chLoad = load.CreateFromElement();
                            if (chLoad != null)
                            {
                                if (strElementName == listElementLayouts.sLayoutListNode)
                                {
                                    bRet = listElementLayouts.Load(chLoad, this);
                                }
                                else 
                                {
                                    // Derived elements take extra node types through
                                    // LoadSpecialObject, and any node nobody takes is skipped.
                                    if (!LoadSpecialObject(chLoad, strElementName))
                                    {
                                        chLoad.Skip();
                                    }
                                }
                                chLoad.CloseArchive();
                            }
                        }
                    }
                } while (strElementName.Length > 0);
                // The result is true after the loop even if the layout list load returned false.
                // Only an exception gives false.
                bRet = true;
            }
            catch (System.Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
            return bRet;
        }
        internal virtual bool LoadSpecialObject(ArchiverLoad load, string strNode)
        {
            return false;
        }
        /// <summary>
        /// Mirrors SaveToStream. It returns the elements that loaded successfully and fills
        /// listOriginalPromptLayouts in place, and on failure it returns whatever was collected
        /// before the exception.
        /// </summary>
        public static List<ITElement> LoadFromStream(Stream str, string strRootNode, ITPrompt pParentPrompt, ITPromptLayoutList listOriginalPromptLayouts)
        {
            List<ITElement> listElements = new List<ITElement>();
            try
            {
                ArchiverLoad load = new ArchiverLoad();
                if (load.OpenArchive(str))
                {
                    string strElementName = "";
                    strElementName = load.GetNextElement(true);
                    // A root whose name differs from strRootNode yields an empty list rather than
                    // an error.
                    if (strElementName == strRootNode)
                    {
                        // In our stream, the root is the application name
                        do
                        {
                            strElementName = load.GetNextElement(true);
                            if (strElementName.Length > 0)
                            {
                                if (strElementName == ElementNode)
                                {
                                    ArchiverLoad elLoad = load.CreateFromElement();

                                    // An element whose type could not be built comes back as null
                                    // and is left out of the list, but its sub-archive is still
                                    // closed.
                                    ITElement el = CreateAndLoad(elLoad, pParentPrompt);
                                    if (el != null)
                                    {
                                        listElements.Add(el);
                                    }
                                    elLoad.CloseArchive();
                                }
                                else
                                    if (strElementName == listOriginalPromptLayouts.sLayoutListNode)
                                {
                                    ArchiverLoad elLoad = load.CreateFromElement();

                                    // Prompt layouts are loaded into the caller's list rather than
                                    // returned.
                                    listOriginalPromptLayouts.Load(elLoad, pParentPrompt);
                                    
                                    elLoad.CloseArchive();
                                }
                            }
                        } while (strElementName.Length > 0);
                    }
                }
            }
            catch (System.Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
            return listElements;
        }
        #endregion
        #region Virtual box support functions
        /// <summary>
        /// A plain element behaves as a container holding only itself, so code written for
        /// containers also works on single elements.
        /// </summary>
        internal virtual ITElement ContainerElement()
        {
            return this;
        }
        public virtual IEnumerator GetEnumerator()
        {
            return null;
        }
        /// <summary>
        /// Yields the element itself once. Called with element null, it sets element to this and
        /// returns true; called again with element already set, it returns false. The enumerator
        /// argument is not used here.
        /// </summary>
        public virtual bool GetNextContainedElement(ref IEnumerator eEnumerator, ref ITElement element)
        {
            bool bRet = false;

            if (element == null)
            {
                element = this;
                bRet = true;
            }
            return bRet;
        }
        public virtual ITElement GetFirstContainedElement()
        {
            return this;
        }
        public virtual ITElement GetFocusedContainedElement()
        {
            return this;
        }
        internal virtual void UpdateContainer()
        {

        }
        /// <summary>
        /// Base elements have no named children, so these return null rather than empty lists and
        /// callers must check the result.
        /// </summary>
        public virtual List<string> GetContainedElementNames()
        {
            return null;
        }
        public virtual List<string> GetFieldNames()
        {
            return null;
        }
        public virtual ITElement GetContainedElementByName(string ElementName)
        {
            return null;
        }
        //Causes redraw of control in designer
        public virtual void DrawElementInDesigner(Graphics graf, SizeF szScale, Rectangle ClientDimensions, string strLayoutName)
        {

        }
        #endregion

        /// <summary>
        /// Brings the layout list into line with listLayoutNames in three passes: removing unwanted
        /// names, removing duplicate names, then adding missing names.
        /// </summary>
        public virtual void UpdateLayouts(List<string> listLayoutNames)
        {
            // Pass 1 runs backwards, so RemoveAt does not shift entries not yet visited, and drops
            // every layout whose name is no longer wanted.
            for (int ii = listElementLayouts.Count - 1; ii >= 0; ii--)
            {
                ITElementLayout lay = listElementLayouts[ii] as ITElementLayout;

                if (!listLayoutNames.Contains(lay.LayoutName.DesignValue))
                {
                    listElementLayouts.RemoveAt(ii);
                }
            }
            if (listElementLayouts.Count > 1)
            {
                // Pass 2 keeps the earliest layout of each name. For example, with A, B, A, index
                // 2 matches index 0 and is removed, leaving A, B.
                for (int ii = listElementLayouts.Count - 1; ii >= 0; ii--)
                {
                    ITElementLayout lay1 = listElementLayouts[ii] as ITElementLayout;
                    for (int idx = 0; idx < ii; idx++)
                    {
                        ITElementLayout lay2 = listElementLayouts[idx] as ITElementLayout;
                        if (lay1.LayoutName.DesignValue == lay2.LayoutName.DesignValue)
                        {
                            listElementLayouts.RemoveAt(ii);
                            break;
                        }
                    }
                }
            }

            // Pass 3 adds each missing name: a renamed copy of the first remaining layout, or,
            // when no layouts remain at all, a new layout given DefaultElementSize.
            foreach (string strLayoutName in listLayoutNames)
            {
                ITElementLayout eleLayout = listElementLayouts.GetLayoutByName(strLayoutName) as ITElementLayout;
                if (eleLayout == null)
                {
                    if (listElementLayouts.Count > 0)
                    {
                        eleLayout = new ITElementLayout(listElementLayouts[0] as ITElementLayout, this);
                        eleLayout.LayoutName.DesignValue = strLayoutName;
                    }
                    else
                    {
                        ITElementLayout elcreateLayout = new ITElementLayout(this, strLayoutName);
                        DefaultElementSize(elcreateLayout);
                        eleLayout = elcreateLayout;
                    }

                    listElementLayouts.Add(eleLayout);
                }
            }
        }
        public virtual void ReplaceChildLayoutName(string strOldLayoutName, string strNewLayoutName)
        {

        }
        /// <summary>
        /// Sets design values only: left 5, top 5, width 50 and height 20.
        /// </summary>
        protected virtual void DefaultElementSize(ITElementLayout layout)
        {
            layout.Left.DesignValue = 5;
            layout.Top.DesignValue = 5;
            layout.Height.DesignValue = 20;
            layout.Width.DesignValue = 50;
        }

        #region Consumable property functionality
        public IEnumerator GetPropertyEnumerator()
        {
            return listSaveLoadProperties.GetEnumerator();
        }
        /// <summary>
        /// Take GetPropertyEnumerator, then call this repeatedly: each call advances the enumerator
        /// and returns the current property, until the end gives false. An exception, such as a
        /// null enumerator, is logged and also gives false.
        /// </summary>
        public bool GetNextProperty(ref IEnumerator eEnumerator, ref ITProperty Property)
        {
            IEnumerator ePropIterator;
            bool bRet = false;
            try
            {
                ePropIterator = eEnumerator;
                if (ePropIterator.MoveNext())
                {
                    Property = ePropIterator.Current as ITProperty;
                    eEnumerator = ePropIterator;
                    bRet = true;
                }
            }
            catch (System.Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
            return bRet;
        }
        public int GetPropertyCount()
        {
            return listSaveLoadProperties.Count;
        }
        /// <summary>
        /// Returns null for any index at or beyond Count.
        /// </summary>
        public ITProperty GetPropertyAt(int index)
        {
            ITProperty Property = null;
            if (index < listSaveLoadProperties.Count)
            {
                Property = listSaveLoadProperties[index];
            }
            return Property;
        }
        #endregion
        /// <summary>
        /// Returns a fresh copy, so callers can change the returned list without affecting
        /// _listProperties.
        /// </summary>
        public virtual List<string> GetScriptVisibleProperties()
        {
            List<string> PropertyNames = new List<string>();

            try
            {
                foreach(string strProperty in _listProperties)
                {
                    PropertyNames.Add(strProperty);
                }
            }
            catch (System.Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
            return PropertyNames;
        }
        public virtual ITProperty DoubleClickInDesigner()
        {
            return null;
        }
        /// <summary>
        /// Adds one FindProperty entry per match location, so a script containing the text three
        /// times adds three entries. The element layouts are searched after the element's own
        /// properties.
        /// </summary>
        public virtual void SearchScriptsForText(List<FindProperty> listMatches, string strSearchTextUppercase)
        {
            foreach (ITProperty Property in listSaveLoadProperties)
            {
                int[] iaScriptLocations;
                if (Property.DoesScriptContainText(strSearchTextUppercase, out iaScriptLocations))
                {
                    foreach (int iLocation in iaScriptLocations)
                    {
                        listMatches.Add(new FindProperty(ElementName.DesignValue, Property, iLocation));
                    }
                }
            }
            foreach (ITElementLayout Layout in listElementLayouts)
            {
                Layout.SearchScriptsForText(listMatches, strSearchTextUppercase);
            }
        }
        /// <summary>
        /// Delegates the test to resize.HitTest. Any location other than Unknown counts as a hit
        /// and selects the given element.
        /// </summary>
        internal virtual bool HitTest(ValsaRio.ElementResize resize, Point ptMouse, ITElement element, SizeF szScale, Rectangle ClientDimensions, string strLayoutName, out ITElement elSelected,
            out ValsaRio.ElementResize.HandleLocations eHandleLocation)
        {
            bool bRet = false;
            elSelected = null;
            eHandleLocation = resize.HitTest(ptMouse, element, szScale, ClientDimensions, strLayoutName);
            if (eHandleLocation != ValsaRio.ElementResize.HandleLocations.Unknown)
            {
                elSelected = element;
                bRet = true;
            }
            return bRet;
        }


        /// <summary>
        /// Copies the font settings per layout and the four colours from elSource, all as design
        /// values, so running values are untouched until they are reset from design.
        /// </summary>
        internal virtual void CopyStyleFrom(ITElement elSource)
        {
            try
            {
                foreach (ITPromptLayout layout in this.Parent.listPromptLayouts)
                {
                    ITElementLayout lyTarget = listElementLayouts.GetLayoutByName(layout.LayoutName.DesignValue) as ITElementLayout;
                    if(lyTarget == null)
                    {
                        // A prompt layout with no matching element layout falls back to this
                        // element's first layout.
                        lyTarget = listElementLayouts[0] as ITElementLayout;
                    }

                    if (lyTarget != null)
                    {
                        ITElementLayout lySource = null;

                        // A source with a single layout supplies its font to every target layout.
                        if (elSource.listElementLayouts.Count == 1)
                        {
                            lySource = elSource.listElementLayouts[0] as ITElementLayout;
                        }
                        else
                        {
                            foreach (ITPromptLayout playout in elSource.Parent.listPromptLayouts)
                            {
                                // Otherwise the source prompt layout with the same design size is
                                // sought, but the source element layout is then fetched by the
                                // target layout's name. If either step finds nothing, lySource
                                // stays null and that target is left unchanged.
                                if( (playout.LayoutSize.DesignValue.Width == layout.LayoutSize.DesignValue.Width) &&
                                    (playout.LayoutSize.DesignValue.Height == layout.LayoutSize.DesignValue.Height) )
                                {
                                    lySource = elSource.listElementLayouts.GetLayoutByName(layout.LayoutName.DesignValue) as ITElementLayout;
                                    break;
                                }
                            }
                        }

                        if (lyTarget != null && lySource != null)
                        {
                            lyTarget.FontBold.DesignValue = lySource.FontBold.DesignValue;
                            lyTarget.FontHeight.DesignValue = lySource.FontHeight.DesignValue;
                            lyTarget.FontItalic.DesignValue = lySource.FontItalic.DesignValue;
                            lyTarget.FontName.DesignValue = lySource.FontName.DesignValue;
                            lyTarget.FontStrikeout.DesignValue = lySource.FontStrikeout.DesignValue;
                            lyTarget.FontUnderline.DesignValue = lySource.FontUnderline.DesignValue;
                            lyTarget.FontWidth.DesignValue = lySource.FontWidth.DesignValue;
                        }
                    }
                }

                // The colours belong to the element rather than to a layout, so they are copied
                // once, after all the layouts.
                this.BackgroundColor.DesignValue = elSource.BackgroundColor.DesignValue;
                this.ForegroundColor.DesignValue = elSource.ForegroundColor.DesignValue;
                this.DisabledBackgroundColor.DesignValue = elSource.DisabledBackgroundColor.DesignValue;
                this.DisabledForegroundColor.DesignValue = elSource.DisabledForegroundColor.DesignValue;
            }
            catch (Exception exc)
            {
                // A failure is logged, and layouts updated before it keep their new font values.
                ErrorLogging.LogException(exc);
            }
        }


        #region DRAVEVEXStringTable support functions
        public virtual void PopulateStringTable()
        {
        }
        public virtual void RemoveElementFromStringTable()
        {
        }
        public virtual void UpdateStringTableElement(string strOldElement, string strNewElement)
        {
        }
        public virtual void UpdateElementPropertyFromStringTable(string strPropertyName, string strValue)
        {
        }
        public virtual void LoadPropertiesFromStringTable(string strLanguage)
        {
        }
        #endregion
        /// <summary>
        /// Returns every saved property, and each element layout, to its design value.
        /// </summary>
        public virtual void ResetPropertiesForSimulator()
        {
            foreach (ITProperty prop in listSaveLoadProperties)
            {
                prop.SetRunningValueToDesignValue();
            }

            foreach (ITElementLayout ly in listElementLayouts)
            {
                ly.ResetPropertiesForSimulator();
            }
        }
        /// <summary>
        /// Pairs properties by name from this element's side only, so properties or layouts present
        /// only in el2 are not visited. Each matching pair goes to CompareProperty together with
        /// the prompt and element names and dtResult.
        /// </summary>
        public virtual void CompareElement(ITElement el2, DataTable dtResult)
        {
            foreach (ITProperty prop1 in this.listSaveLoadProperties)
            {
                ITProperty prop2 = el2.listSaveLoadProperties.GetPropertyByName(prop1.PropertyName);
                if (prop2 != null)
                {
                    ValsaRio.clsComparePrograms.CompareProperty(Parent.PromptName.DesignValue, this.ElementName.DesignValue, prop1, prop2, dtResult);
                }
            }
            foreach (ITElementLayout ly1 in this.listElementLayouts)
            {
                ITElementLayout ly2 = el2.listElementLayouts.GetLayoutByName(ly1.LayoutName.DesignValue) as ITElementLayout;
                if (ly2 != null)
                {
                    foreach (ITProperty prop1 in ly1.listSaveLoadProperties)
                    {
                        ITProperty prop2 = ly2.listSaveLoadProperties.GetPropertyByName(prop1.PropertyName);
                        if (prop2 != null)
                        {
                            ValsaRio.clsComparePrograms.CompareProperty(Parent.PromptName.DesignValue, this.ElementName.DesignValue, prop1, prop2, dtResult);
                        }
                    }
                }
            }
        }
        #region ClassFactory functions
        /// <summary>
        /// Factory method to create element from type
        /// </summary>
        public static ITElement ClassFactory(ElementTypes eType, ITPrompt prParent)
        {
            // Returns null for the five types listed without a class and for any number outside
            // the cases, such as the 0 default in CreateAndLoad.
            ITElement el = null;
            switch (eType)
            {
                case ElementTypes.Text:
                    el = new ITStaticText(eType, prParent);
                    break;
                case ElementTypes.Image:
                    el = new ITStaticImage(eType, prParent);
                    break;
                case ElementTypes.TextList:
                    el = new ITStaticTextlist(eType, prParent);
                    break;
                case ElementTypes.Shape:
                    el = new ITStaticShape(eType, prParent);
                    break;
                case ElementTypes.Timer:
                    el = new ITStaticTimer(eType, prParent);
                    break;
                case ElementTypes.StatusIndicator:
                    el = new ITStaticStatus(eType, prParent);
                    break;
                case ElementTypes.Subprompt:
                    el = new ITStaticSubprompt(eType, prParent);
                    break;

                case ElementTypes.TextBox:
                    el = new ITInputText(eType, prParent);
                    break;
                case ElementTypes.CheckBox:
                    el = new ITInputCheckbox(eType, prParent);
                    break;
                case ElementTypes.RadioButton:
                    el = new ITInputRadiobutton(eType, prParent);
                    break;
                case ElementTypes.RadioButtonItem:
                    el = new ITInputRadiobuttonItem(eType, prParent);
                    break;
                case ElementTypes.ActionButton:
                    el = new ITInputButton(eType, prParent);
                    break;
                case ElementTypes.ComboBox:
                    el = new ITInputCombobox(eType, prParent);
                    break;
                case ElementTypes.ListBox:
                    el = new ITInputListbox(eType, prParent);
                    break;

                case ElementTypes.DigitalInk:
                    el = new ITInputDigitalInk(eType, prParent);
                    break;
                case ElementTypes.ImageCapture:
                    el = new ITInputImageCapture(eType, prParent);
                    break;
                case ElementTypes.MonthCalendar:
                    el = new ITInputCalendar(eType, prParent);
                    break;
                case ElementTypes.DateTimePicker:
                    el = new ITInputDateTimePicker(eType, prParent);
                    break;
                case ElementTypes.GPSLocation:
                    el = new ITInputGPS(eType, prParent);
                    break;
                case ElementTypes.Listview:
                    el = new ITInputListview(eType, prParent);
                    break;
                case ElementTypes.Gridview:
                    el = new ITInputGridview(eType, prParent);
                    break;
                case ElementTypes.SaveOnly:
                    el = new ITInputSaveonly(eType, prParent);
                    break;
                case ElementTypes.BackgroundTask:
                    el = new ITStaticBackground(eType, prParent);
                    break;
                case ElementTypes.Popup:
                    el = new ITStaticPopup(eType, prParent);
                    break;

                // NYI
                case ElementTypes.Media:
                    break;
                case ElementTypes.Numberpad:
                    break;
                case ElementTypes.MultiList:
                    break;
                case ElementTypes.Grid:
                    break;
                case ElementTypes.AudioCapture:
                    break;
            }
            return el;
        }
        #endregion

        public virtual void GetCollectedDataDBFieldMapping(DataTable dtData)
        {
        }

        /// <summary>
        /// Argument type of KeyUp.
        /// </summary>
        public enum SpecialKey
        {
            Unknown,
            UpArrow,
            DownArrow
        };
    }
}
