using System;
using System.Drawing;
using System.Windows.Forms;

using EvneNex;
using EvneNex.DLLMap;
using EvneNex.Prompts;
using NorsaTec;


namespace EvneNex.Elements
{
    /// <summary>
    /// Static text label that draws its own caption, with optional transparency and a drop shadow,
    /// and takes no focus.
    /// </summary>
    public class ITStaticText : ITStatic
    {
        // Additional Properties
        public ITPropertyType<ElementAlignment> TextAlignment;
        public ITPropertyType<bool> Transparent;
        public ITPropertyType<bool> UseShadow;
        public ITPropertyType<Color> ShadowColor;
        public ITPropertyType<int> ShadowOffset;

        // Name of the text property used in the string table
        private const string _TextPropertyName = "Text";

        #region Constructors and Initialization

        /// <summary>
        /// Save list and property dispatch are built here, after the base constructor, so they pick
        /// up the fields set in InitializeMembers.
        /// </summary>
        internal ITStaticText(ElementTypes eType, ITPrompt prParent)
            : base(eType, prParent)
        {
            AddPropertiesToSaveList();
            CreatePropertyDispatch();
        }

        /// <summary>
        /// Defaults: upper-left alignment, transparent, no shadow, gray shadow offset by 2.
        /// </summary>
        protected override void InitializeMembers()
        {
            base.InitializeMembers();
            this.TextAlignment = new ITPropertyType<ElementAlignment>("TextAlignment", ElementAlignment.UpperLeft, this);
            this.Transparent = new ITPropertyType<bool>("Transparent", true, this);
            this.UseShadow = new ITPropertyType<bool>("UseShadow", false, this);
            this.ShadowColor = new ITPropertyType<Color>("ShadowColor", Color.Gray, this);
            this.ShadowOffset = new ITPropertyType<int>("ShadowOffset", 2, this);
        }

        /// <summary>
        /// Anything not added here is neither saved nor loaded with the prompt layout.
        /// </summary>
        protected override void AddPropertiesToSaveList()
        {
            base.AddPropertiesToSaveList();
            this.listSaveLoadProperties.Add(this.TextAlignment);
            this.listSaveLoadProperties.Add(this.Transparent);
            this.listSaveLoadProperties.Add(this.UseShadow);
            this.listSaveLoadProperties.Add(this.ShadowColor);
            this.listSaveLoadProperties.Add(this.ShadowOffset);
        }

        #endregion


        /// <summary>
        /// A fresh renderer is made on every designer draw, so it holds no state between draws.
        /// </summary>
        public override void DrawElementInDesigner(Graphics graf, SizeF szScale, Rectangle ClientDimensions, string strLayoutName)
        {
            this.ElementRenderer = new ValsaRio.LayoutRendererStaticText();
            this.ElementRenderer.DrawElement(graf, this, szScale, ClientDimensions, strLayoutName);
        }

        /// <summary>
        /// New labels start at (5,5) with size 50 by 15, in design units.
        /// </summary>
        protected override void DefaultElementSize(ITElementLayout layout)
        {
            layout.Left.DesignValue = 5;
            layout.Top.DesignValue = 5;
            layout.Height.DesignValue = 15;
            layout.Width.DesignValue = 50;
        }


        #region StyleCopy

