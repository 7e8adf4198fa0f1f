/*
 * Describes validation-file filters, indexes and file lists, and loads each of them from an
 * archive. Each list's Load walks child elements until GetNextElement returns an empty string,
 * opening a sub-archive per child, loading a new item from it and closing it. A filter's
 * properties are evaluated against a program and prompt, and TestMatch then compares a field value
 * with the filter's running values. ITValidationFileReader gives neutral defaults for lookup,
 * update, count and delete members keyed by an ITValidationMatchList, whose key/value pairs can be
 * compared regardless of order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using EvneNex.Archiver;
using EvneNex.Prompts;

using NorsaTec;

namespace EvneNex.ValidationFiles
{
	public class ITValidationFileFilter
	{
		internal static string sValidationFileFilterNode = "ValidationFileFilter";
		public ITPropertyType<string> FieldName = new ITPropertyType<string>("FieldName", "", null);
		public ITPropertyType<string> FilterValue = new ITPropertyType<string>("FilterValue", "", null);
		/// <summary>
		/// FilterType defaults to ExactMatch, so a filter loaded without a FilterType element tests
		/// case-insensitive text equality.
		/// </summary>
		public ITPropertyType<FilterTypes> FilterType = new ITPropertyType<FilterTypes>("FilterType", FilterTypes.ExactMatch, null);

		public enum FilterTypes
		{
			[System.ComponentModel.Description("Exact Match")]
			ExactMatch,
			[System.ComponentModel.Description("Begins With")]
			BeginsWith,
			[System.ComponentModel.Description("Ends Width")]
			EndsWidth,
			[System.ComponentModel.Description("Contains")]
			Contains,
			[System.ComponentModel.Description("Greater Than")]
			GreaterThan,
			[System.ComponentModel.Description("Less Than")]
			LessThan,
            [System.ComponentModel.Description("Greater Than Or Equal To")]
            GreaterThanOrEqualTo,
            [System.ComponentModel.Description("Less Than Or Equal To")]
            LessThanOrEqualTo,
            [System.ComponentModel.Description("Not Equal To")]
            NotEqualTo,
		}

		public ITValidationFileFilter()
		{
		}
		/// <summary>
		/// Builds new property objects from the old filter's, so the copy does not share its three
		/// property instances.
		/// </summary>
		public ITValidationFileFilter(ITValidationFileFilter old)
		{
			FieldName = new ITPropertyType<string>(old.FieldName, null);
			FilterValue = new ITPropertyType<string>(old.FilterValue, null);
			FilterType = new ITPropertyType<FilterTypes>(old.FilterType, null);
		}

		/// <summary>
		/// Element names other than the three properties are skipped, so elements may come in any
		/// order and unknown ones are ignored. Returns false only when an exception is logged;
		/// properties read before the failure keep their loaded values.
		/// </summary>
		internal bool Load(ArchiverLoad load)
		{
			bool bRet = false;
			string sElement = "";
			try
			{
				do
				{
					sElement = load.GetNextElement(true);
					if (sElement == FieldName.PropertyName)
						FieldName.LoadProperty(load);
					else if (sElement == FilterValue.PropertyName)
						FilterValue.LoadProperty(load);
					else if (sElement == FilterType.PropertyName)
						FilterType.LoadProperty(load);
				}
				while (sElement != "");
				bRet = true;
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
			return (bRet);
		}

		/// <summary>
		/// TestMatch later reads the RunningValue of these same three properties.
		/// </summary>
		internal void EvaluateProperties(ITProgramCore Program, ITPrompt Prompt)
		{
			FieldName.EvaluateProperty(Program, Prompt);
			FilterValue.EvaluateProperty(Program, Prompt);
            FilterType.EvaluateProperty(Program, Prompt);
        }

		/// <summary>
		/// Text cases ignore case under the current culture, while Contains upper-cases both sides
		/// instead. An exception, such as from a null strMatchValue, is logged and the result is
		/// false.
		/// </summary>
		internal bool TestMatch(string strMatchValue)
		{
			bool bRet = false;
			try
			{
				switch (FilterType.RunningValue)
				{
					case FilterTypes.BeginsWith:
						bRet = strMatchValue.StartsWith(FilterValue.RunningValue, StringComparison.CurrentCultureIgnoreCase);
						break;
					case FilterTypes.Contains:
						bRet = strMatchValue.ToUpper().Contains(FilterValue.RunningValue.ToUpper());
						break;
					case FilterTypes.EndsWidth:
						bRet = strMatchValue.EndsWith(FilterValue.RunningValue, StringComparison.CurrentCultureIgnoreCase);
						break;
					case FilterTypes.ExactMatch:
						if (string.Compare(strMatchValue, FilterValue.RunningValue, StringComparison.CurrentCultureIgnoreCase) == 0)
							bRet = true;
						break;
					// The ordering cases and NotEqualTo go through CompareValues and so compare
					// numerically when both sides pass the numeric check, while ExactMatch always
					// compares text.
					case FilterTypes.GreaterThan:
						if (CompareValues(strMatchValue, FilterValue.RunningValue) > 0)
							bRet = true;
						break;
					case FilterTypes.GreaterThanOrEqualTo:
						if (CompareValues(strMatchValue, FilterValue.RunningValue) >= 0)
							bRet = true;
						break;
					case FilterTypes.LessThan:
						if (CompareValues(strMatchValue, FilterValue.RunningValue) < 0)
							bRet = true;
						break;
					case FilterTypes.LessThanOrEqualTo:
						if (CompareValues(strMatchValue, FilterValue.RunningValue) <= 0)
							bRet = true;
						break;
					case FilterTypes.NotEqualTo:
						if (CompareValues(strMatchValue, FilterValue.RunningValue) != 0)
							bRet = true;
						break;
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
			return (bRet);
		}

		/// <summary>
		/// Returns 1, -1 or 0. For "10" against "9", both numeric, it returns 1, whereas a text
		/// comparison would put "10" before "9".
		/// </summary>
		private int CompareValues(string strFieldValue, string strFilterValue)
		{
			int iRet = 0;
			// Both sides must pass the check; "10" against "abc" falls back to a case-insensitive
			// text comparison.
			if (GlobalHelpers.IsNumeric(strFieldValue, true, true) && GlobalHelpers.IsNumeric(strFilterValue, true, true))
			{
				double dValA = GlobalHelpers.SafeDouble(strFieldValue);
				double dValB = GlobalHelpers.SafeDouble(strFilterValue);
				if (dValA > dValB)
					iRet = 1;
				else if (dValA < dValB)
					iRet = -1;
				else
					iRet = 0;
			}
			else
				iRet = string.Compare(strFieldValue, strFilterValue, true);
			return (iRet);
		}
	}

	public class ITValidationFileFilterList : List<ITValidationFileFilter>
	{
		internal const string sValidationFileFilterListNode = "ValidationFileFilterList";

		public ITValidationFileFilterList()
		{
		}
		/// <summary>
		/// Copies each filter through the filter copy constructor, so the two lists hold no shared
		/// filter objects.
		/// </summary>
		public ITValidationFileFilterList(ITValidationFileFilterList old) :
			this()
		{
			foreach (ITValidationFileFilter oldFilter in old)
			{
				ITValidationFileFilter NewFilter = new ITValidationFileFilter(oldFilter);
				Add(NewFilter);
			}
		}

		/// <summary>
		/// Each non-empty element is a child filter loaded from its own sub-archive. The filter is
		/// added even when its own Load reports failure, and the sub-archive is closed after each
		/// child.
		/// </summary>
		internal bool Load(ArchiverLoad load)
		{
			bool bRet = false;
			string sElement = "";
			try
			{
				do
				{
					sElement = load.GetNextElement(true);
					if (sElement.Length > 0)
					{
						ArchiverLoad subLoad = load.CreateFromElement();
						ITValidationFileFilter Filter = new ITValidationFileFilter();
						Filter.Load(subLoad);
						Add(Filter);
						subLoad.CloseArchive();
					}
				}
				while (sElement != "");
				bRet = true;
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
			return (bRet);
		}

		/// <summary>
		/// Evaluates the filters in list order.
		/// </summary>
		internal void EvaluateProperties(ITProgramCore Program, ITPrompt Prompt)
		{
			foreach (ITValidationFileFilter Filter in this)
			{
				Filter.EvaluateProperties(Program, Prompt);
			}
		}
	}

	public class ITValidationFileIndex
	{
		internal static string sValidationFileIndexNode = "ValidationFileIndex";
		public ITValidationFileFieldList listFields = new ITValidationFileFieldList();
        
		public ITValidationFileIndex()
		{
		}
		/// <summary>
		/// Gives the copy its own field list built from the old index's fields.
		/// </summary>
		public ITValidationFileIndex(ITValidationFileIndex old)
		{
			listFields = new ITValidationFileFieldList(old.listFields);
		}

		/// <summary>
		/// Every child element is passed to the same listFields.Load, so several children all feed
		/// one field list rather than creating separate lists.
		/// </summary>
		internal bool Load(ArchiverLoad load)
		{
			bool bRet = false;
			string sElement = "";
			try
			{
				do
				{
					sElement = load.GetNextElement(true);
					if (sElement.Length > 0)
					{
						ArchiverLoad subLoad = load.CreateFromElement();
						listFields.Load(subLoad);
						subLoad.CloseArchive();
					}
				}
				while (sElement != "");
				bRet = true;
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
			return (bRet);
		}
	}

	public class ITValidationFileIndexList : List<ITValidationFileIndex>
	{
		internal const string sValidationFileIndexListNode = "ValidationFileIndexList";

		public ITValidationFileIndexList()
		{
		}
		public ITValidationFileIndexList(ITValidationFileIndexList old) :
			this()
		{
			foreach (ITValidationFileIndex oldIndex in old)
			{
				ITValidationFileIndex NewIndex = new ITValidationFileIndex(oldIndex);
				Add(NewIndex);
			}
		}

		/// <summary>
		/// Follows the same per-child pattern as the filter list: new index, load from a
		/// sub-archive, add, close.
		/// </summary>
		internal bool Load(ArchiverLoad load)
		{
			bool bRet = false;
			string sElement = "";
			try
			{
				do
				{
					sElement = load.GetNextElement(true);
					if (sElement.Length > 0)
					{
						ArchiverLoad subLoad = load.CreateFromElement();
						ITValidationFileIndex Index = new ITValidationFileIndex();
						Index.Load(subLoad);
						Add(Index);
						subLoad.CloseArchive();
					}
				}
				while (sElement != "");
				bRet = true;
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
			return (bRet);
		}
	}

	public class ITValidationFileList : List<ITValidationFile>
	{
		internal const string sValidationFileListNode = "ValidationFileList";

		public ITValidationFileList()
		{
		}
		public ITValidationFileList(ITValidationFileList old) :
			this()
		{
			foreach (ITValidationFile oldFile in old)
			{
				ITValidationFile NewFile = new ITValidationFile(oldFile);
				Add(NewFile);
			}
		}

		/// <summary>
		/// Each child becomes a new ITValidationFile, added even if its Load fails.
		/// </summary>
		internal bool Load(ArchiverLoad load)
		{
			bool bRet = false;
			string sElement = "";
			try
			{
				do
				{
					sElement = load.GetNextElement(true);
					if (sElement.Length > 0)
					{
						ArchiverLoad subLoad = load.CreateFromElement();
						ITValidationFile ValFile = new ITValidationFile();
						ValFile.Load(subLoad);
						Add(ValFile);
						subLoad.CloseArchive();
					}
				}
				while (sElement != "");
				bRet = true;
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
			return (bRet);
		}

		/// <summary>
		/// Compares strName only with the part of each FileName.DesignValue after the last
		/// backslash, ignoring case, and returns the first match or null. "C:\Data\Parts.csv"
		/// matches "parts.CSV"; a value with no backslash is compared whole.
		/// </summary>
		public ITValidationFile GetValidationFileByName(string strName)
		{
			ITValidationFile File = null;
			try
			{
				foreach (ITValidationFile TestFile in this)
				{
					string strTestFileName = "";
					int iLastDirect = TestFile.FileName.DesignValue.LastIndexOf('\\');
					if (iLastDirect >= 0)
					{
						// A value ending in a backslash gives Substring at Length, which is "", so
						// that entry matches only an empty name.
						if (iLastDirect < TestFile.FileName.DesignValue.Length)
							strTestFileName = TestFile.FileName.DesignValue.Substring(iLastDirect + 1);
					}
					else
						strTestFileName = TestFile.FileName.DesignValue;

					if (string.Compare(strTestFileName, strName, true) == 0)
					{
						File = TestFile;
						break;
					}
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
			return (File);
		}
	}

	public class ITValidationFileReader
	{
		protected ITValidationFile _ValFile;
		protected ITValidationFileFilterList _FilterList;

		/// <summary>
		/// Keeps the file and filter list as passed, in protected fields that derived readers can
		/// use.
		/// </summary>
		public ITValidationFileReader(ITValidationFile ValFile, ITValidationFileFilterList FilterList)
		{
			_ValFile = ValFile;
			_FilterList = FilterList;
		}

		public virtual void OpenFile(string FileName)
		{
		}

		public virtual void CloseFile()
		{
		}

		public virtual bool ReadNextRecord(ref long FilePosition)
		{
			return (false);
		}

		public virtual bool ContainsField(string FieldName)
		{
			return (false);
		}

        public virtual object GetFieldValue(string FieldName)
        {
            return ("");
        }

        public virtual object GetFieldValue(int iIndex)
        {
            return ("");
        }

		/// <summary>
		/// Lookup members here return false, with an empty string or null as their out value.
		/// </summary>
		public virtual bool LookupValidation(ITProgramCore Program, string strLookupField, ITValidationMatchList MatchList, out string Result)
		{
			Result = "";
			return (false);
		}

		public virtual bool LookupValidationBinary(ITProgramCore Program, string strLookupField, ITValidationMatchList MatchList, out byte[] Result)
		{
			Result = null;
			return (false);
		}

		public virtual bool LookupValidationRecord(ITProgramCore Program, ITValidationMatchList MatchList, out string Result)
		{
			Result = "";
			return (false);
		}

		public virtual string ParseValidationField(ITProgramCore Program, string strFileName, string strFieldName, string strRecord)
		{
			return ("");
		}

		public virtual bool LookupValidationList(ITProgramCore Program, string strListName, ITValidationMatchList MatchList)
		{
			return (false);
		}

		public virtual bool LookupValidationTable(ITProgramCore Program, string strTableName, ITValidationMatchList MatchList)
		{
			return (false);
		}

		/// <summary>
		/// Update members here return 0, "" or false, and the Add members do nothing.
		/// </summary>
		public virtual int UpdateValidation(ITProgramCore Program, string strUpdateField, string strUpdateValue, ITValidationMatchList MatchList)
		{
			return (0);
		}

		public virtual int UpdateValidationRecord(ITProgramCore Program, string strRecord, ITValidationMatchList MatchList)
		{
			return (0);
		}

		public virtual int UpdateValidationList(ITProgramCore Program, string strListName, ITValidationMatchList MatchList)
		{
			return (0);
		}

		public virtual string UpdateValidationField(ITProgramCore Program, string strRecord, string strUpdateField, string strUpdateValue)
		{
			return ("");
		}

		public virtual bool UpdateValidationBinary(ITProgramCore Program, string strBinaryField, ITValidationMatchList MatchList, byte[] BinaryData)
		{
			return (false);
		}

		public virtual void AddValidation(ITProgramCore Program, ITValidationMatchList MatchList)
		{
		}

		public virtual void AddValidationList(ITProgramCore Program, string strListName)
		{
		}

		/// <summary>
		/// Count, sum, delete and initialize members report false here, with zeroed out values.
		/// </summary>
		public virtual bool CountValidation(ITProgramCore Program, ITValidationMatchList MatchList, out int Result)
		{
			Result = 0;
			return (false);
		}

        public virtual bool SumValidation(ITProgramCore Program, string strLookupField, ITValidationMatchList MatchList, out double Result)
        {
            Result = 0.0;
            return (false);
        }

		public virtual bool DeleteValidation(ITProgramCore Program, ITValidationMatchList MatchList, out int iNumDeleted)
		{
			iNumDeleted = 0;
			return (false);
		}

		public virtual bool InitializeValidation(ITProgramCore Program, bool InitIfExists)
		{
			return (false);
		}
	}

	public class ITValidationMatchParam
	{
		public string Key = "";
		public string Value = "";

		public ITValidationMatchParam()
		{
		}
		public ITValidationMatchParam(string strKey, string strValue)
		{
			Key = strKey;
			Value = strValue;
		}
		public ITValidationMatchParam(ITValidationMatchParam old)
		{
			Key = old.Key;
			Value = old.Value;
		}
	}

	public class ITValidationMatchList : List<ITValidationMatchParam>
	{
		public ITValidationMatchList()
			: base()
		{
		}
		/// <summary>
		/// Copies each pair into a new ITValidationMatchParam, so edits to one list's pairs do not
		/// affect the other's.
		/// </summary>
		public ITValidationMatchList(ITValidationMatchList old) :
			this()
		{
			foreach (ITValidationMatchParam oldParam in old)
			{
				ITValidationMatchParam NewParam = new ITValidationMatchParam(oldParam);
				Add(NewParam);
			}
		}

		/// <summary>
		/// Returns true when both lists hold matching key/value pairs in any order, comparing keys
		/// and values without regard to case. {("Part","X"),("Lot","7")} against
		/// {("lot","7"),("part","x")} gives true; changing "7" to "8" gives false.
		/// </summary>
		public bool CompareMatchLists(ITValidationMatchList mlCompare)
		{
			bool bRet = true;
			int iCount = 0;
			try
			{
				// When the counts differ, the comparison is skipped and bRet is set false.
				if (mlCompare.Count == Count)
				{
					foreach (ITValidationMatchParam Search in mlCompare)
					{
						bool bFound = false;
						// Stops at the first pair whose key and value both match.
						foreach (ITValidationMatchParam List in this)
						{
							if ((string.Compare(Search.Key, List.Key, true) == 0) && (string.Compare(Search.Value, List.Value, true) == 0))
							{
								bFound = true;
								iCount++;
								break;
							}
						}
						// One unmatched entry ends the check at once.
						if (bFound == false)
						{
							bRet = false;
							break;
						}
					}
					// iCount holds how many compare entries found a match.
					if (Count != iCount)
						bRet = false;
				}
				else
					bRet = false;
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
			return (bRet);
		}
	}
}
