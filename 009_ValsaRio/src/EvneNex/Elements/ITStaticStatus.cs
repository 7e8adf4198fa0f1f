/*
 * A status indicator element, chosen by IndicatorType, covering battery, WiFi and WWAN signal,
 * lock keys, date/time, free storage, GPS or a progress bar, drawn in a style given by the integer
 * DisplayType. DisplayType's meaning comes from the style enum that matches the indicator. The
 * ITPropertyType fields are created in InitializeMembers and registered for saving in
 * AddPropertiesToSaveList. Activate evaluates most of them against the parent prompt's program,
 * then initializes an ITStaticStatus_Control. Runtime drawing and repaints go through that
 * control; the designer draws with LayoutRendererStaticStatus. Scripts reach the properties
 * through lowercase keys in the dispatch dictionaries, and every setter defined here stores a
 * running value, repaints and returns true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;

using NorsaTec;
using PelmeRia.Elements;
using PelmeRia;
using EvneNex.Prompts;
using ValsaRio;

namespace EvneNex.Elements
{
    public class ITStaticStatus : ITStatic
    {
        /// <summary>
        /// Selects which style enum DisplayType's number is read against; the default is
        /// BatteryLife.
        /// </summary>
        public ITPropertyType<IndicatorTypes> IndicatorType;
        /// <summary>
        /// Kept as a plain int because its meaning depends on IndicatorType: 5 is Percent for
        /// battery, WiFi, WWAN signal and free space, while for DateTime 5 is not a defined style
        /// at all.
        /// </summary>
        public ITPropertyType<int> DisplayType;
        /// <summary>
        /// WarningLevel and CriticalLevel default to 66 and 33, and pair with WarningColor and
        /// CriticalColor below.
        /// </summary>
        public ITPropertyType<int> WarningLevel;
        public ITPropertyType<int> CriticalLevel;
        public ITPropertyType<bool> ShowACPower;
        public ITPropertyType<bool> Vertical;
        public ITPropertyType<bool> Smooth;
        public ITPropertyType<Color> NormalColor;
        public ITPropertyType<Color> WarningColor;
        public ITPropertyType<Color> CriticalColor;
        public ITPropertyType<int> BorderWidth;
        public ITPropertyType<Color> BorderColor;
        /// <summary>
        /// CustomFormat starts empty, and is evaluated in Activate but has no script key in
        /// CreatePropertyDispatch.
        /// </summary>
        public ITPropertyType<string> CustomFormat;
        /// <summary>
        /// MaxValue and MinValue are created with the property names "MaxLevel" and "MinLevel",
        /// while their script keys are "maxvalue" and "minvalue", so the two spellings differ.
        /// </summary>
        public ITPropertyType<int> MaxValue;
        public ITPropertyType<int> MinValue;
        public ITPropertyType<string> CustomImage;
        public ITPropertyType<int> CornerRadius;
        public ITPropertyType<ElementAlignment> TextAlignment;
        /// <summary>
        /// Holds script text that ElementValueChangedEvent hands to the program to run; it is saved
        /// but not evaluated in Activate.
        /// </summary>
        public ITPropertyType<string> ValueChangedEvent;

        /// <summary>
        /// Each member has an explicit number from 1 to 11 and a Description label. Because
        /// IndicatorType is saved, changing these numbers would change which indicator a stored
        /// value refers to.
        /// </summary>
        public enum IndicatorTypes
        {
            [Description("Shift State")]
            ShiftState = 1,
            [Description("NumLock State")]
            NumlockState = 2,
            [Description("WiFi Association")]
            AssociationState = 3,
            [Description("WiFi Signal Strength")]
            WifiSignal = 4,
            [Description("WWAN Registration")]
            GSMRegistrationState = 5,
            [Description("WWAN Signal Strength")]
            GSMSignal = 6,
            [Description("Battery Life")]
            BatteryLife = 7,
            [Description("Progress Bar")]
            ProgressBar = 8,
            [Description("Date/Time")]
            DateTime = 9,
            [Description("Free Storage")]
            FreeSpace = 10,
            [Description("GPS")]
            GPS = 11,
        }

        /// <summary>
        /// Some style codes repeat across the enums that follow: Icon is 1, Percent is 5 and
        /// CustomImage is 9 wherever they appear. DateTimeStyles instead uses 6 to 9, and
        /// ProgressBarStyles uses 1 to 3. With the DisplayType default of 1, a DateTime indicator
        /// has no matching style, while a progress bar gets Rectangle.
        /// </summary>
        public enum NumlockStateStyles
        {
            Icon = 1,
            A1 = 2,
            CustomImage = 9
        }

        public enum ShiftStateStyles
        {
            Icon = 1,
            Aa = 2,
            CustomImage = 9
        }

        public enum WiFiSignalStrengthStyles
        {
            Icon = 1,
            Bars = 2,
            Percent = 5,
            CustomImage = 9
        }

        public enum GSMSignalStrengthStyles
        {
            Icon = 1,
            Bars = 2,
            Percent = 5,
            CustomImage = 9
        }

        public enum AssociationStyles
        {
            Icon = 1,
            YN = 4,
            CustomImage = 9
        }

        public enum BatteryStyles
        {
            Icon = 1,
            Android2 = 2,
            Android4 = 3,
            WindowsMobile = 4,
            Percent = 5,
            iOS = 6,
            CustomImage = 9
        }

        public enum GSMRegistrationStyles
        {
            Icon = 1,
            YN = 4,
            CustomImage = 9
        }

        public enum FreeSpaceStyles
        {
            Icon = 1,
            Percent = 5,
            CustomImage = 9
        }

        /// <summary>
        /// The numbers start at 6, so the DisplayType default of 1 matches none of these.
        /// </summary>
        public enum DateTimeStyles
        {
            Date = 6,
            Time = 7,
            DateTime = 8,
            Custom = 9
        }

        public enum ProgressBarStyles
        {
            Rectangle = 1,
            RoundedRectangle = 2,
            HalfCircle = 3
        }

        public enum GPSStyles
        {
            Icon = 1,
            Text = 2,
            CustomImage = 9
        }

        /// <summary>
        /// The constructor registers the saved properties and the script dispatch after the base
        /// constructor runs; the fields it registers are the ones InitializeMembers creates.
        /// </summary>
        internal ITStaticStatus(ElementTypes eType, ITPrompt prParent) : base(eType, prParent)
        {
            AddPropertiesToSaveList();
            CreatePropertyDispatch();
        }

        protected override void InitializeMembers()
        {
            base.InitializeMembers();
            
            // Defaults: a battery indicator in style 1, levels 66 and 33, green, orange and red
            // level colours, no border, a range of 0 to 100, corner radius 4 and centred text.
            IndicatorType = new ITPropertyType<IndicatorTypes>("IndicatorType", IndicatorTypes.BatteryLife, this);
            DisplayType = new ITPropertyType<int>("DisplayType", 1, this);
            WarningLevel = new ITPropertyType<int>("WarningLevel", 66, this);
            CriticalLevel = new ITPropertyType<int>("CriticalLevel", 33, this);
            ShowACPower = new ITPropertyType<bool>("ShowACPower", false, this);
            Vertical = new ITPropertyType<bool>("Vertical", false, this);
            Smooth = new ITPropertyType<bool>("Smooth", false, this);
            NormalColor = new ITPropertyType<Color>("NormalColor", Color.Green, this);
            WarningColor = new ITPropertyType<Color>("WarningColor", Color.Orange, this);
            CriticalColor = new ITPropertyType<Color>("CriticalColor", Color.Red, this);
            BorderWidth = new ITPropertyType<int>("BorderWidth", 0, this);
            BorderColor = new ITPropertyType<Color>("BorderColor", Color.Black, this);
            CustomFormat = new ITPropertyType<string>("CustomFormat", "", this);
            MaxValue = new ITPropertyType<int>("MaxLevel", 100, this);
            MinValue = new ITPropertyType<int>("MinLevel", 0, this);
            CustomImage = new ITPropertyType<string>("CustomImage", "", this);
            ValueChangedEvent = new ITPropertyType<string>("ValueChangedEvent", "", this);
            CornerRadius = new ITPropertyType<int>("CornerRadius", 4, this);
            TextAlignment = new ITPropertyType<ElementAlignment>("TextAlignment", ElementAlignment.Center, this);

            // Makes Transparent both the design value and the default value of the inherited
            // BackgroundColor, so this element starts with a transparent background.
            BackgroundColor.DesignValue = Color.Transparent;
            BackgroundColor.OverrideDefaultValue(BackgroundColor.DesignValue);
        }

        protected override void AddPropertiesToSaveList()
        {
            // All 19 properties created in InitializeMembers are added here, including
            // IndicatorType and DisplayType, which Activate does not evaluate. A new property
            // needs to be added both here and in InitializeMembers.
            base.AddPropertiesToSaveList();

            listSaveLoadProperties.Add(IndicatorType);
            listSaveLoadProperties.Add(DisplayType);
            listSaveLoadProperties.Add(WarningLevel);
            listSaveLoadProperties.Add(CriticalLevel);
            listSaveLoadProperties.Add(ShowACPower);
            listSaveLoadProperties.Add(Vertical);
            listSaveLoadProperties.Add(Smooth);
            listSaveLoadProperties.Add(NormalColor);
            listSaveLoadProperties.Add(WarningColor);
            listSaveLoadProperties.Add(CriticalColor);
            listSaveLoadProperties.Add(BorderWidth);
            listSaveLoadProperties.Add(BorderColor);
            listSaveLoadProperties.Add(CustomFormat);
            listSaveLoadProperties.Add(MaxValue);
            listSaveLoadProperties.Add(MinValue);
            listSaveLoadProperties.Add(CustomImage);
            listSaveLoadProperties.Add(ValueChangedEvent);
            listSaveLoadProperties.Add(CornerRadius);
            listSaveLoadProperties.Add(TextAlignment);
        }

        public override void DrawElementInDesigner(Graphics graf, SizeF szScale, Rectangle ClientDimensions, string strLayoutName)
        {
            // Each designer draw builds a new LayoutRendererStaticStatus, stores it in
            // ElementRenderer and passes along the scale, the client area and the layout name.
            ElementRenderer = new LayoutRendererStaticStatus();
            ElementRenderer.DrawElement(graf, this, szScale, ClientDimensions, strLayoutName);
        }

        /// <summary>
        /// Given the current Indicator Type (eg Battery, GSM Registration) get the eligable sub indicator values (eg Battery: Android2.x, Android 4.x, Percent)
        /// </summary>
        public static ZOrderedDictionary GetDisplayTypesForIndicator(IndicatorTypes Indicator)
        {
            ZOrderedDictionary ddStyles = new ZOrderedDictionary();

            switch (Indicator)
            {
                case IndicatorTypes.AssociationState:
                    ddStyles.Add((int)AssociationStyles.Icon, "Icon");
                    ddStyles.Add((int)AssociationStyles.YN, "Y / N");
                    // CustomImage is offered under code 9 for every indicator here except
                    // DateTime, where 9 means Custom, and ProgressBar, which has no 9.
                    ddStyles.Add((int)AssociationStyles.CustomImage, "Custom Image");
                    break;
                case IndicatorTypes.GSMRegistrationState:
                    ddStyles.Add((int)GSMRegistrationStyles.Icon, "Icon");
                    ddStyles.Add((int)GSMRegistrationStyles.YN, "Y / N");
                    ddStyles.Add((int)GSMRegistrationStyles.CustomImage, "Custom Image");
                    break;
                case IndicatorTypes.BatteryLife:
                    ddStyles.Add((int)BatteryStyles.Icon, "Default Icon");
                    ddStyles.Add((int)BatteryStyles.Android2, "Android V2.x Style");
                    ddStyles.Add((int)BatteryStyles.Android4, "Android V4.x Style");
                    ddStyles.Add((int)BatteryStyles.WindowsMobile, "Windows Mobile Style");
                    ddStyles.Add((int)BatteryStyles.Percent, "Percent");
                    ddStyles.Add((int)BatteryStyles.iOS, "iOS Style");
                    ddStyles.Add((int)BatteryStyles.CustomImage, "Custom Image");
                    break;
                case IndicatorTypes.FreeSpace:
                    ddStyles.Add((int)FreeSpaceStyles.Icon, "Icon");
                    ddStyles.Add((int)FreeSpaceStyles.Percent, "Percent");
                    ddStyles.Add((int)FreeSpaceStyles.CustomImage, "Custom Image");
                    break;
                case IndicatorTypes.GSMSignal:
                    // For both signal indicators the Icon code 1 is labelled "Ramp".
                    ddStyles.Add((int)GSMSignalStrengthStyles.Icon, "Ramp");
                    ddStyles.Add((int)GSMSignalStrengthStyles.Bars, "Bars");
                    ddStyles.Add((int)GSMSignalStrengthStyles.Percent, "Percent");
                    ddStyles.Add((int)GSMSignalStrengthStyles.CustomImage, "Custom Image");
                    break;
                case IndicatorTypes.WifiSignal:
                    ddStyles.Add((int)WiFiSignalStrengthStyles.Icon, "Ramp");
                    ddStyles.Add((int)WiFiSignalStrengthStyles.Bars, "Bars");
                    ddStyles.Add((int)WiFiSignalStrengthStyles.Percent, "Percent");
                    ddStyles.Add((int)WiFiSignalStrengthStyles.CustomImage, "Custom Image");
                    break;
                case IndicatorTypes.DateTime:
                    ddStyles.Add((int)DateTimeStyles.Date, "Date");
                    ddStyles.Add((int)DateTimeStyles.Time, "Time");
                    ddStyles.Add((int)DateTimeStyles.DateTime, "Date/Time");
                    ddStyles.Add((int)DateTimeStyles.Custom, "Custom");
                    break;
                case IndicatorTypes.NumlockState:
                    // Only Icon and CustomImage are listed here, labelled "1 / A" and "Custom";
                    // the NumlockStateStyles value A1 (2) is not offered.
                    ddStyles.Add((int)NumlockStateStyles.Icon, "1 / A");
                    ddStyles.Add((int)NumlockStateStyles.CustomImage, "Custom");
                    break;
                case IndicatorTypes.GPS:
                    ddStyles.Add((int)GPSStyles.Icon, "Icon");
                    ddStyles.Add((int)GPSStyles.Text, "Fix Type");
                    ddStyles.Add((int)GPSStyles.CustomImage, "Custom Image");
                    break;
                case IndicatorTypes.ShiftState:
                    // Like NumlockState, this lists codes 1 and 9 and leaves out the enum's code
                    // 2.
                    ddStyles.Add((int)ShiftStateStyles.Icon, "A / a");
                    ddStyles.Add((int)ShiftStateStyles.CustomImage, "Custom");
                    break;
                case IndicatorTypes.ProgressBar:
                    ddStyles.Add((int)ProgressBarStyles.Rectangle, "Rectangle");
                    ddStyles.Add((int)ProgressBarStyles.RoundedRectangle, "Rounded Rectangle");
                    ddStyles.Add((int)ProgressBarStyles.HalfCircle, "Half Circle");
                    break;
            }

            return ddStyles;
        }

        protected override void DefaultElementSize(ITElementLayout layout)
        {
            // A new element starts at 5,5 and is 18 wide by 13 high in design units.
            layout.Left.DesignValue = 5;
            layout.Top.DesignValue = 5;
            layout.Height.DesignValue = 13;
            layout.Width.DesignValue = 18;
        }

        /// <summary>Copy the generic style dimensions from another element.</summary>
        internal override void CopyStyleFrom(ITElement elSource)
        {
            try
            {
                // After the base copy, the code copies only appearance fields, and only when the
                // source is also an ITStaticStatus. It does not copy IndicatorType, DisplayType,
                // the levels, MinValue, MaxValue, CustomFormat, CustomImage or ValueChangedEvent.
                // An exception is logged and swallowed, so fields already copied keep their new
                // values.
                base.CopyStyleFrom(elSource);

                ITStaticStatus ssSource = elSource as ITStaticStatus;

                if (ssSource != null)
                {
                    ShowACPower.DesignValue = ssSource.ShowACPower.DesignValue;
                    Vertical.DesignValue = ssSource.Vertical.DesignValue;
                    Smooth.DesignValue = ssSource.Smooth.DesignValue;
                    NormalColor.DesignValue = ssSource.NormalColor.DesignValue;
                    WarningColor.DesignValue = ssSource.WarningColor.DesignValue;
                    CriticalColor.DesignValue = ssSource.CriticalColor.DesignValue;
                    BorderWidth.DesignValue = ssSource.BorderWidth.DesignValue;
                    BorderColor.DesignValue = ssSource.BorderColor.DesignValue;
                    CornerRadius.DesignValue = ssSource.CornerRadius.DesignValue;
                    TextAlignment.DesignValue = ssSource.TextAlignment.DesignValue;
                }
            }
            catch (Exception fail)
            {
                ErrorLogging.LogException(fail);
            }
        }

        internal override void Activate()
        {
            // If Control is not an ITStaticStatus_Control, nothing happens at all: base.Activate
            // is skipped and _bHasActivated stays unchanged.
            ITStaticStatus_Control statcontrol = Control as ITStaticStatus_Control;

            if (statcontrol != null)
            {
                base.Activate();
                // IndicatorType, DisplayType and ValueChangedEvent are not evaluated here, so for
                // those the design values stay in effect.
                WarningLevel.EvaluateProperty(_Parent.Program, _Parent);
                CriticalLevel.EvaluateProperty(_Parent.Program, _Parent);
                ShowACPower.EvaluateProperty(_Parent.Program, _Parent);
                Vertical.EvaluateProperty(_Parent.Program, _Parent);
                Smooth.EvaluateProperty(_Parent.Program, _Parent);
                NormalColor.EvaluateProperty(_Parent.Program, _Parent);
                WarningColor.EvaluateProperty(_Parent.Program, _Parent);
                CriticalColor.EvaluateProperty(_Parent.Program, _Parent);
                BorderWidth.EvaluateProperty(_Parent.Program, _Parent);
                BorderColor.EvaluateProperty(_Parent.Program, _Parent);
                CustomFormat.EvaluateProperty(_Parent.Program, _Parent);
                MaxValue.EvaluateProperty(_Parent.Program, _Parent);
                MinValue.EvaluateProperty(_Parent.Program, _Parent);
                CustomImage.EvaluateProperty(_Parent.Program, _Parent);
                CornerRadius.EvaluateProperty(_Parent.Program, _Parent);
                TextAlignment.EvaluateProperty(_Parent.Program, _Parent);

                // The control is initialized only after every property above has been evaluated,
                // and the position is recalculated after that.
                statcontrol.Initialize();

                RecalculatePosition();
                _bHasActivated = true;
            }
        }

        internal override void ElementShow(bool bShow)
        {
            // Showing or hiding does not touch a window's visibility. It sets the hidden flag and
            // repaints, and DirectPaint then skips drawing while the flag is set.
            ElementHidden.RunningValue = !bShow;
            ForceRepaint();
        }

        internal override void DirectPaint(object PaintObject)
        {
            // Draws through the control only when the element is not hidden and the control is an
            // ITStaticStatus_Control; otherwise the paint request is ignored.
            if (!ElementHidden.RunningValue)
            {
                ITStaticStatus_Control statcontrol = Control as ITStaticStatus_Control;

                if (statcontrol != null)
                {
                    statcontrol.DrawElement(PaintObject);
                }
            }
        }

        internal override void ForceRepaint()
        {
            // Does nothing before a control exists or when it is of another type, so the setters
            // can call it at any time.
            if (Control != null)
            {
                ITStaticStatus_Control statcontrol = Control as ITStaticStatus_Control;

                if (statcontrol != null)
                {
                    statcontrol.ForceRepaint();
                }
            }
        }

        /// <summary>
        /// The before-reposition, reposition and recreated hooks all reduce to a repaint.
        /// </summary>
        internal override void BeforeRepositionElement()
        {
            ForceRepaint();
        }
        internal override void RepositionElement()
        {
            ForceRepaint();
        }
        internal override void ElementRecreated()
        {
            ForceRepaint();
        }

        internal void ElementValueChangedEvent()
        {
            // Runs the ValueChangedEvent script text through the parent prompt's program, passing
            // the parent prompt.
            _Parent.Program.ClientExecutePropertyScript(ValueChangedEvent, _Parent);
        }

        /// <summary>
        /// Empty override, so the base focus setup does not run for this display-only element.
        /// </summary>
        protected override void SetAcceptFocus()
        {
        }

        protected override void CreatePropertyDispatch()
        {
            // The base entries are added first. Lookup keys are lowercase, while _listProperties
            // holds the display spelling of each property.
            base.CreatePropertyDispatch();

            _dicSetProperty.Add("hidden", SetHiddenProperty);
            _dicGetProperty.Add("hidden", GetHiddenProperty);
            _listProperties.Add("Hidden");

            _dicSetProperty.Add("left", SetLeftProperty);
            _dicGetProperty.Add("left", GetLeftProperty);
            _listProperties.Add("Left");

            _dicSetProperty.Add("top", SetTopProperty);
            _dicGetProperty.Add("top", GetTopProperty);
            _listProperties.Add("Top");

            _dicSetProperty.Add("height", SetHeightProperty);
            _dicGetProperty.Add("height", GetHeightProperty);
            _listProperties.Add("Height");

            _dicSetProperty.Add("width", SetWidthProperty);
            _dicGetProperty.Add("width", GetWidthProperty);
            _listProperties.Add("Width");

            _dicSetProperty.Add("warninglevel", SetWarningLevelProperty);
            _dicGetProperty.Add("warninglevel", GetWarningLevelProperty);
            _listProperties.Add("WarningLevel");

            _dicSetProperty.Add("criticallevel", SetCriticalLevelProperty);
            _dicGetProperty.Add("criticallevel", GetCriticalLevelProperty);
            _listProperties.Add("CriticalLevel");

            _dicSetProperty.Add("maxvalue", SetMaxValueProperty);
            _dicGetProperty.Add("maxvalue", GetMaxValueProperty);
            _listProperties.Add("MaxValue");

            _dicSetProperty.Add("minvalue", SetMinValueProperty);
            _dicGetProperty.Add("minvalue", GetMinValueProperty);
            _listProperties.Add("MinValue");

            _dicSetProperty.Add("bordercolor", SetBorderColorProperty);
            _dicGetProperty.Add("bordercolor", GetBorderColorProperty);
            _listProperties.Add("BorderColor");

            _dicSetProperty.Add("borderwidth", SetBorderWidthProperty);
            _dicGetProperty.Add("borderwidth", GetBorderWidthProperty);
            _listProperties.Add("BorderWidth");

            _dicSetProperty.Add("backgroundcolor", SetBackgroundColorProperty);
            _dicGetProperty.Add("backgroundcolor", GetBackgroundColorProperty);
            _listProperties.Add("BackgroundColor");

            _dicSetProperty.Add("normalcolor", SetNormalColorProperty);
            _dicGetProperty.Add("normalcolor", GetNormalColorProperty);
            // "foregroundcolor" is an alias that reads and writes NormalColor; it has no entry of
            // its own in _listProperties.
            _dicSetProperty.Add("foregroundcolor", SetNormalColorProperty);
            _dicGetProperty.Add("foregroundcolor", GetNormalColorProperty);
            _listProperties.Add("NormalColor");

            _dicSetProperty.Add("warningcolor", SetWarningColorProperty);
            _dicGetProperty.Add("warningcolor", GetWarningColorProperty);
            _listProperties.Add("WarningColor");

            _dicSetProperty.Add("criticalcolor", SetCriticalColorProperty);
            _dicGetProperty.Add("criticalcolor", GetCriticalColorProperty);
            _listProperties.Add("CriticalColor");

            _dicSetProperty.Add("fontname", SetFontNameProperty);
            _dicGetProperty.Add("fontname", GetFontNameProperty);
            _listProperties.Add("FontName");

            _dicSetProperty.Add("fontheight", SetFontHeightProperty);
            _dicGetProperty.Add("fontheight", GetFontHeightProperty);
            _listProperties.Add("FontHeight");

            _dicSetProperty.Add("fontwidth", SetFontWidthProperty);
            _dicGetProperty.Add("fontwidth", GetFontWidthProperty);
            _listProperties.Add("FontWidth");

            _dicSetProperty.Add("fontbold", SetFontBoldProperty);
            _dicGetProperty.Add("fontbold", GetFontBoldProperty);
            _listProperties.Add("FontBold");

            _dicSetProperty.Add("fontitalic", SetFontItalicProperty);
            _dicGetProperty.Add("fontitalic", GetFontItalicProperty);
            _listProperties.Add("FontItalic");

            _dicSetProperty.Add("fontunderline", SetFontUnderlineProperty);
            _dicGetProperty.Add("fontunderline", GetFontUnderlineProperty);
            _listProperties.Add("FontUnderline");

            _dicSetProperty.Add("fontstrikeout", SetFontStrikeoutProperty);
            _dicGetProperty.Add("fontstrikeout", GetFontStrikeoutProperty);
            _listProperties.Add("FontStrikeout");

            // "value" uses the inherited SetValueProperty and GetValueProperty.
            _dicSetProperty.Add("value", SetValueProperty);
            _dicGetProperty.Add("value", GetValueProperty);
            _listProperties.Add("Value");

            _dicSetProperty.Add("customimage", SetCustomImageProperty);
            _dicGetProperty.Add("customimage", GetCustomImageProperty);
            _listProperties.Add("CustomImage");
            
            _dicSetProperty.Add("textalignment", SetTextAlignmentProperty);
            _dicGetProperty.Add("textalignment", GetTextAlignmentProperty);
            _listProperties.Add("TextAlignment");
        }

        internal bool SetBorderColorProperty(string strElementName, string strSubElementName, string strValue)
        {
            // The string is converted with RGBStringToColor, and the getter converts back with
            // ColorToRGBString. The same pattern is used for the normal, warning and critical
            // colours.
            BorderColor.RunningValue = GlobalHelpers.RGBStringToColor(strValue);
            ForceRepaint();
            return true;
        }
        internal bool GetBorderColorProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = GlobalHelpers.ColorToRGBString(BorderColor.RunningValue);
            return true;
        }

        internal bool SetBorderWidthProperty(string strElementName, string strSubElementName, string strValue)
        {
            // SafeInt converts the script string; the width is stored and then repainted.
            BorderWidth.RunningValue = GlobalHelpers.SafeInt(strValue);
            ForceRepaint();
            return true;
        }
        internal bool GetBorderWidthProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = BorderWidth.RunningValue.ToString();
            return true;
        }

        internal bool SetWarningLevelProperty(string strElementName, string strSubElementName, string strValue)
        {
            // The level is stored as converted, with no check against CriticalLevel, MinValue or
            // MaxValue.
            WarningLevel.RunningValue = GlobalHelpers.SafeInt(strValue);
            ForceRepaint();
            return true;
        }
        internal bool GetWarningLevelProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = WarningLevel.RunningValue.ToString();
            return true;
        }

        internal bool SetCriticalLevelProperty(string strElementName, string strSubElementName, string strValue)
        {
            CriticalLevel.RunningValue = GlobalHelpers.SafeInt(strValue);
            ForceRepaint();
            return true;
        }
        internal bool GetCriticalLevelProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = CriticalLevel.RunningValue.ToString();
            return true;
        }

        internal bool SetMaxValueProperty(string strElementName, string strSubElementName, string strValue)
        {
            // Changing MaxValue or MinValue at run time affects only the running value; the design
            // value that is saved stays as set in the designer.
            MaxValue.RunningValue = GlobalHelpers.SafeInt(strValue);
            ForceRepaint();
            return true;
        }
        internal bool GetMaxValueProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = MaxValue.RunningValue.ToString();
            return true;
        }

        internal bool SetMinValueProperty(string strElementName, string strSubElementName, string strValue)
        {
            MinValue.RunningValue = GlobalHelpers.SafeInt(strValue);
            ForceRepaint();
            return true;
        }
        internal bool GetMinValueProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = MinValue.RunningValue.ToString();
            return true;
        }

        internal bool SetNormalColorProperty(string strElementName, string strSubElementName, string strValue)
        {
            NormalColor.RunningValue = GlobalHelpers.RGBStringToColor(strValue);
            ForceRepaint();
            return true;
        }
        internal bool GetNormalColorProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = GlobalHelpers.ColorToRGBString(NormalColor.RunningValue);
            return true;
        }

        internal bool SetWarningColorProperty(string strElementName, string strSubElementName, string strValue)
        {
            WarningColor.RunningValue = GlobalHelpers.RGBStringToColor(strValue);
            ForceRepaint();
            return true;
        }
        internal bool GetWarningColorProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = GlobalHelpers.ColorToRGBString(WarningColor.RunningValue);
            return true;
        }

        internal bool SetCriticalColorProperty(string strElementName, string strSubElementName, string strValue)
        {
            CriticalColor.RunningValue = GlobalHelpers.RGBStringToColor(strValue);
            ForceRepaint();
            return true;
        }
        internal bool GetCriticalColorProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = GlobalHelpers.ColorToRGBString(CriticalColor.RunningValue);
            return true;
        }

        internal bool SetCustomImageProperty(string strElementName, string strSubElementName, string strValue)
        {
            // The string is stored as given, with no conversion.
            CustomImage.RunningValue = strValue;
            ForceRepaint();
            return true;
        }
        internal bool GetCustomImageProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = CustomImage.RunningValue;
            return true;
        }

        internal bool SetTextAlignmentProperty(string strElementName, string strSubElementName, string strValue)
        {
            try
            {
                // The integer from SafeInt is cast straight to ElementAlignment. Any exception is
                // logged, and the method still returns true.
                TextAlignment.RunningValue = (ElementAlignment)GlobalHelpers.SafeInt(strValue);
                ForceRepaint();
            }
            catch (Exception fail) { ErrorLogging.LogException(fail); }

            return true;
        }
        internal bool GetTextAlignmentProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            // The value is read back through SafeEnumToString, not the integer conversion used by
            // the setter.
            strValue = GlobalHelpers.SafeEnumToString(TextAlignment.RunningValue);
            return true;
        }
    }
}
