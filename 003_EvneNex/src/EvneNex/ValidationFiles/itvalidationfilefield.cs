/*
 * Describes one column of a validation file definition: its name, start, length and text-or-binary
 * type. Also provides a copy constructor and archive loading. ITValidationFileFieldList creates
 * one of these for each archived field node and calls Load on a sub-archive opened at that node.
 */
using System;
using System.Data.SQLite;
using NorsaTec;
using EvneNex;
using EvneNex.Archiver;

namespace EvneNex.ValidationFiles
{
    public class ITValidationFileField
    {
        static internal string sValidationFileFieldNode = "ValidationFileField";

        public ITPropertyType<string> FieldName = new ITPropertyType<string>("FieldName", "");
        /// <summary>
        /// A new field starts with name "", start 0, length 0 and type Text until Load or the
        /// caller sets them.
        /// </summary>
        public ITPropertyType<int> FieldStart = new ITPropertyType<int>("FieldStart", 0);
        public ITPropertyType<int> FieldLength = new ITPropertyType<int>("FieldLength", 0);

        public enum ValidationFieldType
        {
            Text = 0,
            Binary = 1
        }
        public ITPropertyType<ValidationFieldType> FieldType = new ITPropertyType<ValidationFieldType>("FieldType", ValidationFieldType.Text);


        public ITValidationFileField()
        {
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="old"></param>
        public ITValidationFileField(ITValidationFileField old)
        {
            // New property objects are built from the old field's, so the copy does not share
            // property instances with the original.
            FieldName = new ITPropertyType<string>(old.FieldName);
            FieldStart = new ITPropertyType<int>(old.FieldStart);
            FieldLength = new ITPropertyType<int>(old.FieldLength);
            FieldType = new ITPropertyType<ValidationFieldType>(old.FieldType);
        }



        #region Validation File Field Save/Load

        /// <summary>
        /// Load configuration from argument
        /// </summary>
        internal bool Load(ArchiverLoad load)
        {
            // True only if the element loop ends without an exception. Errors are logged and false
            // is returned.
            bool bRetval = false;
            string sLine = "";

            try
            {
                // Loop until 0 length string encountered
                do
                {
                    sLine = load.GetNextElement(true);

                    if (sLine.Length > 0)
                    {
                        // Element names are compared with each property's PropertyName. A name
                        // matching none of the four is skipped without reading its content.
                        if (sLine == FieldName.PropertyName)
                            FieldName.LoadProperty(load);
                        else if (sLine == FieldStart.PropertyName)
                            FieldStart.LoadProperty(load);
                        else if (sLine == FieldLength.PropertyName)
                            FieldLength.LoadProperty(load);
                        else if (sLine == FieldType.PropertyName)
                            FieldType.LoadProperty(load);
                    }
                }
                while (sLine != "");

                bRetval = true;
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }

            return bRetval;
        }

        #endregion
    }
}
