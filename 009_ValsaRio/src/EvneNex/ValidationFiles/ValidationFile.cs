/*
 * Defines filters that test a field value against a filter value, indexes built from field lists,
 * and list types for both that know how to use the archive. Each filter holds three script-capable
 * properties. Once those are evaluated, TestMatch applies the chosen comparison: numeric when both
 * sides pass IsNumeric, case-insensitive text otherwise. The lists and the index copy deeply, save
 * nested objects under fixed node names, and load by reading child elements until an empty name is
 * returned.
 */
using System;
using System.ComponentModel;

using EvneNex;
using EvneNex.Archiver;
using EvneNex.Prompts;
using EvneNex.Elements;

using NorsaTec;

namespace EvneNex.ValidationFiles
{
	public class ITValidationFileFilter
	{
		/// <summary>
		/// The Description attributes carry display text only; TestMatch switches on the enum value
		/// itself.
		/// </summary>
		public enum FilterTypes
		{
			[Description ("Exact Match")] ExactMatch,
			[Description ("Begins With")] BeginsWith,
			[Description ("Ends Width")] EndsWidth,
			[Description ("Contains")] Contains,
			[Description ("Greater Than")] GreaterThan,
			[Description ("Less Than")] LessThan,
			[Description ("Greater Than Or Equal To")] GreaterThanOrEqualTo,
			[Description ("Less Than Or Equal To")] LessThanOrEqualTo,
			[Description ("Not Equal To")] NotEqualTo,
		};

		/// <summary>
		/// TestMatch reads only the RunningValue of these three properties; EvaluateProperties
		/// evaluates each of them against a program and prompt.
		/// </summary>
		public ITPropertyType<string>		FieldName	= new ITPropertyType<string>("FieldName", "");
		public ITPropertyType<string>		FilterValue	= new ITPropertyType<string>("FilterValue", "");
		public ITPropertyType<FilterTypes>	FilterType	= new ITPropertyType<FilterTypes>("FilterType", FilterTypes.ExactMatch);


		public ITValidationFileFilter()
		{
		}

		public ITValidationFileFilter(ITValidationFileFilter old)
		{
			FieldName	= new ITPropertyType<string>(old.FieldName);
			FilterValue	= new ITPropertyType<string>(old.FilterValue);
			FilterType	= new ITPropertyType<FilterTypes>(old.FilterType);
		}

		internal const string sValidationFileFilterNode = "ValidationFileFilter";

		/// <summary>
		/// With a parent element, each property is saved under a path made from the prompt name,
		/// element name and filter position. Prompt P, element E and iScript 2 give
		/// Prompts.P.Elements.E.Filter2.FieldName. Without a parent, SaveProperty is called with no
		/// path.
		/// </summary>
		internal void Save(ArchiverSave save, int iScript, ITElement eParent)
		{
			save.StartObject(sValidationFileFilterNode);

			if (eParent != null)
			{
				// eParent.Parent is read here, so a parent element must belong to a prompt.
				FieldName.SaveProperty(save, "Prompts." + eParent.Parent.PromptName.DesignValue + ".Elements." + eParent.ElementName.DesignValue + ".Filter" + iScript.ToString() + ".FieldName");
				FilterValue.SaveProperty(save, "Prompts." + eParent.Parent.PromptName.DesignValue + ".Elements." + eParent.ElementName.DesignValue + ".Filter" + iScript.ToString() + ".FilterValue");
				FilterType.SaveProperty(save, "Prompts." + eParent.Parent.PromptName.DesignValue + ".Elements." + eParent.ElementName.DesignValue + ".Filter" + iScript.ToString() + ".FilterType");
			}
			else
			{
				FieldName.SaveProperty(save);
				FilterValue.SaveProperty(save);
				FilterType.SaveProperty(save);
			}

			save.EndObject();
		}

		internal bool Load(ArchiverLoad load)
		{
			bool bResult = false;

			string strInput = "";

			try
			{
				// Reads element names until an empty one. Names matching none of the three
				// properties are ignored, and any property not read keeps its default.
				do
				{
					strInput = load.GetNextElement(true);

					if (strInput == FieldName.PropertyName)
					{
						FieldName.LoadProperty(load);
					}
					else
						if (strInput == FilterValue.PropertyName)
					{
						FilterValue.LoadProperty(load);
					}
					else
						if (strInput == FilterType.PropertyName)
					{
						FilterType.LoadProperty(load);
					}
				} while (strInput != "");

				bResult = true;
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}

			return bResult;
		}

		internal void EvaluateProperties(ITProgramCore Program, ITPrompt Prompt)
		{
			FieldName.EvaluateProperty(Program, Prompt);
			FilterValue.EvaluateProperty(Program, Prompt);
			FilterType.EvaluateProperty(Program, Prompt);
		}

