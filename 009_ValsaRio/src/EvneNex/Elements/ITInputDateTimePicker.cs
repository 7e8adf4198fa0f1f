/*
 * A date and time picker built on the calendar input. It adds one display-format property, which
 * is created, saved, copied and evaluated through the same four hooks the base uses. Each override
 * calls the base first and then adds only what this type declares. Validation hands the base
 * calendar only the date part of the running value and puts the full value back afterwards. The
 * saved width is always the full 19-character date-and-time form.
 */
using System.ComponentModel;
using EvneNex.Prompts;

namespace EvneNex.Elements
{
    /// <summary>
    /// A date and time picker: the calendar's date limits and colours with a display format. The
    /// response is "yyyy-MM-dd HH:mm:ss", or the date or time part alone for those formats.
    /// </summary>
    public class ITInputDateTimePicker : ITInputCalendar
    {
        /// <summary>
        /// Only Time changes how the value is validated; ShortDate, LongDate and DateTime all
        /// validate the leading date part.
        /// </summary>
        public enum DateTimeFormats
        {
            [Description("Short Date")] ShortDate = 0,
            [Description("Long Date")] LongDate = 1,
            [Description("Time")] Time = 2,
            [Description("Date and Time")] DateTime = 3
        }

        public ITPropertyType<DateTimeFormats> DateTimeFormat;

        internal ITInputDateTimePicker(ElementTypes eType, ITPrompt prParent) : base(eType, prParent)
        {
        }

        protected override void InitializeMembers()
        {
            base.InitializeMembers();
            // This is created after the base members, so the inherited calendar properties already
            // exist; the default format is ShortDate.
            DateTimeFormat = new ITPropertyType<DateTimeFormats>("DateTimeFormat", DateTimeFormats.ShortDate, this);
        }

        protected override void AddPropertiesToSaveList()
        {
            base.AddPropertiesToSaveList();
            // The base call has already registered the inherited properties, so this adds only the
            // fields declared on this type.
            AddDeclaredProperties(typeof(ITInputDateTimePicker));
        }

        protected override void CopyElementData(ITElement old)
        {
            base.CopyElementData(old);
            // A picker, or a subclass of one, also passes its format across; from any other
            // element only the base data is copied.
            if (old is ITInputDateTimePicker)
            {
                CopyDeclaredProperties(old, typeof(ITInputDateTimePicker));
            }
        }

        internal override int SaveLength()
        {
            // Each format reserves 19 characters, even Time or a date alone, which need fewer.
            return "yyyy-MM-dd HH:mm:ss".Length;
        }

        internal override void Activate()
        {
            base.Activate();
            EvaluateDeclaredProperties(typeof(ITInputDateTimePicker));
        }

        /// <summary>
        /// Only the date part is checked against the limits, and a time alone only for blank.
        /// </summary>
        internal override bool PostInPromptScripts(out string strValidationErrorMessage)
        {
            // The original value is kept here so it can be restored after validating a shortened
            // copy.
            string strValue = ElementValue.RunningValue;
            bool bValid = true;
            strValidationErrorMessage = "";
            if (DateTimeFormat.RunningValue != DateTimeFormats.Time)
            {
                // For example, a 19-character value with a 10-character DateFormat is cut to its
                // first 10 characters; a value no longer than the format, including an empty one,
                // passes unchanged.
                ElementValue.RunningValue = strValue.Length > DateFormat.Length ? strValue.Substring(0, DateFormat.Length) : strValue;
                bValid = base.PostInPromptScripts(out strValidationErrorMessage);
                // The original is restored so the stored response keeps its time part.
                ElementValue.RunningValue = strValue;
            }
            else if (strValue.Length == 0 && !AllowBlank.RunningValue)
            {
                // For Time, the base check runs only for an empty value when blank is not allowed;
                // any other time value is valid with an empty message.
                bValid = base.PostInPromptScripts(out strValidationErrorMessage);
            }
            return bValid;
        }

        public override void DrawElementInDesigner(System.Drawing.Graphics graf, System.Drawing.SizeF szScale, System.Drawing.Rectangle ClientDimensions, string strLayoutName)
        {
            ElementRenderer = new ValsaRio.LayoutRendererInputDateTimePicker();
            ElementRenderer.DrawElement(graf, this, szScale, ClientDimensions, strLayoutName);
        }
    }
}
