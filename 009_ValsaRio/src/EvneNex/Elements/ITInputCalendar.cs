/*
 * Defines a date-input element whose response, MinDate and MaxDate are all fixed-width date
 * strings. The constructor extends the base save list with this class's declared fields and adds
 * the input property dispatch. At program start the default mode and default response fall back to
 * their design values. Activate evaluates the properties and fills the value on the first
 * activation only. PostInPromptScripts checks the value for blankness, then format, then range,
 * and looks up a message in the client language only when a check fails.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using EvneNex.Prompts;

namespace EvneNex.Elements
{
    /// <summary>
    /// A month calendar. The response is the picked date as "yyyy-MM-dd", the form in which
    /// MinDate and MaxDate are kept too; an empty limit means none.
    /// </summary>
    public class ITInputCalendar : ITInput
    {
        /// <summary>
        /// 1 is Sunday, as the designer's renderer counts the first day of the week.
        /// </summary>
        public enum DaysOfWeek
        {
            [Description("Sunday")] Sunday = 1,
            [Description("Monday")] Monday = 2,
            [Description("Tuesday")] Tuesday = 3,
            [Description("Wednesday")] Wednesday = 4,
            [Description("Thursday")] Thursday = 5,
            [Description("Friday")] Friday = 6,
            /// <summary>
            /// The values run 1 through 7 with no member for 0, so the Sunday default of
            /// FirstDayOfWeek is stored as 1.
            /// </summary>
            [Description("Saturday")] Saturday = 7
        }

        /// <summary>
        /// This format has ten characters: a four-digit year, then a two-digit month and a
        /// two-digit day. Every field is fixed width and the most significant comes first, which is
        /// what lets PostInPromptScripts compare dates as plain strings.
        /// </summary>
        internal const string DateFormat = "yyyy-MM-dd";

        /// <summary>
        /// An empty string means no limit. A non-empty limit is compared character by character
        /// with the response, so it only orders correctly when it is written in DateFormat.
        /// </summary>
        public ITPropertyType<string> MinDate;
        public ITPropertyType<string> MaxDate;
        public ITPropertyType<DaysOfWeek> FirstDayOfWeek;
        public ITPropertyType<bool> ShowTodayCircle;
        public ITPropertyType<bool> ShowTodayLine;
        public ITPropertyType<Color> SelectedBackgroundColor;
        public ITPropertyType<Color> SelectedForegroundColor;
        public ITPropertyType<int> BorderWidth;
        public ITPropertyType<Color> BorderColor;
        public ITPropertyType<int> FocusedBorderWidth;
        public ITPropertyType<Color> FocusedBorderColor;

        /// <summary>
        /// Both calls extend the base versions: one adds this class's declared property fields to
        /// the save list, the other adds the input dispatch.
        /// </summary>
        internal ITInputCalendar(ElementTypes eType, ITPrompt prParent) : base(eType, prParent)
        {
            AddPropertiesToSaveList();
            CreatePropertyDispatch();
        }

        protected override void InitializeMembers()
        {
            base.InitializeMembers();
            MinDate = new ITPropertyType<string>("MinDate", "", this);
            MaxDate = new ITPropertyType<string>("MaxDate", "", this);
            FirstDayOfWeek = new ITPropertyType<DaysOfWeek>("FirstDayOfWeek", DaysOfWeek.Sunday, this);
            ShowTodayCircle = new ITPropertyType<bool>("ShowTodayCircle", true, this);
            ShowTodayLine = new ITPropertyType<bool>("ShowTodayLine", true, this);
            SelectedBackgroundColor = new ITPropertyType<Color>("SelectedBackgroundColor", Color.SteelBlue, this);
            SelectedForegroundColor = new ITPropertyType<Color>("SelectedForegroundColor", Color.White, this);
            BorderWidth = new ITPropertyType<int>("BorderWidth", 1, this);
            BorderColor = new ITPropertyType<Color>("BorderColor", Color.Black, this);
            FocusedBorderWidth = new ITPropertyType<int>("FocusedBorderWidth", 2, this);
            FocusedBorderColor = new ITPropertyType<Color>("FocusedBorderColor", Color.Black, this);
        }

        protected override void CreatePropertyDispatch()
        {
            base.CreatePropertyDispatch();
            AddInputPropertyDispatch();
        }

        protected override void AddPropertiesToSaveList()
        {
            base.AddPropertiesToSaveList();
            AddDeclaredProperties(typeof(ITInputCalendar));
        }

        protected override void CopyElementData(ITElement old)
        {
            base.CopyElementData(old);
            if (old is ITInputCalendar)
            {
                CopyDeclaredProperties(old, typeof(ITInputCalendar));
            }
        }

        /// <summary>
        /// Returns 10, the character count of DateFormat, which is also the length of every
        /// response that passes the format check.
        /// </summary>
        internal override int SaveLength()
        {
            return DateFormat.Length;
        }

        internal override void ClientStartProgram()
        {
            base.ClientStartProgram();
            // Any running value left over from a previous run or set by script is replaced by the
            // design value at each program start.
            DefaultMode.RunningValue = DefaultMode.DesignValue;
            DefaultResponse.RunningValue = DefaultResponse.DesignValue;
        }

        internal override void Activate()
        {
            base.Activate();
            EvaluateDeclaredProperties(typeof(ITInputCalendar));
            DefaultResponse.EvaluatePropertyIfScriptOnly(_Parent.Program, _Parent);
            // Only the first activation sets the value. Later activations keep whatever the user
            // or a script left in it. Only DefaultToLast is treated specially; every other mode
            // starts from DefaultResponse.
            if (!_bHasActivated)
            {
                ElementValue.RunningValue = DefaultMode.RunningValue == DefaultModes.DefaultToLast ? LastSavedResponse : DefaultResponse.RunningValue;
            }
            _bHasActivated = true;
        }

        /// <summary>
        /// The date is checked against MinDate and MaxDate; a blank one against AllowBlank.
        /// </summary>
        internal override bool PostInPromptScripts(out string strValidationErrorMessage)
        {
            strValidationErrorMessage = "";
            LanguageFile.LanguageStrings eFailure = LanguageFile.LanguageStrings.OK;
            // AllowBlank is evaluated before it is read below, so a scripted AllowBlank takes
            // effect in this check.
            AllowBlank.EvaluatePropertyIfScriptOnly(_Parent.Program, _Parent);
            string strValue = ElementValue.RunningValue;
            DateTime dt;
            // An empty response never reaches the format or range checks. It passes only when
            // AllowBlank is true.
            if (strValue.Length == 0)
            {
                if (!AllowBlank.RunningValue)
                {
                    eFailure = LanguageFile.LanguageStrings.MustNotBeBlank;
                }
            }
            else if (!DateTime.TryParseExact(strValue, DateFormat, null, System.Globalization.DateTimeStyles.None, out dt))
            {
                // TryParseExact rejects anything not exactly in DateFormat, such as a missing
                // leading zero, so a value that reaches the range check is always ten characters
                // long.
                eFailure = LanguageFile.LanguageStrings.FormatInvalid;
            }
            else if ((MinDate.RunningValue.Length > 0 && string.CompareOrdinal(strValue, MinDate.RunningValue) < 0) ||
                     (MaxDate.RunningValue.Length > 0 && string.CompareOrdinal(strValue, MaxDate.RunningValue) > 0))
            {
                // With equal-length strings the ordinal compare follows the calendar. For example,
                // a month field of "-02-" against a limit's "-10-" differs first at '0' versus
                // '1', so the response counts as earlier. Each limit is ignored while it is empty.
                eFailure = LanguageFile.LanguageStrings.OutOfRange;
            }
            if (eFailure != LanguageFile.LanguageStrings.OK)
            {
                // A failure maps to a language string in the hardware's client language; on
                // success the message stays "".
                strValidationErrorMessage = LanguageFile.GetLanguageString(_Parent.Program, eFailure, NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ClientLanguage);
            }
            return eFailure == LanguageFile.LanguageStrings.OK;
        }

        public override void DrawElementInDesigner(Graphics graf, SizeF szScale, Rectangle ClientDimensions, string strLayoutName)
        {
            // A new renderer is created on every designer draw and stored in ElementRenderer
            // before it draws this element.
            ElementRenderer = new ValsaRio.LayoutRendererInputCalendar();
            ElementRenderer.DrawElement(graf, this, szScale, ClientDimensions, strLayoutName);
        }
    }
}
