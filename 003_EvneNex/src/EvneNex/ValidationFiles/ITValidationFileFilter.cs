/*
 * Holds one filter rule for a validation file: a field name, a value to compare against and a
 * comparison type, each kept as an ITPropertyType. Load reads the filter from an archive, and
 * EvaluateProperties resolves its properties against a program and prompt. TestMatch then applies
 * the filter to single strings, reading only the running values of FilterType and FilterValue. The
 * ordering comparisons and NotEqualTo go through CompareValues, which compares as doubles when
 * both sides pass NorsaTec's IsNumeric check and as case-insensitive text otherwise.
 */
using System;
using System.Linq;
using EvneNex.Archiver;
using NorsaTec;
using System.ComponentModel;
using EvneNex.Prompts;

namespace EvneNex.ValidationFiles
{
    public class ITValidationFileFilter
    {
        public enum FilterTypes
        {
            [Description("Exact Match")]
            ExactMatch,
            [Description("Begins With")]
            BeginsWith,
            [Description("Ends Width")]
            EndsWidth,
            [Description("Contains")]
            Contains,
            [Description("Greater Than")]
            GreaterThan,
            [Description("Less Than")]
            LessThan,
            [Description("Greater Than Or Equal To")]
            GreaterThanOrEqualTo,
            [Description("Less Than Or Equal To")]
            LessThanOrEqualTo,
            [Description("Not Equal To")]
            NotEqualTo
        }

        internal static string sValidationFileFilterNode = "ValidationFileFilter";

        public ITPropertyType<string> FieldName = new ITPropertyType<string>("FieldName", "");
        public ITPropertyType<string> FilterValue = new ITPropertyType<string>("FilterValue", "");
        /// <summary>
        /// Defaults to ExactMatch, so a filter loaded from an archive with no FilterType element
        /// tests for case-insensitive equality.
        /// </summary>
        public ITPropertyType<FilterTypes> FilterType = new ITPropertyType<FilterTypes>("FilterType",FilterTypes.ExactMatch);

        public ITValidationFileFilter()
        { }

        /// <summary>
        /// Builds new ITPropertyType objects from the old filter's ones, so the copy and the
        /// original do not share property instances.
        /// </summary>
        public ITValidationFileFilter(ITValidationFileFilter old)
        {
            FieldName = new ITPropertyType<string>(old.FieldName);
            FilterValue = new ITPropertyType<string>(old.FilterValue);
            FilterType = new ITPropertyType<FilterTypes>(old.FilterType);
            
        }

        /// <summary>
        /// Reads elements until GetNextElement returns an empty string, handing each known name to
        /// its property and skipping any other name; an exception is logged and gives false,
        /// keeping whatever was read before it.
        /// </summary>
        internal bool Load(ArchiverLoad load)
        {
            bool bReturn = false;
            string sElement = "";

            try
            {
                do
                {
                    sElement = load.GetNextElement(true);
                    if (sElement == FieldName.PropertyName) { FieldName.LoadProperty(load); }
                    else if (sElement == FilterValue.PropertyName) { FilterValue.LoadProperty(load); }
                    else if (sElement == FilterType.PropertyName) { FilterType.LoadProperty(load); }
                } while (sElement != "");

                bReturn = true;
            }
            catch (Exception ex)
            { ErrorLogging.LogException(ex); }

            return bReturn;
        }

        /// <summary>
        /// FieldName is evaluated here too, but TestMatch uses only the running values of
        /// FilterType and FilterValue.
        /// </summary>
        internal void EvaluateProperties(ITProgramCore Program, ITPrompt Prompt)
        {
            FieldName.EvaluateProperty(Program, Prompt);
            FilterValue.EvaluateProperty(Program, Prompt);
            FilterType.EvaluateProperty(Program, Prompt);
        }

        /// <summary>
        /// A FilterType with no case leaves the result false, and any exception, such as one from a
        /// null argument, is logged and also gives false.
        /// </summary>
        internal bool TestMatch(string strMatchValue)
        {
            bool bReturn = false;

            try
            {
                switch (FilterType.RunningValue)
                {
                    case FilterTypes.BeginsWith:
                        // The text cases ignore case: BeginsWith, EndsWidth and ExactMatch compare
                        // ordinally, while Contains upper-cases both sides with the current
                        // culture.
                        bReturn = strMatchValue.StartsWith(FilterValue.RunningValue, StringComparison.OrdinalIgnoreCase);
                        break;

                    case FilterTypes.Contains:
                        bReturn = strMatchValue.ToUpper().Contains(FilterValue.RunningValue.ToUpper());
                        break;

                    case FilterTypes.EndsWidth:
                        bReturn = strMatchValue.EndsWith(FilterValue.RunningValue, StringComparison.OrdinalIgnoreCase);
                        break;

                    case FilterTypes.ExactMatch:
                        {
                            if (String.Compare(strMatchValue, FilterValue.RunningValue, StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                bReturn = true;
                            }
                        }
                        break;

                    // ExactMatch does not use CompareValues, so it and NotEqualTo are not strict
                    // opposites: when both pass IsNumeric, "1.0" against "1" fails ExactMatch and
                    // also fails NotEqualTo, since both parse to the same double.
                    case FilterTypes.GreaterThan:
                        {
                            if (CompareValues(strMatchValue, FilterValue.RunningValue) > 0)
                            {
                                bReturn = true;
                            }
                        }
                        break;

                    case FilterTypes.GreaterThanOrEqualTo:
                        {
                            if (CompareValues(strMatchValue, FilterValue.RunningValue) >= 0)
                            {
                                bReturn = true;
                            }
                        }
                        break;

                    case FilterTypes.LessThan:
                        {
                            if (CompareValues(strMatchValue, FilterValue.RunningValue) < 0)
                            {
                                bReturn = true;
                            }
                        }
                        break;

                    case FilterTypes.LessThanOrEqualTo:
                        {
                            if (CompareValues(strMatchValue, FilterValue.RunningValue) <= 0)
                            {
                                bReturn = true;
                            }
                        }
                        break;

                    case FilterTypes.NotEqualTo:
                        {
                            if (CompareValues(strMatchValue, FilterValue.RunningValue) != 0)
                            {
                                bReturn = true;
                            }
                        }
                        break;
                    
                }
            }
            catch (Exception ex)
            { ErrorLogging.LogException(ex); }

            return bReturn;
        }

        /// <summary>
        /// Returns 1, -1 or 0 from the numeric comparison, otherwise String.Compare's result
        /// ignoring case; "10" against "9" gives 1 when both pass IsNumeric, but as text "10" sorts
        /// first, so the fallback gives a negative value.
        /// </summary>
        private int CompareValues(string strFieldValue, string strFilterValue)
        {
            int iReturn = 0;
            if (NorsaTec.GlobalHelpers.IsNumeric(strFieldValue, true, true) && NorsaTec.GlobalHelpers.IsNumeric(strFilterValue, true, true))
            {
                // do a numeric comp
                double dFieldValue = NorsaTec.GlobalHelpers.SafeDouble(strFieldValue);
                double dFilterValue = NorsaTec.GlobalHelpers.SafeDouble(strFilterValue);

                if (dFieldValue > dFilterValue)
                { iReturn = 1; }
                else if (dFieldValue < dFilterValue)
                { iReturn = -1; }
                else
                { iReturn = 0; }
            }
            else
            {
                // otheriwse string compare
                iReturn = String.Compare(strFieldValue, strFilterValue, true);
            }


            return iReturn;
        }

    }
}
