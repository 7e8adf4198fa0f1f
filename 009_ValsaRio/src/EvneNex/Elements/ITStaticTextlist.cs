/*
 * Defines a static text element whose text lives in ElementValue and is localized through the
 * program's string table. Its key is built from the prompt name, the element name and Text.
 * Designer methods draw the element and set default bounds, and the string-table methods create,
 * remove, rename and read that key. Runtime methods push value, bounds, visibility and enabled
 * state into an ITStaticTextlist_Control, and hit-test clicks against the scaled layout rectangle.
 * Property dispatch maps several lower-case aliases onto the same getters and setters. Reading the
 * value first copies the control's text back into ElementValue, so the base getter sees what the
 * control holds.
 */
using System.Drawing;
using PelmeRia.Elements;
using NorsaTec;
using EvneNex.Archiver;
using EvneNex.Prompts;
using System;

namespace EvneNex.Elements
{
    /// <summary>
    /// Provides basic textlist capabilities - including text property and standard
    /// element properties.
    /// </summary>
    public class ITStaticTextlist : ITStatic
    {
        // text property name..
        private const string _TextPropertyName = "Text";

        /// <summary>
        /// Constructs ITStaticTextlist.
        /// </summary>
        internal ITStaticTextlist(ElementTypes eType, EvneNex.Prompts.ITPrompt prParent) : base(eType, prParent)
        {
            // This class adds no saved properties of its own, so the save list is exactly the base
            // list.
            AddPropertiesToSaveList();
            CreatePropertyDispatch();
        }

        /// <summary>
        /// This is called when the item is created - this will initialize all items and add
        /// the ability to save / load to the base class..
        /// </summary>
        protected override void InitializeMembers()
        {
            // No members are added here, because the text is kept in the base ElementValue.
            base.InitializeMembers();
        }

        protected override void AddPropertiesToSaveList()
        {
            base.AddPropertiesToSaveList();
        }
        
        /// <summary>
        /// This draws the element 
        /// </summary>
        public override void DrawElementInDesigner(Graphics graf, SizeF szScale, Rectangle ClientDimensions, string strLayoutName)
        {
            // Creates a new renderer for every designer draw.
            ElementRenderer = new ValsaRio.LayoutRendererStaticTextlist();
            ElementRenderer.DrawElement(graf, this, szScale, ClientDimensions, strLayoutName);
        }

        /// <summary>
        /// Gets the default starting size of the element.
        /// </summary>
        protected override void DefaultElementSize(ITElementLayout layout)
        {
            // Default bounds are left 5, top 5, 100 wide and 64 high.
            layout.Left.DesignValue = 5;
            layout.Top.DesignValue = 5;
            layout.Height.DesignValue = 64;
            layout.Width.DesignValue = 100;
        }

        #region String File Functions..

        /// <summary>
        /// Puts string property values into the string files used for localization.  Keys and default values are 
        /// created by the element.  See the method "BuildTextPropertyName" for a generic method for 
        /// creating property names.
        /// </summary>
        public override void PopulateStringTable()
        {
            // Writes the DesignValue of ElementValue into the entry named Default, under this
            // element's own key.
            Parent.Program.stringTable.CreateStringTableEntry("Default", BuildTextPropertyName(""), ElementValue.DesignValue);
        }

        /// <summary>
        /// Removes element from string file - called when element is deleted.
        /// </summary>
        public override void RemoveElementFromStringTable()
        {
            // Builds the key from the current prompt name and element name.
            Parent.Program.stringTable.RemoveStringTableEntry(BuildTextPropertyName(""));
        }

        /// <summary>
        /// Updates the element's string property key names when an element gets renamed.
        /// </summary>
        public override void UpdateStringTableElement(string strOldElement, string strNewElement)
        {
            // Both keys share the current prompt name. For prompt Main, renaming Label1 to Label2
            // moves Main.Label1.Text to Main.Label2.Text.
            Parent.Program.stringTable.RenameStringTableKey(BuildTextPropertyName(strOldElement), BuildTextPropertyName(strNewElement));            
        }

        /// <summary>
        /// Scans the property name and sets the local property to strValue 
        /// only if the string table property name is the text property.
        /// </summary>
        /// <param name="strPropertyName">string table property name</param>
        /// <param name="strValue">localized property name</param>
        public override void UpdateElementPropertyFromStringTable(string strPropertyName, string strValue)
        {
            // For Main.Label1.Text the split gives three parts, and the third matches Text
            // case-insensitively, so the value is taken. The first two parts are not compared with
            // this element's names. Keys with fewer than three parts are ignored.
            string[] saElementPath = strPropertyName.Split('.');
            if (saElementPath.Length >= 3 && String.Compare(saElementPath[2], _TextPropertyName, true) == 0)
            {
                ElementValue.DesignValue = strValue;
            }
        }
        
