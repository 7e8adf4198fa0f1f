/*
 * Supplies a base reader for validation data whose virtual methods do nothing or return false, 0,
 * an empty string or null; subclasses override them for reading, lookup, update, count, sum and
 * delete. A reader is built from one validation file and its filter list, which are kept in
 * protected fields. Match parameters are plain key/value pairs, gathered in a list that is passed
 * to those calls. CompareMatchLists tests whether two lists hold the same pairs, regardless of
 * case and order.
 */
using System;

using EvneNex;
using EvneNex.Prompts;
using EvneNex.ValidationFiles;

using NorsaTec;

namespace EvneNex.ValidationFiles
{
	public class ITValidationFileReader
	{
		/// <summary>
		/// Hold the file and filter list passed to the constructor as given; neither is checked for
		/// null.
		/// </summary>
		protected ITValidationFile			_ValFile;
		protected ITValidationFileFilterList	_FilterList;

		public ITValidationFileReader(ITValidationFile ValFile, ITValidationFileFilterList FilterList)
		{
			_ValFile	= ValFile;
			_FilterList	= FilterList;
		}

		public virtual void OpenFile(string FileName)
		{
		}

		public virtual void CloseFile()
		{
		}

		/// <summary>
		/// The default returns false and leaves FilePosition unchanged, so a loop that reads until
		/// false stops at once.
		/// </summary>
		public virtual bool ReadNextRecord(ref long FilePosition)
		{
			return false;
		}

		public virtual bool ContainsField(string FieldName)
		{
			return false;
		}

		/// <summary>
		/// Both GetFieldValue defaults return an empty string, not null.
		/// </summary>
		public virtual object GetFieldValue(string FieldName)
		{
			return "";
		}

		public virtual object GetFieldValue(int iIndex)
		{
			return "";
		}

		/// <summary>
		/// Result must be assigned because it is an out parameter; here it is left empty and the
		/// method returns false.
		/// </summary>
		public virtual bool LookupValidation(ITProgramCore Program, string strLookupField, ITValidationMatchList MatchList, out string Result)
		{
			Result = "";
			return false;
		}

		public virtual bool LookupValidationBinary(ITProgramCore Program, string strLookupField, ITValidationMatchList MatchList, out byte[] Result)
		{
			Result = null;
			return false;
		}

		public virtual bool LookupValidationRecord(ITProgramCore Program, ITValidationMatchList MatchList, out string Result)
		{
			Result = "";
			return false;
		}

		public virtual string ParseValidationField(ITProgramCore Program, string strFileName, string strFieldName, string strRecord)
		{
			return "";
		}

		public virtual bool LookupValidationList(ITProgramCore Program, string strListName, ITValidationMatchList MatchList)
		{
			return false;
		}

		public virtual bool LookupValidationTable(ITProgramCore Program, string strTableName, ITValidationMatchList MatchList)
		{
			return false;
		}

		public virtual int UpdateValidation(ITProgramCore Program, string strUpdateField, string strUpdateValue, ITValidationMatchList MatchList)
		{
			return 0;
		}

		public virtual int UpdateValidationRecord(ITProgramCore Program, string strRecord, ITValidationMatchList MatchList)
		{
			return 0;
		}

		public virtual int UpdateValidationList(ITProgramCore Program, string strListName, ITValidationMatchList MatchList)
		{
			return 0;
		}

		public virtual string UpdateValidationField(ITProgramCore Program, string strRecord, string strUpdateField, string strUpdateValue)
		{
			return "";
		}

		public virtual bool UpdateValidationBinary(ITProgramCore Program, string strBinaryField, ITValidationMatchList MatchList, byte[] BinaryData)
		{
			return false;
		}

		public virtual void AddValidation(ITProgramCore Program, ITValidationMatchList MatchList)
		{
		}

		public virtual void AddValidationList(ITProgramCore Program, string strListName)
		{
		}

		/// <summary>
		/// The count, sum and delete defaults set their out values to zero and return false.
		/// </summary>
		public virtual bool CountValidation(ITProgramCore Program, ITValidationMatchList MatchList, out int Result)
		{
			Result = 0;
			return false;
		}

		public virtual bool SumValidation(ITProgramCore Program, string strLookupField, ITValidationMatchList MatchList, out double Result)
		{
			Result = 0.0;
			return false;
		}

		public virtual bool DeleteValidation(ITProgramCore Program, ITValidationMatchList MatchList, out int iNumDeleted)
		{
			iNumDeleted = 0;
			return false;
		}

		public virtual bool InitializeValidation(ITProgramCore Program, bool InitIfExists)
		{
			return false;
		}
	};

	public class ITValidationMatchParam
	{
		public string Key	= "";
		public string Value	= "";

		public ITValidationMatchParam()
		{
		}

		public ITValidationMatchParam(string strKey, string strValue)
		{
			Key		= strKey;
			Value	= strValue;
		}

		public ITValidationMatchParam(ITValidationMatchParam old)
		{
			Key		= old.Key;
			Value	= old.Value;
		}
	};

	public class ITValidationMatchList : System.Collections.Generic.List<ITValidationMatchParam>
	{
		public ITValidationMatchList()
		{
		}

		/// <summary>
		/// Copies each pair into a new ITValidationMatchParam, keeping the order.
		/// </summary>
		public ITValidationMatchList(ITValidationMatchList old)
		{
			foreach (ITValidationMatchParam ofParam in old)
			{
				ITValidationMatchParam nfParam = new ITValidationMatchParam(ofParam);

				Add(nfParam);
			}
		}

		/// <summary>
		/// Returns false at once when the counts differ. Otherwise each pair in mlCompare must find
		/// a pair here whose key and value both match, ignoring case. The first pair with no match
		/// ends the loop with false. For example, {A=1, B=2} against {b=2, a=1} is true, and
		/// against {A=1, B=3} is false.
		/// </summary>
		public bool CompareMatchLists(ITValidationMatchList mlCompare)
		{
			bool bResult = true;
			
			int iMatches = 0;

			try
			{
				if (mlCompare.Count == this.Count)
				{
					foreach (ITValidationMatchParam mpParam in mlCompare)
					{
						bool bFound = false;

						foreach (ITValidationMatchParam mpCurrent in this)
						{
							// The key and the value must both match within the same pair.
							if (String.Compare(mpParam.Key, mpCurrent.Key, true) == 0 && String.Compare(mpParam.Value, mpCurrent.Value, true) == 0)
							{
								bFound = true;
								iMatches++;
								break;
							}
						}

						if (bFound == false)
						{
							bResult = false;
							break;
						}
					}

					if (Count != iMatches)
					{
						bResult = false;
					}
				}
				else
				{
					bResult = false;
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}

			return bResult;
		}
	};
}
