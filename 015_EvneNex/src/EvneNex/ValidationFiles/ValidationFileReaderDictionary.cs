using System;
using System.Collections.Specialized;

namespace EvneNex.ValidationFiles
{
    /// <summary>
    /// A reader over one record held in memory, so that a static list item's fields are read, and
    /// its fixed-text scripts run, the same way as a validation-file record. Field names are not
    /// case-sensitive, as with the file readers.
    /// </summary>
    class ValidationFileReaderDictionary : ITValidationFileReader
    {
        private OrderedDictionary _Fields = new OrderedDictionary(StringComparer.OrdinalIgnoreCase);

        public ValidationFileReaderDictionary(ITValidationFile ValFile, ITValidationFileFilterList FilterList) :
            base(ValFile, FilterList)
        {
        }

        public void SetFieldValue(string FieldName, object Value)
        {
            _Fields[FieldName] = Value;
        }

        public override bool ContainsField(string FieldName)
        {
            return _Fields.Contains(FieldName);
        }

        public override object GetFieldValue(string FieldName)
        {
            return _Fields.Contains(FieldName) ? _Fields[FieldName] : "";
        }

        public override object GetFieldValue(int iIndex)
        {
            return iIndex >= 0 && iIndex < _Fields.Count ? _Fields[iIndex] : "";
        }
    }
}