        /// <summary>
        /// Retrieve the values at run time for a particular subprompt.  This will change the values
        /// of the currently running subprompt
        /// </summary>
        /// <param name="strLanguage">language to load (like 'ENG')</param>
        public override void LoadPropertiesFromStringTable(string strLanguage)
        {
            // A null entry leaves the value unchanged. A found entry replaces DesignValue, not
            // RunningValue.
            string Hello = Parent.Program.stringTable.GetStringTableEntry(strLanguage, BuildTextPropertyName(""));
            if (Hello != null)
            {
                ElementValue.DesignValue = Hello;
            }
        }

        /// <summary>
        /// Builds the string table key name for the element's text property given
        /// the provided element name.  IF element name is empty, element will be 
        /// the element name of this element.
        /// </summary>
        public string BuildTextPropertyName(string strElementName)
        {
            // An empty argument means this element's own name. For example, prompt Main and
            // element Label1 give Main.Label1.Text.
            if (strElementName == "") strElementName = ElementName.DesignValue;
            return Parent.PromptName.DesignValue + "." + strElementName + "." + _TextPropertyName;
        }

        #endregion

        /// <summary>
        /// Activates the control.
        /// </summary>
        internal override void Activate()
        {
            ITStaticTextlist_Control vc = Control as ITStaticTextlist_Control;

            // Without an ITStaticTextlist_Control nothing is activated, and _bHasActivated is left
            // as it was.
            if (vc != null)
            {
                base.Activate();
                // Evaluates the value against this element's string-table key before the control
                // is initialized and positioned.
                ElementValue.EvaluatePropertyStringTable(_Parent.Program, _Parent, BuildTextPropertyName(""));
                vc.Initialize();
                RecalculatePosition();
                SetControlState();
                _bHasActivated = true;
            }
        }

        internal override void SetControlState()
        {
            ITStaticTextlist_Control vc = Control as ITStaticTextlist_Control;
            // Unlike the subprompt element, no SetAcceptFocus call follows the state update.
            if (vc != null)
            {
                vc.SetEnabled(!ElementDisabled.RunningValue);
                vc.SetVisible(!ElementHidden.RunningValue);
            }
        }

