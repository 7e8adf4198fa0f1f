/*
 * Defines a filter that tests a field value against a stored value using one of nine comparison
 * types, and a list of such filters. Filters can be deep-copied or read from an archive, and the
 * list loads one filter per child element. TestMatch picks the comparison from the running value
 * of FilterType. The text tests ignore case, while the ordering tests and NotEqualTo go through
 * CompareValues, which compares as numbers when both sides are numeric and as case-insensitive
 * text otherwise.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;

using NorsaTec;
using EvneNex.Archiver;

namespace EvneNex.ValidationFiles
{
    public class ITValidationFileFilter
    {
        internal static string sValidationFileFilterNode = "ValidationFileFilter";

        /// <summary>
        /// The Description attributes hold the display text for each type; ExactMatch is the
        /// default for new filters.
        /// </summary>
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
            NotEqualTo,
        }

        /// <summary>
        /// FieldName names the field the filter applies to; TestMatch itself uses only FilterValue
        /// and FilterType.
        /// </summary>
        public ITPropertyType<string> FieldName = new ITPropertyType<string>("FieldName", "");
        public ITPropertyType<string> FilterValue = new ITPropertyType<string>("FilterValue", "");
        public ITPropertyType<FilterTypes> FilterType = new ITPropertyType<FilterTypes>("FilterType", FilterTypes.ExactMatch);

        #region Constructors

        public ITValidationFileFilter()
        {

        }

        // copy conscructor
        public ITValidationFileFilter(ITValidationFileFilter old)
        {
            // Each property is rebuilt from the source filter, so the copy does not share property
            // objects with it.
            FieldName = new ITPropertyType<string>(old.FieldName);
            FilterValue = new ITPropertyType<string>(old.FilterValue);
            FilterType = new ITPropertyType<FilterTypes>(old.FilterType);
        }

        #endregion

        #region Archive Functions

        internal bool Load(ArchiverLoad load)
        {
            bool bRV = false;
            string strElement = "";
            try
            {
                do
                {
                    // An empty element name matches none of the properties and ends the loop, and
                    // any other unknown name is simply skipped.
                    strElement = load.GetNextElement(true);
                    if (strElement == FieldName.PropertyName)
                    {
                        FieldName.LoadProperty(load);
                    }
                    else if (strElement == FilterValue.PropertyName)
                    {
                        FilterValue.LoadProperty(load);
                    }
                    else if (strElement == FilterType.PropertyName)
                    {
                        FilterType.LoadProperty(load);
                    }
                }
                while (strElement != "");

                bRV = true;
            }
            catch (Exception E)
            {
                ErrorLogging.LogException(E);
            }
            return bRV;
        }


        #endregion

        #region Helpers

        /// <summary>
        /// Returns true when strMatchValue passes this filter, using the running values of
        /// FilterType and FilterValue. Any exception, for example from a null match value, is
        /// logged and gives false.
        /// </summary>
        internal bool TestMatch(string strMatchValue)
        {
            bool bRV = false;
            try
            {
                switch (FilterType.RunningValue)
                {
                    // The text cases ignore case: BeginsWith, EndsWidth and ExactMatch use the
                    // current culture, and Contains upper-cases both strings first, so "Abc"
                    // contains "BC".
                    case FilterTypes.BeginsWith:
                        bRV = strMatchValue.StartsWith(FilterValue.RunningValue, StringComparison.CurrentCultureIgnoreCase);
                        break;
                    case FilterTypes.Contains:
                        bRV = strMatchValue.ToUpper().Contains(FilterValue.RunningValue.ToUpper());
                        break;
                    case FilterTypes.EndsWidth:
                        bRV = strMatchValue.EndsWith(FilterValue.RunningValue, StringComparison.CurrentCultureIgnoreCase);
                        break;
                    case FilterTypes.ExactMatch:
                        if (String.Compare(strMatchValue, FilterValue.RunningValue, StringComparison.CurrentCultureIgnoreCase) == 0)
                        {
                            bRV = true;
                        }
                        break;
                    // The ordering cases and NotEqualTo use CompareValues, so a numeric field
                    // value "10" counts as greater than a filter "9", whereas a plain text
                    // comparison would put "10" first.
                    case FilterTypes.GreaterThan:
                        if (CompareValues(strMatchValue, FilterValue.RunningValue) > 0)
                        {
                            bRV = true;
                        }
                        break;
                    case FilterTypes.GreaterThanOrEqualTo:
                        if (CompareValues(strMatchValue, FilterValue.RunningValue) >= 0)
                        {
                            bRV = true;
                        }
                        break;
                    case FilterTypes.LessThan:
                        if (CompareValues(strMatchValue, FilterValue.RunningValue) < 0)
                        {
                            bRV = true;
                        }
                        break;
                    case FilterTypes.LessThanOrEqualTo:
                        if (CompareValues(strMatchValue, FilterValue.RunningValue) <= 0)
                        {
                            bRV = true;
                        }
                        break;
                    case FilterTypes.NotEqualTo:
                        if (CompareValues(strMatchValue, FilterValue.RunningValue) != 0)
                        {
                            bRV = true;
                        }
                        break;
                }
            }
            catch (Exception E)
            {
                ErrorLogging.LogException(E);
            }
            return bRV;
        }

        /// <summary>
        /// Numeric comparison returns exactly 1, -1 or 0; text comparison returns String.Compare's
        /// result, which can be any negative, zero or positive number, and TestMatch only tests its
        /// sign.
        /// </summary>
        private int CompareValues(string strFieldValue, string strFilterValue)
        {
            int iRV = 0;
            // Both values must pass IsNumeric to be compared as numbers; if either fails, both are
            // compared as text ignoring case, so "10" against "abc" is a text comparison.
            if (GlobalHelpers.IsNumeric(strFieldValue, true, true) && GlobalHelpers.IsNumeric(strFilterValue, true, true))
            {
                double dlbValue = GlobalHelpers.SafeDouble(strFieldValue);
                double dlbFilter = GlobalHelpers.SafeDouble(strFilterValue);

                if (dlbValue > dlbFilter)
                {
                    iRV = 1;
                }
                else if (dlbValue < dlbFilter)
                {
                    iRV = -1;
                }
                else
                {
                    iRV = 0;
                }
            }
            else
            {
                iRV = String.Compare(strFieldValue, strFilterValue, true);
            }
            return iRV;
        }
        #endregion

    }


    public class ITValidationFileFilterList : List<ITValidationFileFilter>
    {
        internal const string sValidationFileFilterListNode = "ValidationFileFilterList";

        public ITValidationFileFilterList()
        {

        }

        // copy constructor
        public ITValidationFileFilterList(ITValidationFileFilterList old)
            : this()
        {
            // Filters are copied in order through the filter copy constructor, so the new list
            // owns separate filter objects.
            foreach (ITValidationFileFilter OldFilter in old)
            {
                ITValidationFileFilter NewFilter = new ITValidationFileFilter(OldFilter);
                this.Add(NewFilter);
            }
        }

        #region Archive Functions

        internal bool Load(ArchiverLoad load)
        {
            bool bRV = false;
            string strElement = "";
            try
            {
                do
                {
                    // Each non-empty element is one filter node, read through its own loader; the
                    // loop ends at the first empty name.
                    strElement = load.GetNextElement(true);
                    if (strElement.Length > 0)
                    {
                        ArchiverLoad NodeLoad = load.CreateFromElement();

                        ITValidationFileFilter newFilter = new ITValidationFileFilter();
                        newFilter.Load(NodeLoad);
                        Add(newFilter);

                        NodeLoad.CloseArchive();
                    }
                }
                while (strElement != "");

                // True when loading finished without an exception; filters added before a failure
                // stay in the list.
                bRV = true;
            }
            catch (Exception E)
            {
                ErrorLogging.LogException(E);
            }
            return bRV;
        }


        #endregion

    }

}
