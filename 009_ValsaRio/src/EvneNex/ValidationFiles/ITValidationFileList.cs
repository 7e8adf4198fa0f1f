/*
 * Keeps a list of validation files that can be deep-copied, saved to and loaded from an archive,
 * and searched by bare file name. Save nests every entry inside one ValidationFileList object.
 * Load reads child elements until an empty name comes back, and builds one file per element from
 * its own child loader.
 */
using System;

using EvneNex;
using EvneNex.Archiver;
using EvneNex.Prompts;
using EvneNex.Elements;

using NorsaTec;

namespace EvneNex.ValidationFiles
{
	public class ITValidationFileList : System.Collections.Generic.List<ITValidationFile>
	{
		internal const string sValidationFileListNode = "ValidationFileList";

		public ITValidationFileList()
		{
		}

		public ITValidationFileList(ITValidationFileList old)
			: this()
		{
			// Each entry goes through ITValidationFile's copy constructor, so the two lists hold
			// separate file objects.
			foreach (ITValidationFile ofFile in old)
			{
				ITValidationFile nfFile = new ITValidationFile(ofFile);

				Add(nfFile);
			}
		}

		internal void Save(ArchiverSave save)
		{
			save.StartObject(sValidationFileListNode);
			{
				foreach (ITValidationFile fsFile in this)
				{
					fsFile.Save(save);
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
						ITValidationFile fsFile = new ITValidationFile();

						fsFile.Load(newload);
						Add(fsFile);

						newload.CloseArchive();
					}
				} while (strInput != "");

				// False only when an exception was logged; files added before it stay in the list.
				bResult = true;
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}

			return bResult;
		}

		public ITValidationFile GetValidationFileByName(string strName)
		{
			ITValidationFile vfResult = null;

			try
			{
				foreach (ITValidationFile vfCurrent in this)
				{
					string strFile = "";
					// Matches on the text after the last backslash, ignoring case: a design value
					// of C:\Data\Parts.csv matches parts.csv. The first hit wins, and the result
					// is null if nothing matches.
					int iIndex = vfCurrent.FileName.DesignValue.LastIndexOf('\\');

					if (iIndex >= 0)
					{
						if (iIndex < vfCurrent.FileName.DesignValue.Length)
						{
							strFile = vfCurrent.FileName.DesignValue.Substring(iIndex + 1);
						}
					}
					else
					{
						strFile = vfCurrent.FileName.DesignValue;
					}

					if (String.Compare(strFile, strName, true) == 0)
					{
						vfResult = vfCurrent;
						break;
					}
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}

			return vfResult;
		}
	}
};