        internal override void ElementShow(bool bShow)
        {
            // Hidden is stored inverted, so showing sets ElementHidden to false before the control
            // state is refreshed and repainted.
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

        internal override void ElementClear()
        {
            // Empties both the running value and the control's text, then repaints.
            ElementValue.RunningValue = "";
            ITStaticTextlist_Control vc = Control as ITStaticTextlist_Control;
            if (vc != null)
            {
                vc.Text = "";
            }
            ForceRepaint();
        }

        internal override void DirectPaint(object PaintObject)
        {
            // A hidden element draws nothing. PaintObject is passed to the control unchanged.
            if (!ElementHidden.RunningValue)
            {
                ITStaticTextlist_Control vc = Control as ITStaticTextlist_Control;
                if (vc != null)
                {
                    vc.DrawElement(PaintObject);
                }
            }
        }

        internal override void ForceRepaint()
        {
            if (Control != null)
            {
                ITStaticTextlist_Control vc = Control as ITStaticTextlist_Control;
                if (vc != null)
                {
                    vc.ForceRepaint();
                }
            }
        }

        internal override void BeforeRepositionElement()
        {
            ForceRepaint();
        }
        
        internal override void RepositionElement()
        {
            // RecalculatePosition already repaints when a control exists, so no separate repaint
            // is needed.
            RecalculatePosition();
        }

        /// <summary>
        /// This occurs when the element is recreated from scratch (after a scale change, etc).
        /// </summary>
        internal override void ElementRecreated()
        {
            ITStaticTextlist_Control vc = Control as ITStaticTextlist_Control;
            // The control is reinitialized before it is positioned, so the new bounds apply to the
            // rebuilt control.
            if (vc != null)
            {
                // reconstruct the control...
                vc.Initialize();
            }
            
            // set it in the proper position..
            RecalculatePosition();
        }

        internal override void RecalculatePosition()
        {
            ITStaticTextlist_Control tx = Control as ITStaticTextlist_Control;
            
            if (tx != null)
            {
                // Scales each layout value separately, using the X factor for left and width and
                // the Y factor for top and height.
                tx.SetPosition(_CurrentScaleFactor.ScaleX(_CurrentLayout.Left.RunningValue), _CurrentScaleFactor.ScaleY(_CurrentLayout.Top.RunningValue), _CurrentScaleFactor.ScaleX(_CurrentLayout.Width.RunningValue), _CurrentScaleFactor.ScaleY(_CurrentLayout.Height.RunningValue));
                ForceRepaint();
            }
        }

        internal override bool CheckClick(int X, int Y)
        {
            // Hit-tests against the scaled rectangle with one unit taken off width and height. At
            // scale 1 with left 10 and width 100, X from 10 through 108 hits. A hidden element
            // never reports a hit. A disabled element still returns true but raises no click
            // event.
            bool bReturn = false;
            if (!ElementHidden.RunningValue)
            {
                int iCheckX = _CurrentScaleFactor.ScaleX(_CurrentLayout.Left.RunningValue);
                int iCheckY = _CurrentScaleFactor.ScaleY(_CurrentLayout.Top.RunningValue);
                int iCheckWidth = _CurrentScaleFactor.ScaleX(_CurrentLayout.Width.RunningValue) - 1;
                int iCheckHeight = _CurrentScaleFactor.ScaleY(_CurrentLayout.Height.RunningValue) - 1;
                if (X >= iCheckX && X < iCheckX + iCheckWidth && Y >= iCheckY && Y < iCheckY + iCheckHeight)
                {
                    if (!ElementDisabled.RunningValue && !ElementHidden.RunningValue)
                    {
                        ElementClickedEvent();
                    }
                    bReturn = true;
                }
            }
            return bReturn;
        }

        internal override bool CheckDoubleClick(int X, int Y)
        {
            // Uses the same hit rule as CheckClick but raises the double-click event.
            bool bReturn = false;
            if (!ElementHidden.RunningValue)
            {
                int iCheckX = _CurrentScaleFactor.ScaleX(_CurrentLayout.Left.RunningValue);
                int iCheckY = _CurrentScaleFactor.ScaleY(_CurrentLayout.Top.RunningValue);
                int iCheckWidth = _CurrentScaleFactor.ScaleX(_CurrentLayout.Width.RunningValue) - 1;
                int iCheckHeight = _CurrentScaleFactor.ScaleY(_CurrentLayout.Height.RunningValue) - 1;
                if (X >= iCheckX && X < iCheckX + iCheckWidth && Y >= iCheckY && Y < iCheckY + iCheckHeight)
                {
                    if (!ElementDisabled.RunningValue && !ElementHidden.RunningValue)
                    {
                        ElementDoubleClickedEvent();
                    }
                    bReturn = true;
                }
            }
            return bReturn;
        }

        protected override void SetAcceptFocus()
        {
            // NOTHING!  We will never accept focus..
        }

        /// <summary>
        /// Links the element to various functions for each setting..
        /// </summary>
        protected override void CreatePropertyDispatch()
        {
            // Lower-case keys must not clash with keys the base method added, because
            // Dictionary.Add throws on duplicates. Aliases share one handler, and only one display
            // name per group goes into _listProperties.
            base.CreatePropertyDispatch();

            // hidden..
            _dicSetProperty.Add("hidden", SetHiddenProperty);
            _dicGetProperty.Add("hidden", GetHiddenProperty);
            _listProperties.Add("Hidden");

            // enabled..
            _dicSetProperty.Add("enabled", SetEnabledProperty);
            _dicGetProperty.Add("enabled", GetEnabledProperty);
            _listProperties.Add("Enabled");

            // text..
            _dicSetProperty.Add("text", SetValueProperty);
            _dicGetProperty.Add("text", GetValueProperty);
            // value is an alias of text, and the list shows the pair once under the Text name.
            _dicSetProperty.Add("value", SetValueProperty);
            _dicGetProperty.Add("value", GetValueProperty);
            _listProperties.Add(_TextPropertyName);

            // textcolorenabled (foregroundcolor)..
            _dicSetProperty.Add("textcolorenabled", SetForegroundColorProperty);
            _dicGetProperty.Add("textcolorenabled", GetForegroundColorProperty);
            // foregroundcolor is the alias of textcolorenabled.
            _dicSetProperty.Add("foregroundcolor", SetForegroundColorProperty);
            _dicGetProperty.Add("foregroundcolor", GetForegroundColorProperty);
            _listProperties.Add("TextColorEnabled");

            // textcolordisabled (disabledforegroundcolor)..
            _dicSetProperty.Add("textcolordisabled", SetDisabledForegroundColorProperty);
            _dicGetProperty.Add("textcolordisabled", GetDisabledForegroundColorProperty);
            _dicSetProperty.Add("disabledforegroundcolor", SetDisabledForegroundColorProperty);
            _dicGetProperty.Add("disabledforegroundcolor", GetDisabledForegroundColorProperty);
            _listProperties.Add("TextColorDisabled");

            // backgroundcolor..
            _dicSetProperty.Add("backgroundcolor", SetBackgroundColorProperty);
            // backgroundcolor is registered without a list entry. backgroundcolorenabled maps to
            // the same handlers and is the listed name.
            _dicGetProperty.Add("backgroundcolor", GetBackgroundColorProperty);

            // backgroundcolorenabled..
            _dicSetProperty.Add("backgroundcolorenabled", SetBackgroundColorProperty);
            _dicGetProperty.Add("backgroundcolorenabled", GetBackgroundColorProperty);
            _listProperties.Add("BackgroundColorEnabled");

            // disabledbackgroundcolor..
            _dicSetProperty.Add("disabledbackgroundcolor", SetDisabledBackgroundColorProperty);
            _dicGetProperty.Add("disabledbackgroundcolor", GetDisabledBackgroundColorProperty);
            // backgroundcolordisabled is the alias, and the listed name is
            // BackgroundColorDisabled.
            _dicSetProperty.Add("backgroundcolordisabled", SetDisabledBackgroundColorProperty);
            _dicGetProperty.Add("backgroundcolordisabled", GetDisabledBackgroundColorProperty);
            _listProperties.Add("BackgroundColorDisabled");

            // left..
            _dicSetProperty.Add("left", SetLeftProperty);
            _dicGetProperty.Add("left", GetLeftProperty);
            _listProperties.Add("Left");

            // top..
            _dicSetProperty.Add("top", SetTopProperty);
            _dicGetProperty.Add("top", GetTopProperty);
            _listProperties.Add("Top");

            // height..
            _dicSetProperty.Add("height", SetHeightProperty);
            _dicGetProperty.Add("height", GetHeightProperty);
            _listProperties.Add("Height");

            // width..
            _dicSetProperty.Add("width", SetWidthProperty);
            _dicGetProperty.Add("width", GetWidthProperty);
            _listProperties.Add("Width");

            // fontname..
            _dicSetProperty.Add("fontname", SetFontNameProperty);
            _dicGetProperty.Add("fontname", GetFontNameProperty);
            _listProperties.Add("FontName");

            // fontheight..
            _dicSetProperty.Add("fontheight", SetFontHeightProperty);
            _dicGetProperty.Add("fontheight", GetFontHeightProperty);
            _listProperties.Add("FontHeight");

            // fontwidth..
            _dicSetProperty.Add("fontwidth", SetFontWidthProperty);
            _dicGetProperty.Add("fontwidth", GetFontWidthProperty);
            _listProperties.Add("FontWidth");

            // fontbold..
            _dicSetProperty.Add("fontbold", SetFontBoldProperty);
            _dicGetProperty.Add("fontbold", GetFontBoldProperty);
            _listProperties.Add("FontBold");

            // fontitalic..
            _dicSetProperty.Add("fontitalic", SetFontItalicProperty);
            _dicGetProperty.Add("fontitalic", GetFontItalicProperty);
            _listProperties.Add("FontItalic");

            // fontunderline..
            _dicSetProperty.Add("fontunderline", SetFontUnderlineProperty);
            _dicGetProperty.Add("fontunderline", GetFontUnderlineProperty);
            _listProperties.Add("FontUnderline");

            // fontstrikeout..
            _dicSetProperty.Add("fontstrikeout", SetFontStrikeoutProperty);
            _dicGetProperty.Add("fontstrikeout", GetFontStrikeoutProperty);
            _listProperties.Add("FontStrikeout");
        }

        public override bool SetResponse(string[] saPromptElement, string strValue)
        {
            // Updates the control's text first, then lets the base handle the response and supply
            // the result.
            ITStaticTextlist_Control vc = Control as ITStaticTextlist_Control;
            if (vc != null)
            {
                vc.Text = strValue;
            }
            return base.SetResponse(saPromptElement, strValue);
        }

        internal override bool SetValueProperty(string strElementName, string strSubElementName, string strValue)
        {
            // The control shows the new text before the base setter stores it.
            ITStaticTextlist_Control vc = Control as ITStaticTextlist_Control;
            if (vc != null)
            {
                vc.Text = strValue;
            }
            return base.SetValueProperty(strElementName, strSubElementName, strValue);
        }

        internal override bool GetValueProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            // Copies the control's current text into ElementValue.RunningValue before the base
            // getter runs. Without a control, the stored running value is returned.
            ITStaticTextlist_Control vc = Control as ITStaticTextlist_Control;
            if (vc != null)
            {
                ElementValue.RunningValue = vc.GetText();
            }
            return base.GetValueProperty(strElementName, strSubElementName, ref strValue);
        }
    }
}