		/// <summary>
		/// The four text modes compare ignoring case. The four ordering modes and NotEqualTo go
		/// through CompareValues, so they compare as numbers when both sides pass IsNumeric. Any
		/// exception, such as one from a null strMatchValue, is logged and the result stays false.
		/// </summary>
		internal bool TestMatch(string strMatchValue)
		{
			bool bResult = false;

			try
			{
				switch (FilterType.RunningValue)
				{
					case FilterTypes.BeginsWith:
						bResult = strMatchValue.StartsWith(FilterValue.RunningValue, System.StringComparison.CurrentCultureIgnoreCase);
						break;

					case FilterTypes.Contains:
						// Contains upper-cases both strings with the current culture rather than
						// passing a comparison option.
						bResult = strMatchValue.ToUpper().Contains(FilterValue.RunningValue.ToUpper());
						break;

					case FilterTypes.EndsWidth:
						bResult = strMatchValue.EndsWith(FilterValue.RunningValue, System.StringComparison.CurrentCultureIgnoreCase);
						break;

					case FilterTypes.ExactMatch:
						if (String.Compare(strMatchValue, FilterValue.RunningValue, System.StringComparison.CurrentCultureIgnoreCase) == 0)
						{
							bResult = true;
						}
						break;

					case FilterTypes.GreaterThan:
						if (CompareValues(strMatchValue, FilterValue.RunningValue) > 0)
						{
							bResult = true;
						}
						break;

					case FilterTypes.GreaterThanOrEqualTo:
						if (CompareValues(strMatchValue, FilterValue.RunningValue) >= 0)
						{
							bResult = true;
						}
						break;

					case FilterTypes.LessThan:
						if (CompareValues(strMatchValue, FilterValue.RunningValue) < 0)
						{
							bResult = true;
						}
						break;

					case FilterTypes.LessThanOrEqualTo:
						if (CompareValues(strMatchValue, FilterValue.RunningValue) <= 0)
						{
							bResult = true;
						}
						break;

					// Because NotEqualTo uses CompareValues, numeric values are compared as
					// numbers here, while ExactMatch always compares them as text.
					case FilterTypes.NotEqualTo:
						if (CompareValues(strMatchValue, FilterValue.RunningValue) != 0)
						{
							bResult = true;
						}
						break;
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}

			return bResult;
		}

		/// <summary>
		/// Returns 1, -1 or 0 from a numeric comparison when both strings pass IsNumeric; otherwise
		/// it returns String.Compare ignoring case, where only the sign counts. Comparing 9 with 10
		/// numerically gives 9 &lt; 10, so -1, while a text comparison would place 9 after 10.
		/// </summary>
		private int CompareValues(string strFieldValue, string strFilterValue)
		{
			int iResult = 0;

			if (NorsaTec.GlobalHelpers.IsNumeric(strFieldValue ,true, true) && NorsaTec.GlobalHelpers.IsNumeric(strFilterValue ,true, true))
			{
				double dFieldVal = NorsaTec.GlobalHelpers.SafeDouble(strFieldValue);
				double dFilterVal = NorsaTec.GlobalHelpers.SafeDouble(strFilterValue);

				if (dFieldVal > dFilterVal)
				{
					iResult = 1;
				}
				else
					if (dFieldVal < dFilterVal)
				{
					iResult = -1;
				}
				else
				{
					iResult = 0;
				}
			}
			else
			{
				iResult = String.Compare(strFieldValue, strFilterValue, true);
			}

			return iResult;
		}

		public virtual void SearchScriptsForText(string strElementName, System.Collections.Generic.List<ITProgramCore.FindProperty> listMatches, string strSearchTextUppercase)
		{
			// Reused as the out target for all three searches; each call overwrites it.
			int[]	iTextPositions = null;

			// Each property whose script contains the text adds one FindProperty per position
			// found, tagged with the element name, so one property can add several matches.
			if (FieldName.DoesScriptContainText(strSearchTextUppercase, out iTextPositions))
			{
				foreach (int p in iTextPositions)
				{
					listMatches.Add(new ITProgramCore.FindProperty(strElementName, FieldName, p));
				}
			}

			if (FilterValue.DoesScriptContainText(strSearchTextUppercase, out iTextPositions))
			{
				foreach (int p in iTextPositions)
				{
					listMatches.Add(new ITProgramCore.FindProperty(strElementName, FilterValue, p));
				}
			}

			if (FilterType.DoesScriptContainText(strSearchTextUppercase, out iTextPositions))
			{
				foreach (int p in iTextPositions)
				{
					listMatches.Add(new ITProgramCore.FindProperty(strElementName, FilterType, p));
				}
			}
		}
	};

	//=================================================================

	public class ITValidationFileFilterList : System.Collections.Generic.List<ITValidationFileFilter>
	{
		internal const string sValidationFileFilterListNode = "ValidationFileFilterList";

		public ITValidationFileFilterList()
		{
		}

		/// <summary>
		/// Copies each filter through its copy constructor, keeping the list order.
		/// </summary>
		public ITValidationFileFilterList(ITValidationFileFilterList old)
			: this()
		{
			foreach (ITValidationFileFilter ofFilter in old)
			{
				ITValidationFileFilter nfFilter = new ITValidationFileFilter(ofFilter);

				Add(nfFilter);
			}
		}

