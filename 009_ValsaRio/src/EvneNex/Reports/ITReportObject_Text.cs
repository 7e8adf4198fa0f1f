/*
 * Describes a text box in a report, showing either fixed text or a variable field, with font,
 * colours, alignment and border. Every property joins the base save list in a fixed order.
 * EvaluateProperties either computes each listed property through the program or copies its design
 * value into its running value. Table cells reuse this class and differ in node name and in
 * keeping their fixed text out of evaluation.
 */
using EvneNex.Archiver;
using System.Drawing;
using System.Drawing.Printing;
using EvneNex.Elements;
using NorsaTec;

namespace EvneNex.Reports
{
    class ITReportObject_Text : ITReportObject
    {
        internal const string sReportObjectTypeNode = "Text";
        public ITPropertyType<bool> UseFixedText;
        public ITPropertyType<string> FixedText;
        public ITPropertyType<string> VariableField;
        public ITPropertyType<ITReport.FontOptions> FontSelection;
        public ITPropertyType<int> FontHeight;
        public ITPropertyType<bool> FontBold;
        public ITPropertyType<bool> FontItalic;
        public ITPropertyType<bool> FontUnderline;
        public ITPropertyType<Color> TextColor;
        public ITPropertyType<Color> BackgroundColor;
        public ITPropertyType<ITElement.ElementAlignment> TextAlignment;
        public ITPropertyType<Color> BorderColor;
        public ITPropertyType<int> BorderWidth;


        public ITReportObject_Text()
        {
            sReportObjectNode = sReportObjectTypeNode;
        }
        /// <summary>
        /// Each property is rebuilt from the source through ITPropertyType's copying constructor
        /// before the save list is filled, so the list holds this object's instances.
        /// </summary>
        public ITReportObject_Text(ITReportObject_Text old) : base(old)
        {
            sReportObjectNode = sReportObjectTypeNode;
            UseFixedText = new ITPropertyType<bool>(old.UseFixedText);
            FixedText = new ITPropertyType<string>(old.FixedText);
            VariableField = new ITPropertyType<string>(old.VariableField);
            FontSelection = new ITPropertyType<ITReport.FontOptions>(old.FontSelection);
            FontHeight = new ITPropertyType<int>(old.FontHeight);
            FontBold = new ITPropertyType<bool>(old.FontBold);
            FontItalic = new ITPropertyType<bool>(old.FontItalic);
            FontUnderline = new ITPropertyType<bool>(old.FontUnderline);
            TextColor = new ITPropertyType<Color>(old.TextColor);
            BackgroundColor = new ITPropertyType<Color>(old.BackgroundColor);
            TextAlignment = new ITPropertyType<ITElement.ElementAlignment>(old.TextAlignment);
            BorderColor = new ITPropertyType<Color>(old.BorderColor);
            BorderWidth = new ITPropertyType<int>(old.BorderWidth);
            AddPropertiesToSaveList();
        }

        protected override void AddPropertiesToSaveList()
        {
            // Base properties come first, followed by these in declaration order.
            base.AddPropertiesToSaveList();
            listSaveLoadProperties.Add(UseFixedText);
            listSaveLoadProperties.Add(FixedText);
            listSaveLoadProperties.Add(VariableField);
            listSaveLoadProperties.Add(FontSelection);
            listSaveLoadProperties.Add(FontHeight);
            listSaveLoadProperties.Add(FontBold);
            listSaveLoadProperties.Add(FontItalic);
            listSaveLoadProperties.Add(FontUnderline);
            listSaveLoadProperties.Add(TextColor);
            listSaveLoadProperties.Add(BackgroundColor);
            listSaveLoadProperties.Add(TextAlignment);
            listSaveLoadProperties.Add(BorderColor);
            listSaveLoadProperties.Add(BorderWidth);
        }
        protected override void InitializeMembers()
        {
            base.InitializeMembers();
            // Defaults: a new box shows "New Text" at font height 12 in Helvetica, black on a
            // transparent background, upper-left aligned, with a zero-width border.
            UseFixedText = new ITPropertyType<bool>("UseFixedText", true);
            FixedText = new ITPropertyType<string>("FixedText", "New Text");
            VariableField = new ITPropertyType<string>("VariableField", "");
            FontSelection = new ITPropertyType<ITReport.FontOptions>("FontSelection", ITReport.FontOptions.Helvetica);
            FontHeight = new ITPropertyType<int>("FontHeight", 12);
            FontBold = new ITPropertyType<bool>("FontBold", false);
            FontItalic = new ITPropertyType<bool>("FontItalic", false);
            FontUnderline = new ITPropertyType<bool>("FontUnderline", false);
            TextColor = new ITPropertyType<Color>("TextColor", Color.Black);
            BackgroundColor = new ITPropertyType<Color>("BackgroundColor", Color.Transparent);
            TextAlignment = new ITPropertyType<ITElement.ElementAlignment>("TextAlignment", ITElement.ElementAlignment.UpperLeft);
            BorderColor = new ITPropertyType<Color>("BorderColor", Color.Black);
            BorderWidth = new ITPropertyType<int>("BorderWidth", 0);

        }

        /// <summary>
        /// UseFixedText and VariableField are handled by neither branch, so their running values
        /// are not set here.
        /// </summary>
        public override void EvaluateProperties(ITProgramCore Program, bool bEvaluate)
        {
            base.EvaluateProperties(Program, bEvaluate);
            if (bEvaluate)
            {
                // For a table cell, evaluation leaves FixedText's running value as it was, while
                // the copy branch below still sets it for cells.
                if (!(this is ITReportObject_TableCell))
                    FixedText.EvaluateProperty(Program, null);
                FontSelection.EvaluateProperty(Program, null);
                FontHeight.EvaluateProperty(Program, null);
                FontBold.EvaluateProperty(Program, null);
                FontItalic.EvaluateProperty(Program, null);
                FontUnderline.EvaluateProperty(Program, null);
                TextColor.EvaluateProperty(Program, null);
                BackgroundColor.EvaluateProperty(Program, null);
                BorderColor.EvaluateProperty(Program, null);
                BorderWidth.EvaluateProperty(Program, null);
                TextAlignment.EvaluateProperty(Program, null);
            }
            else
            {
                FixedText.RunningValue = FixedText.DesignValue;
                FontSelection.RunningValue = FontSelection.DesignValue;
                FontHeight.RunningValue = FontHeight.DesignValue;
                FontBold.RunningValue = FontBold.DesignValue;
                FontItalic.RunningValue = FontItalic.DesignValue;
                FontUnderline.RunningValue = FontUnderline.DesignValue;
                TextColor.RunningValue = TextColor.DesignValue;
                BackgroundColor.RunningValue = BackgroundColor.DesignValue;
                BorderColor.RunningValue = BorderColor.DesignValue;
                BorderWidth.RunningValue = BorderWidth.DesignValue;
                TextAlignment.RunningValue = TextAlignment.DesignValue;
            }
        }
    }
}
