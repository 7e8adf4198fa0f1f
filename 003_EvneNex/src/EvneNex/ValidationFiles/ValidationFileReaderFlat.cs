using System;
using System.Collections.Generic;
using System.Text;

using NorsaTec;

namespace EvneNex.ValidationFiles
{
    /// <summary>
    /// Creates the readers of a validation file's source data.
    /// </summary>
    static class ValidationFileReader
    {
        /// <summary>
        /// A reader over the delimited or fixed-width text file that a validation file is generated from.
        /// </summary>
        public static ITValidationFileReader CreateFlatFileReader(ITValidationFile ValFile, ITValidationFileFilterList FilterList)
        {
            return new ValidationFileReaderFlat(ValFile, FilterList);
        }
    }

    /// <summary>
    /// Reads a delimited or fixed-width text file one record (line) at a time with the validation file's
    /// field layout: delimited fields in layout order, split at the delimiter outside the text qualifier
    /// (a doubled qualifier inside is one qualifier character); fixed-width fields by their 1-based start
    /// and length. The header line is skipped when FirstLineIsHeader is set, and blank lines are skipped.
    /// FilePosition is the byte offset where the record read starts. The imports that use it pass no filters.
    /// </summary>
    class ValidationFileReaderFlat : ITValidationFileReader
    {
        private BufferedRandomAccessReader _Reader;
        private string[] _Values = new string[0];

        public ValidationFileReaderFlat(ITValidationFile ValFile, ITValidationFileFilterList FilterList) :
            base(ValFile, FilterList)
        {
        }

        public override void OpenFile(string FileName)
        {
            CloseFile();
            _Reader = new BufferedRandomAccessReader(FileName);
            if (_ValFile.FirstLineIsHeader.DesignValue)
                _Reader.ReadLine();
        }

        public override void CloseFile()
        {
            if (_Reader != null)
                _Reader.Dispose();
            _Reader = null;
            _Values = new string[0];
        }

        public override bool ReadNextRecord(ref long FilePosition)
        {
            if (_Reader == null)
                return false;

            string strLine;
            long lPosition;
            do
            {
                lPosition = Math.Max(0, _Reader.GetFilePosition());
                strLine = _Reader.ReadLine();
                if (strLine == null)
                    return false;
            }
            while (strLine.Trim().Length == 0);

            _Values = _ValFile.FileType.DesignValue == ITValidationFile.ValFileTypes.FixedWidth ? SplitFixedWidth(strLine) : SplitDelimited(strLine);
            FilePosition = lPosition;
            return true;
        }

        public override bool ContainsField(string FieldName)
        {
            return FieldIndex(FieldName) >= 0;
        }

        public override object GetFieldValue(string FieldName)
        {
            return GetFieldValue(FieldIndex(FieldName));
        }

        public override object GetFieldValue(int iIndex)
        {
            return iIndex >= 0 && iIndex < _Values.Length ? _Values[iIndex] : "";
        }

        private int FieldIndex(string FieldName)
        {
            for (int i = 0; i < _ValFile.listFields.Count; i++)
                if (String.Compare(_ValFile.listFields[i].FieldName.DesignValue, FieldName, true) == 0)
                    return i;
            return -1;
        }

        private string[] SplitFixedWidth(string strLine)
        {
            string[] saValues = new string[_ValFile.listFields.Count];
            for (int i = 0; i < saValues.Length; i++)
            {
                int iStart = Math.Max(0, _ValFile.listFields[i].FieldStart.DesignValue - 1);
                int iLength = Math.Max(0, Math.Min(_ValFile.listFields[i].FieldLength.DesignValue, strLine.Length - iStart));
                saValues[i] = iStart < strLine.Length ? strLine.Substring(iStart, iLength) : "";
            }
            return saValues;
        }

        private string[] SplitDelimited(string strLine)
        {
            char cDelimiter = (char)_ValFile.FieldDelimiter.DesignValue;
            if (_ValFile.FieldDelimiter.DesignValue == ITGlobalEnums.FieldDelimiters.Other)
                cDelimiter = _ValFile.FieldDelimiterOther.DesignValue.Length > 0 ? _ValFile.FieldDelimiterOther.DesignValue[0] : ',';

            int iQualifier = (int)_ValFile.TextQualifier.DesignValue;
            if (_ValFile.TextQualifier.DesignValue == ITGlobalEnums.TextQualifiers.Other)
                iQualifier = _ValFile.TextQualifierOther.DesignValue.Length > 0 ? _ValFile.TextQualifierOther.DesignValue[0] : -1;

            List<string> lsValues = new List<string>();
            StringBuilder sbValue = new StringBuilder();
            bool bQuoted = false;
            for (int i = 0; i < strLine.Length; i++)
            {
                char c = strLine[i];
                if (c == iQualifier)
                {
                    if (bQuoted && i + 1 < strLine.Length && strLine[i + 1] == c)
                        sbValue.Append(strLine[++i]);
                    else
                        bQuoted = !bQuoted;
                }
                else if (c == cDelimiter && !bQuoted)
                {
                    lsValues.Add(sbValue.ToString());
                    sbValue.Length = 0;
                }
                else
                    sbValue.Append(c);
            }
            lsValues.Add(sbValue.ToString());
            return lsValues.ToArray();
        }
    }
}