        /// <summary>
        /// Base style is always copied; the label-only settings are copied only when the source is
        /// also an ITStaticText. Failures are logged, not thrown.
        /// </summary>
        internal override void CopyStyleFrom(ITElement elSource)
        {
            try
            {
                base.CopyStyleFrom(elSource);
                ITStaticText SourceLabel = elSource as ITStaticText;

                if (SourceLabel != null)
                {
                    this.TextAlignment.DesignValue = SourceLabel.TextAlignment.DesignValue;
                    this.Transparent.DesignValue = SourceLabel.Transparent.DesignValue;
                    this.UseShadow.DesignValue = SourceLabel.UseShadow.DesignValue;
                    this.ShadowColor.DesignValue = SourceLabel.ShadowColor.DesignValue;
                    this.ShadowOffset.DesignValue = SourceLabel.ShadowOffset.DesignValue;
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        #endregion

        #region TranslationSupport

        /// <summary>
        /// The design text becomes the "Default" language entry, keyed as Prompt.Element.Text.
        /// </summary>
        public override void PopulateStringTable()
        {
            this.Parent.Program.stringTable.CreateStringTableEntry("Default", BuildTextPropertyName(""), this.ElementValue.DesignValue);
        }

        public override void RemoveElementFromStringTable()
        {
            this.Parent.Program.stringTable.RemoveStringTableEntry(BuildTextPropertyName(""));
        }

        /// <summary>
        /// Both keys come from BuildTextPropertyName, so an empty old or new name falls back to the
        /// current element name.
        /// </summary>
        public override void UpdateStringTableElement(string strOldElement, string strNewElement)
        {
            this.Parent.Program.stringTable.RenameStringTableKey(BuildTextPropertyName(strOldElement), BuildTextPropertyName(strNewElement));
        }

        /// <summary>
        /// Keys split on '.' so "Prompt.Element.Text" gives index 2 "Text". The match ignores case,
        /// and keys with fewer than three parts are ignored.
        /// </summary>
        public override void UpdateElementPropertyFromStringTable(string strPropertyName, string strValue)
        {
            string[] saPropertyName = strPropertyName.Split('.');
            if ((saPropertyName.Length >= 3) && (String.Compare(saPropertyName[2], _TextPropertyName, true) == 0))
            {
                this.ElementValue.DesignValue = strValue;
            }
        }

        /// <summary>
        /// A missing entry (null) keeps the current text, so an untranslated language shows the
        /// design text.
        /// </summary>
        public override void LoadPropertiesFromStringTable(string strLanguage)
        {
            string strValue = this.Parent.Program.stringTable.GetStringTableEntry(strLanguage, BuildTextPropertyName(""));
            if (strValue != null)
            {
                this.ElementValue.DesignValue = strValue;
            }
        }

        /// <summary>
        /// For example, prompt "Main" and element "Title" give "Main.Title.Text". An empty name
        /// means this element's own name.
        /// </summary>
        public string BuildTextPropertyName(string strElementName)
        {
            if (strElementName == "")
            {
                strElementName = this.ElementName.DesignValue;
            }

            return this.Parent.PromptName.DesignValue + "." + strElementName + ".Text";
        }

        #endregion

        #region Element Code

        /// <summary>
        /// Properties are evaluated before RecalculatePosition and before the activated flag is
        /// set. The text is resolved through the string table under this element's key.
        /// </summary>
        internal override void Activate()
        {
            base.Activate();

            this.TextAlignment.EvaluateProperty(this._Parent.Program, this._Parent);
            this.Transparent.EvaluateProperty(this._Parent.Program, this._Parent);
            this.UseShadow.EvaluateProperty(this._Parent.Program, this._Parent);
            this.ShadowColor.EvaluateProperty(this._Parent.Program, this._Parent);
            this.ShadowOffset.EvaluateProperty(this._Parent.Program, this._Parent);
            this.ElementValue.EvaluatePropertyStringTable(this._Parent.Program, this._Parent, BuildTextPropertyName(""));
            this.RecalculatePosition();
            this._bHasActivated = true;
        }

        /// <summary>
        /// Only the hidden flag and a repaint; nothing else changes when the label is shown or
        /// hidden.
        /// </summary>
        internal override void ElementShow(bool bShow)
        {
            this.ElementHidden.RunningValue = !bShow;
            this.ForceRepaint();
        }

        internal override void ElementClear()
        {
            this.ElementValue.RunningValue = "";
            this.ForceRepaint();
        }


        /// <summary>
        /// Draws only when not hidden and only when the control is an ITStaticText_Control;
        /// otherwise it does nothing.
        /// </summary>
        internal override void DirectPaint(object PaintObject)
        {
            if (!this.ElementHidden.RunningValue)
            {
                PelmeRia.Elements.ITStaticText_Control stText = this.Control as PelmeRia.Elements.ITStaticText_Control;
                if (stText != null)
                {
                    stText.DrawElement(PaintObject);
                }
            }
        }


        /// <summary>
        /// Just forces a paint on the Control, but not immediate.
        /// </summary>
        internal override void ForceRepaint()
        {
            if (this.Control != null)
            {
                PelmeRia.Elements.ITStaticText_Control stText = this.Control as PelmeRia.Elements.ITStaticText_Control;

                if (stText != null)
                {
                    stText.ForceRepaint();
                }
            }
        }

        #region Dynamic Position support
        internal override void BeforeRepositionElement()
        {
            this.ForceRepaint();
        }


        internal override void RepositionElement()
        {
            this.ForceRepaint();
        }
        #endregion

        internal override void ElementRecreated()
        {
            this.ForceRepaint();
        }

        #endregion

        #region Mouse Support

        /// <summary>
        /// The hit box is the scaled layout shrunk by one pixel. For example, left 10 and width 50
        /// hit X from 10 to 58.
        /// </summary>
        internal override bool CheckClick(int X, int Y)
        {
            bool fFound = false;

            if (!this.ElementHidden.RunningValue)
            {
                int iLeft = this._CurrentScaleFactor.ScaleX(this._CurrentLayout.Left.RunningValue);
                int iTop = this._CurrentScaleFactor.ScaleY(this._CurrentLayout.Top.RunningValue);
                int iWidth = this._CurrentScaleFactor.ScaleX(this._CurrentLayout.Width.RunningValue) - 1;
                int iHeight = this._CurrentScaleFactor.ScaleY(this._CurrentLayout.Height.RunningValue) - 1;

                // A hit on a disabled element raises no event but still returns true, so the click
                // counts as handled here.
                if ((X >= iLeft) && (X < (iLeft + iWidth)) && (Y >= iTop) && (Y < (iTop + iHeight)))
                {
                    if (!this.ElementDisabled.RunningValue && !this.ElementHidden.RunningValue)
                    {
                        ElementClickedEvent();
                    }
                    fFound = true;
                }
            }

            return fFound;
        }

        /// <summary>
        /// Same hit test as CheckClick, but it raises the double-click event.
        /// </summary>
        internal override bool CheckDoubleClick(int X, int Y)
        {
            bool fFound = false;

            if (!this.ElementHidden.RunningValue)
            {
                int iLeft = this._CurrentScaleFactor.ScaleX(this._CurrentLayout.Left.RunningValue);
                int iTop = this._CurrentScaleFactor.ScaleY(this._CurrentLayout.Top.RunningValue);
                int iWidth = this._CurrentScaleFactor.ScaleX(this._CurrentLayout.Width.RunningValue) - 1;
                int iHeight = this._CurrentScaleFactor.ScaleY(this._CurrentLayout.Height.RunningValue) - 1;

                if ((X >= iLeft) && (X < (iLeft + iWidth)) && (Y >= iTop) && (Y < (iTop + iHeight)))
                {
                    if (!this.ElementDisabled.RunningValue && !this.ElementHidden.RunningValue)
                    {
                        ElementDoubleClickedEvent();
                    }
                    fFound = true;
                }
            }

            return fFound;
        }

        #endregion

        /// <summary>
        /// Overrides the method to prevent activation.
        /// </summary>
        protected override void SetAcceptFocus()
        {
            
        }

        #region Property Support

        /// <summary>
        /// Keys are lowercase aliases; _listProperties holds the display names. Several aliases
        /// point to one handler, for example text/value and textalignment/justification.
        /// Dictionary.Add throws if a key the base already registered is added again.
        /// </summary>
        protected override void CreatePropertyDispatch()
        {
            base.CreatePropertyDispatch();

            base._dicSetProperty.Add("hidden", this.SetHiddenProperty);
            base._dicGetProperty.Add("hidden", this.GetHiddenProperty);
            base._listProperties.Add("Hidden");

            // Text
            base._dicSetProperty.Add("text", this.SetValueProperty);
            base._dicGetProperty.Add("text", this.GetValueProperty);
            base._dicSetProperty.Add("value", this.SetValueProperty);
            base._dicGetProperty.Add("value", this.GetValueProperty);
            base._listProperties.Add(ITStaticText._TextPropertyName);

            // TextAlignment
            base._dicSetProperty.Add("textalignment", this.SetTextAlignmentProperty);
            base._dicGetProperty.Add("textalignment", this.GetTextAlignmentProperty);
            base._dicSetProperty.Add("justification", this.SetTextAlignmentProperty);
            base._dicGetProperty.Add("justification", this.GetTextAlignmentProperty);
            base._listProperties.Add("TextAlignment");

            // TextColor
            base._dicSetProperty.Add("textcolor", this.SetForegroundColorProperty);
            base._dicGetProperty.Add("textcolor", this.GetForegroundColorProperty);
            base._dicSetProperty.Add("foregroundcolor", this.SetForegroundColorProperty);
            base._dicGetProperty.Add("foregroundcolor", this.GetForegroundColorProperty);
            base._listProperties.Add("TextColor");

            // BackgroundColor
            base._dicSetProperty.Add("backgroundcolor", this.SetBackgroundColorProperty);
            base._dicGetProperty.Add("backgroundcolor", this.GetBackgroundColorProperty);
            base._listProperties.Add("BackgroundColor");

            // Transparent
            base._dicSetProperty.Add("transparent", this.SetTransparentProperty);
            base._dicGetProperty.Add("transparent", this.GetTransparentProperty);
            base._listProperties.Add("Transparent");

            // UseShadow
            base._dicSetProperty.Add("useshadow", this.SetUseShadowProperty);
            base._dicGetProperty.Add("useshadow", this.GetUseShadowProperty);
            base._listProperties.Add("UseShadow");

            // ShadowColor
            base._dicSetProperty.Add("shadowcolor", this.SetShadowColorProperty);
            base._dicGetProperty.Add("shadowcolor", this.GetShadowColorProperty);
            base._listProperties.Add("ShadowColor");

            // ShadowDistance
            base._dicSetProperty.Add("shadowdistance", this.SetShadowDistanceProperty);
            base._dicGetProperty.Add("shadowdistance", this.GetShadowDistanceProperty);
            base._listProperties.Add("ShadowDistance");

            // Left
            base._dicSetProperty.Add("left", base.SetLeftProperty);
            base._dicGetProperty.Add("left", base.GetLeftProperty);
            base._listProperties.Add("Left");

            // Top
            base._dicSetProperty.Add("top", base.SetTopProperty);
            base._dicGetProperty.Add("top", base.GetTopProperty);
            base._listProperties.Add("Top");

            // Height
            base._dicSetProperty.Add("height", base.SetHeightProperty);
            base._dicGetProperty.Add("height", base.GetHeightProperty);
            base._listProperties.Add("Height");

            // Width
            base._dicSetProperty.Add("width", base.SetWidthProperty);
            base._dicGetProperty.Add("width", base.GetWidthProperty);
            base._listProperties.Add("Width");

            // FontName
            base._dicSetProperty.Add("fontname", this.SetFontNameProperty);
            base._dicGetProperty.Add("fontname", this.GetFontNameProperty);
            base._listProperties.Add("FontName");

            // FontHeight
            base._dicSetProperty.Add("fontheight", this.SetFontHeightProperty);
            base._dicGetProperty.Add("fontheight", this.GetFontHeightProperty);
            base._listProperties.Add("FontHeight");

            // FontWidth
            base._dicSetProperty.Add("fontwidth", this.SetFontWidthProperty);
            base._dicGetProperty.Add("fontwidth", this.GetFontWidthProperty);
            base._listProperties.Add("FontWidth");

            // FontBold
            base._dicSetProperty.Add("fontbold", this.SetFontBoldProperty);
            base._dicGetProperty.Add("fontbold", this.GetFontBoldProperty);
            base._listProperties.Add("FontBold");

            // FontItalic
            base._dicSetProperty.Add("fontitalic", this.SetFontItalicProperty);
            base._dicGetProperty.Add("fontitalic", this.GetFontItalicProperty);
            base._listProperties.Add("FontItalic");

            // FontUnderline
            base._dicSetProperty.Add("fontunderline", this.SetFontUnderlineProperty);
            base._dicGetProperty.Add("fontunderline", this.GetFontUnderlineProperty);
            base._listProperties.Add("FontUnderline");

            // FontStrikeout
            base._dicSetProperty.Add("fontstrikeout", this.SetFontStrikeoutProperty);
            base._dicGetProperty.Add("fontstrikeout", this.GetFontStrikeoutProperty);
            base._listProperties.Add("FontStrikeout");
        }


        /// <summary>
        /// The value is read as an integer and cast to ElementAlignment without a range check.
        /// Errors are logged, and the method still returns true.
        /// </summary>
        internal bool SetTextAlignmentProperty(string strElementName, string strSubElementName, string strValue)
        {
            try
            {
                this.TextAlignment.RunningValue = (ElementAlignment)GlobalHelpers.SafeInt(strValue);
                this.ForceRepaint();
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }

            return true;
        }


        internal bool GetTextAlignmentProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = GlobalHelpers.SafeEnumToString(this.TextAlignment.RunningValue);

            return true;
        }


        /// <summary>
        /// Any nonzero integer means true; the getter returns "1" or "0".
        /// </summary>
        internal virtual bool SetTransparentProperty(string strElementName, string strSubElementName, string strValue)
        {
            this.Transparent.RunningValue = (GlobalHelpers.SafeInt(strValue) == 0) ? false : true;
            this.ForceRepaint();

            return true;
        }


        internal virtual bool GetTransparentProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = (this.Transparent.RunningValue) ? "1" : "0";

            return true;
        }


        internal virtual bool SetUseShadowProperty(string strElementName, string strSubElementName, string strValue)
        {
            this.UseShadow.RunningValue = (GlobalHelpers.SafeInt(strValue) == 0) ? false : true;
            this.ForceRepaint();

            return true;
        }


        internal virtual bool GetUseShadowProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = (this.UseShadow.RunningValue) ? "1" : "0";

            return true;
        }


        /// <summary>
        /// The colour goes through the RGB string helpers, and the getter gives back the same
        /// format.
        /// </summary>
        internal bool SetShadowColorProperty(string strElementName, string strSubElementName, string strValue)
        {
            this.ShadowColor.RunningValue = GlobalHelpers.RGBStringToColor(strValue);
            this.ForceRepaint();

            return true;
        }


        internal bool GetShadowColorProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = GlobalHelpers.ColorToRGBString(this.ShadowColor.RunningValue);

            return true;
        }


        internal bool SetShadowDistanceProperty(string strElementName, string strSubElementName, string strValue)
        {
            this.ShadowOffset.RunningValue = GlobalHelpers.SafeInt(strValue);
            this.ForceRepaint();

            return true;
        }


        internal bool GetShadowDistanceProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = this.ShadowOffset.RunningValue.ToString();

            return true;
        }

        #endregion
    }
}
