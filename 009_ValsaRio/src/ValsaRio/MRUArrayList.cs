using System;
using System.Collections;
using NorsaTec;
using Microsoft.Win32;

namespace ValsaRio
{
	/// <summary>
	/// Recent-files list stored under HKCU, one key per list; items are MRUItem objects and
	/// case-insensitive by name.
	/// </summary>
	public class MRUArrayList : ArrayList
	{
		private static string _strRegBaseKey = @"SOFTWARE\ValsaRio\MRU\";
		private string _strRegSubKey = "";
		
		public MRUArrayList(string sRegKey)
		{
			_strRegSubKey = sRegKey;
		} // Constructor

		public MRUItem FindItemByName(string strName)
		{
			MRUItem mruItem = null;
			foreach (MRUItem I in this)
			{
				if (string.Compare(I.strName, strName, true) == 0)
				{
					mruItem = I;
					break;
				}
			}
			return mruItem;
		} // FindItem

		/// <summary>
		/// Moves an existing entry to index 0 keeping its pinned flag, or adds a new unpinned one;
		/// the list itself is never trimmed here.
		/// </summary>
		public void AddItemToTopOfList(string strFilename)
		{
			MRUItem mruItem = FindItemByName(strFilename);
			if(mruItem == null)
			{
				mruItem = new MRUItem(strFilename, false);
			}
			else
			{
				Remove(mruItem);
			}
			Insert(0, mruItem);	// Insert it at the top of the list
		} // AddItem
	
		/// <summary>
		/// Reloading after saving drops entries past sixteen and moves pinned entries ahead of
		/// unpinned ones.
		/// </summary>
		public void SaveAndRefreshList()
		{
			SaveMRUList();
			LoadMRUList();
		}// SaveAndRefreshList

		public class MRUItem
		{
			public string strName = "";
			public bool bPinned = false;

			public MRUItem(){}
			public MRUItem(string Name, bool Pinned)
			{
				strName  = Name;
				bPinned = Pinned;
			} //Constructor

			/// <summary>
			/// Parses "name,Pinned"; the flag follows the last comma, so a name may itself contain
			/// commas.
			/// </summary>
			public MRUItem(string RegValue)
			{
				// Standard item saved in registry
				// strName,Pinned
				int nLastComma = RegValue.ToString().LastIndexOf(',');
				strName = (nLastComma < 0) ? RegValue : RegValue.Substring(0, nLastComma);
				bPinned = false;
				if (nLastComma >= 0)
				{
					bPinned = (RegValue.Substring(nLastComma + 1).ToLower().Equals("true"));
				}
			}

		} // MRUItem

		public void SaveMRUList()
		{
			try
			{
				RegistryKey reg = Registry.CurrentUser;

				if (_strRegSubKey.Length == 0)
				{
					// No subkey values available
					return;
				}

				//Delete key if it already exists, so we have a clean slate
				string strKey = _strRegBaseKey + _strRegSubKey;
				try
				{
					// Delete key if it already exists, so we have a clean slate
					reg.DeleteSubKeyTree(strKey);
				}
				catch
				{
				}

				RegistryKey regSubKey = reg.CreateSubKey(strKey);
				if (regSubKey != null)
				{
					// Save in MRU
					for (int n = 0; n < Count; n++)
					{
						MRUItem mru = this[n] as MRUItem;
						if(mru != null)
							regSubKey.SetValue(n.ToString(), mru.strName + "," + mru.bPinned.ToString());
						// Stops after index 15, so at most sixteen values are written.
						if (n >= 15)
							break; // max of 16 MRU values
					}

					regSubKey.Close();
				}
			}
			catch (Exception exp)
			{
				ErrorLogging.LogException(exp);
			}
		} // SaveMRUList


		public void LoadMRUList()
		{
			try
			{
				// Clear the array
				Clear();

				RegistryKey reg = Registry.CurrentUser;

				if (_strRegSubKey.Length == 0)
				{
					// No subkey values available
					return;
				}

				string strKey = _strRegBaseKey + _strRegSubKey;
				RegistryKey regSubKey = reg.OpenSubKey(strKey, false);
				if (regSubKey != null)
				{
					// Get all the valuenames from the key
					string[] valueNames = regSubKey.GetValueNames();

					// First get the pinned values
					foreach(string name in valueNames)
					{
						MRUItem mru = new MRUItem((string)regSubKey.GetValue(name, ""));
						if (mru.bPinned)
						{
							Add(mru);
						}
					}
                    
					// Now get the unpinned values
					foreach(string name in valueNames)
					{
						MRUItem mru = new MRUItem((string)regSubKey.GetValue(name, ""));
						if (mru.bPinned == false)
						{
							Add(mru);
						}
					}
						

					regSubKey.Close();
				}
			}
			catch (Exception exp)
			{
				ErrorLogging.LogException(exp);
			}
		} // LoadMRUList
	} // Class MRUArrayList
} // Namespace ValsaRio
