/*
 * Keeps a prompt's elements in a ZOrderedDictionary keyed by upper-cased design name, so a name
 * lookup ignores case. Elements are added by appending, by inserting at an index, by copying
 * another list, or by loading from an archive. Callers read them back by name, by index, or by
 * stepping an enumerator.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using EvneNex.Archiver;
using NorsaTec;
using DRAVEVEXMessageBox;

namespace EvneNex.Elements
{
    public class ITElementList
    {
        internal const string ElementListNode = "ElementList";
		private object _Parent;
        private ZOrderedDictionary _Elements = new ZOrderedDictionary();

        public ITElementList(Object pParent)
        {
            _Parent = pParent;
        }

        /// <summary>
        /// Keys are copied from the old list as stored, not rebuilt from element names. Nothing is
        /// cleared first, so copying into a non-empty list adds to what is already there.
        /// </summary>
        public void CopyElements(ITElementList old, EvneNex.Prompts.ITPrompt pParent)
		{
            // cycle through our elements and add them *IN THE SAME NUMERICAL
            // SEQUENCE AS THE ORIGINALS!*
			for (int i=0; i < old._Elements.Count; i++)
			{
                ITElement el = (ITElement)old._Elements.GetAt(i);

				// make a copy of the element, adding it to the list
				ITElement lObject = el.CloneElement(pParent);

                string strKey = old._Elements.GetKeyAt(i).ToString();

                // add directly to our element list dictionary
                this._Elements.Add(strKey, lObject);
			}
		}

        internal static string CurrentValuesNode = "CurrentValues";

        public void AppendElement(ITElement elNew)
        {
            this._Elements.Add(elNew.ElementName.DesignValue.ToUpper(), elNew);
        }

		public void InsertElementAt(ITElement elNew, int Index)
		{
			this._Elements.InsertAt(Index, elNew.ElementName.DesignValue.ToUpper(), elNew);
		}

		public ITElement GetElementByName(string strName)
		{
			ITElement el = null;

            el = (ITElement)_Elements[(string)strName.ToUpper()];

			return el;

		}

        /// <summary>
        /// Unlike the other methods, this one does not upper-case the names, while every key added
        /// here is stored upper-cased.
        /// </summary>
        public void RenameElement(string strOldName, string strNewName)
        {
            this._Elements.ChangeKey(strOldName, strNewName);
        }


		/// <summary>
		/// Splits off any trailing digits as the starting number (otherwise it starts at 1), then
		/// counts up until the upper-case candidate is not a key. Example: for "Edit3" with EDIT3
		/// and EDIT4 taken, it tries EDIT3, EDIT4, EDIT5 and returns "Edit5", keeping the caller's
		/// casing. "Text" tries TEXT1 first.
		/// </summary>
		public string CreateNewElementName(string strNameBase)
		{
			int nNumber = 1;
			string strElementName = strNameBase.ToUpper();
            string strElementNameOutput = strNameBase;
			string strTestName;

			// see if the last few characters in the name are numeric
			int nx = strElementName.Length - 1;
			if (nx >= 0)
			{
				do
				{
					if (!Char.IsDigit(strElementName[nx]))
					{
						break;
					}
					nx -= 1;
				} while (nx >= 0);

				// adjust to the digit that wasn't
				nx += 1;

				// if any of the characters at the end of the string are
				// numeric, separate the number into the tail variable
				if (nx < strElementName.Length)
				{
					// An all-digit base such as "42" leaves an empty stem, so the result is a bare
					// number starting from 42.
					nNumber = NorsaTec.GlobalHelpers.SafeInt(strElementName.Substring(nx));
					strElementName = strElementName.Substring(0, nx);

                    // take the appropriate chunk out of the output name too
                    strElementNameOutput = strNameBase.Substring(0, nx);
				}
			}

			while (true)
			{
				strTestName = strElementName + nNumber.ToString();
				if (_Elements.Contains(strTestName))
				{
					nNumber += 1;
				}
                else {
                    break;
                }
			}

			// build the new name
			strTestName = strElementNameOutput + nNumber.ToString();
			return strTestName;
		}


		/// <summary>
		/// Exceptions from the removal are logged and swallowed, so the caller gets no sign of
		/// failure.
		/// </summary>
		public void RemoveElement(ITElement el)
		{
			try
			{
                _Elements.Remove(el.ElementName.DesignValue.ToUpper());
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
		}

        /// <summary>
        /// Reads child nodes until GetNextElement returns an empty name. Each "Element" node loads
        /// through its own sub-archive, which is then closed, and any other node is skipped.
        /// Returns true only when the loop finishes. On an exception it logs the error, returns
        /// false, and keeps the elements already added.
        /// </summary>
        internal bool Load(ArchiverLoad load, EvneNex.Prompts.ITPrompt pParent)
        {
            bool bLoaded = false;

            string strElementName = "";
            try
            {

                // try to create the collection of elements
                do
                {
                    strElementName = load.GetNextElement(true);
                    if (strElementName.Length > 0)
                    {
                        if (strElementName == "Element")
                        {
                            ArchiverLoad newLoad = load.CreateFromElement();

                            ITElement element = ITElement.CreateAndLoad(newLoad, pParent);
                            // A null result from CreateAndLoad leaves that element out without
                            // failing the load.
                            if (element != null)
                            {

                                // assume we added the element correctly (it should be blank with an overbar)
                                this._Elements.Add(element.ElementName.DesignValue.ToUpper(), element);
                            }

                            newLoad.CloseArchive();
                        }
                        else
                        {
                              load.Skip();  
                        }
                    }
                } while (strElementName != "");

                bLoaded = true;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }

            return bLoaded;

        }

        public System.Collections.IEnumerator GetEnumerator()
		{
            IEnumerator enumerator = this._Elements.GetEnumerator(); 
            return enumerator;
		}

        /// <summary>
        /// Returns true whenever MoveNext succeeds, even if Current is not an ITElement and element
        /// is left null. Returns false at the end of the list or after a logged exception.
        /// </summary>
        public bool GetNextElement(ref System.Collections.IEnumerator eEnumerator, ref ITElement element)
        {
            bool bFound = false;

            element = null;
            try
            {
                if (eEnumerator.MoveNext())
                {
                    element = eEnumerator.Current as ITElement;
                    bFound = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
            return bFound;
        }

        public int GetCount()
        {
            return _Elements.Count;
        }

        public ITElement GetAt(int index)
        {
            ITElement el = null;
            // Only the upper bound is checked: an index at or past Count gives null, while a
            // negative index goes on to ZOrderedDictionary.GetAt.
            if (index < _Elements.Count)
            {

                el = _Elements.GetAt(index) as ITElement;
            }
            return el;
        }

		public int IndexOf(ITElement el)
		{
			return _Elements.IndexOf(el);
		}


    }
}