		internal void Save(ArchiverSave save)
		{
			// Saving with no parent element makes each filter call SaveProperty without a path.
			Save(save, null);
		}

		internal void Save(ArchiverSave save, ITElement eParent)
		{
			save.StartObject(sValidationFileFilterListNode);
			{
				// The index starts at 0 and goes into each filter's saved path, so the first
				// filter is saved as Filter0.
				int iScript = 0;	// Must be in same order as at load time

				foreach (ITValidationFileFilter vfFilter in this)
				{
					vfFilter.Save(save, iScript, eParent);
					iScript++;
				}
			}
			save.EndObject();
		}

		internal bool Load(ArchiverLoad load)
		{
			bool bResult = false;
			string strInput = "";

			try
			{
				do
				{
					strInput = load.GetNextElement(true);

					// Any non-empty element name is read as one filter through a child loader; an
					// empty name ends the loop.
					if (strInput.Length > 0)
					{
						ArchiverLoad newload = load.CreateFromElement();
						ITValidationFileFilter vfFilter = new ITValidationFileFilter();

						vfFilter.Load(newload);
						Add(vfFilter);

						newload.CloseArchive();
					}
				} while (strInput != "");

				// False only if an exception was logged; filters added before it remain in the
				// list.
				bResult = true;
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}

			return bResult;
		}

		/// <summary>
		/// Evaluates the properties of every filter, in list order.
		/// </summary>
		internal void EvaluateProperties(ITProgramCore Program, ITPrompt Prompt)
		{
			foreach (ITValidationFileFilter vfFilter in this)
			{
				vfFilter.EvaluateProperties(Program, Prompt);
			}
		}

		/// <summary>
		/// Runs the text search over each filter, adding all matches to the shared listMatches
		/// under the same element name.
		/// </summary>
		public virtual void SearchScriptsForText(string strElementName, System.Collections.Generic.List<ITProgramCore.FindProperty> listMatches, string strSearchTextUppercase)
		{
			foreach (ITValidationFileFilter vfFilter in this)
			{
				vfFilter.SearchScriptsForText(strElementName, listMatches, strSearchTextUppercase);
			}
		}
	};

	//=================================================================

	public class ITValidationFileIndex
	{
		internal const string sValidationFileIndexNode = "ValidationFileIndex";

		/// <summary>
		/// The fields that make up this index; the copy constructor copies them deeply.
		/// </summary>
		public ITValidationFileFieldList	listFields = new ITValidationFileFieldList();

		public ITValidationFileIndex()
		{
		}

		public ITValidationFileIndex(ITValidationFileIndex old)
		{
			listFields = new ITValidationFileFieldList(old.listFields);
		}

		internal void Save(ArchiverSave save)
		{
			save.StartObject(sValidationFileIndexNode);

			listFields.Save(save);

			save.EndObject();
		}

		/// <summary>
		/// Each non-empty child element is loaded into the same listFields, so several field-list
		/// elements would all append to one list.
		/// </summary>
		internal bool Load(ArchiverLoad load)
		{
			bool bResult = false;
			string strInput = "";

			try
			{
				do
				{
					strInput = load.GetNextElement(true);

					if (strInput.Length > 0)
					{
						ArchiverLoad newload = load.CreateFromElement();

						listFields.Load(newload);

						newload.CloseArchive();
					}
				} while (strInput != "");

				bResult = true;
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}

			return bResult;
		}
	};

	/// <summary>
	/// A list of indexes that copies, saves and loads the same way as the filter list, wrapping its
	/// entries in a ValidationFileIndexList object.
	/// </summary>
	public class ITValidationFileIndexList : System.Collections.Generic.List<ITValidationFileIndex>
	{
		internal const string sValidationFileIndexListNode = "ValidationFileIndexList";

		public ITValidationFileIndexList()
		{
		}

		public ITValidationFileIndexList(ITValidationFileIndexList old)
			: this()
		{
			foreach (ITValidationFileIndex oIndex in old)
			{
				ITValidationFileIndex nIndex = new ITValidationFileIndex(oIndex);

				Add(nIndex);
			}
		}

		internal void Save(ArchiverSave save)
		{
			save.StartObject(sValidationFileIndexListNode);
			{
				foreach (ITValidationFileIndex vfIndex in this)
				{
					vfIndex.Save(save);
				}
			}
			save.EndObject();
		}

		internal bool Load(ArchiverLoad load)
		{
			bool bResult = false;
			string strInput = "";

			try
			{
				do
				{
					strInput = load.GetNextElement(true);

					if (strInput.Length > 0)
					{
						ArchiverLoad newload = load.CreateFromElement();
						ITValidationFileIndex vfIndex = new ITValidationFileIndex();

						vfIndex.Load(newload);
						Add(vfIndex);

						newload.CloseArchive();
					}
				} while (strInput != "");

				bResult = true;
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}

			return bResult;
		}
	};
}
