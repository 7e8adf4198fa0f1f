/*
 * Keeps a prompt's elements in order, keyed by the upper-cased element name, so lookups by name
 * ignore case while index access follows list order. It writes element definitions and their
 * values to an archive and reads them back. Load rebuilds elements through
 * ITElement.CreateAndLoad, while SaveValues and RestoreValues move input responses to and from the
 * owning multi-prompt. Exceptions during remove, restore, load and enumeration are logged rather
 * than rethrown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using EvneNex.CollectedData;
using EvneNex.Prompts;
using EvneNex.Archiver;
using NorsaTec;
using DevExpress.XtraRichEdit.Model;

namespace EvneNex.Elements
{
    public class ITElementList
    {
        private object _Parent;
        internal const string ElementListNode = "ElementList";
        internal static string CurrentValuesNode = "CurrentValues";
        /// <summary>
        /// Keys are upper-case names. Any new insert or lookup must upper-case the name the same
        /// way, or it will miss existing entries.
        /// </summary>
        private ZOrderedDictionary _Elements = new ZOrderedDictionary();

        public ITElementList(object pParent)
        {
            _Parent = pParent;
        }

        /// <summary>
        /// Appends clones of old's elements, made for the new prompt, under old's keys; entries
        /// already in this list are not removed.
        /// </summary>
        public void CopyElements(ITElementList old, ITPrompt pParent)
        {
            for (int i = 0; i < old._Elements.Count; i++)
            {
                ITElement el = ((ITElement)old._Elements.GetAt(i)).CloneElement(pParent);
                string strKey = old._Elements.GetKeyAt(i).ToString();
                _Elements.Add(strKey, el);
            }
        }

        /// <summary>
        /// The key is the design name upper-cased, so names that differ only by case map to the
        /// same key.
        /// </summary>
        public void AppendElement(ITElement elNew)
        {
            _Elements.Add(elNew.ElementName.DesignValue.ToUpper(), elNew);
        }

        public void InsertElementAt(ITElement elNew, int Index)
        {
            _Elements.InsertAt(Index, elNew.ElementName.DesignValue.ToUpper(), elNew);
        }

        public ITElement GetElementByName(string strName)
        {
            return (ITElement)_Elements[strName.ToUpper()];
        }

        /// <summary>
        /// Both names are passed on unchanged, not upper-cased, so they must already match the
        /// stored key form.
        /// </summary>
        public void RenameElement(string strOldName, string strNewName)
        {
            _Elements.ChangeKey(strOldName, strNewName);
        }

        /// <summary>
        /// Returns a new element name which is unique and sequential in the list.
        /// </summary>
        /// <param name="strNameBase">Preferred base name</param>
        public string CreateNewElementName(string strNameBase)
        {
            int nStartNumber = 1;
            string strUCNameBase = strNameBase.ToUpper();
            string strName = strNameBase;
            // Scans back from the last character over digits to find where a trailing number
            // starts.
            int i = strUCNameBase.Length - 1;
            if (i >= 0)
            {
                while (i >= 0 && Char.IsDigit(strUCNameBase[i]))
                {
                    i--;
                }
                // i now points at the first trailing digit, or equals Length when the name ends in
                // a non-digit.
                i++;
                if (i < strUCNameBase.Length)
                {
                    // Example: "Field12" gives i=5, start number 12, upper base "FIELD" and
                    // case-kept base "Field".
                    nStartNumber =
                    GlobalHelpers.SafeInt(strUCNameBase.Substring(i));
                    strUCNameBase = strUCNameBase.Substring(0, i);
                    strName = strNameBase.Substring(0, i);
                }
            }
            string strTestName;
            // Tries increasing numbers against the upper-case keys until one is free. If FIELD12
            // and FIELD13 exist, the loop stops at 14.
            while (true)
            {
                strTestName = strUCNameBase + nStartNumber.ToString();
                if (!_Elements.Contains(strTestName))
                {
                    break;
                }
                nStartNumber++;
            }
            // The result keeps the caller's casing, for example "Field14". A name with no trailing
            // digits starts at 1, so "Label" gives "Label1" or higher.
            strTestName = strName + nStartNumber.ToString();
            return strTestName;
        }

        /// <summary>
        /// Removes the element by its current design name. A failure is logged, not rethrown, so
        /// the caller is not told whether anything was removed.
        /// </summary>
        public void RemoveElement(ITElement el)
        {
            try
            {
                _Elements.Remove(el.ElementName.DesignValue.ToUpper());
            }
            catch (Exception Ex)
            {
                ErrorLogging.LogException(Ex);
            }
        }

        /// <summary>
        /// Writes an ElementList object in which each element, in list order, saves itself.
        /// </summary>
        internal void Save(ArchiverSave save)
        {
            save.StartObject(ElementListNode);
            foreach (ITElement el in _Elements)
            {
                el.Save(save);
            }
            save.EndObject();
        }

        /// <summary>
        /// Writes under CurrentValues the response of each input that is not marked DoNotStore. The
        /// response is read from the owning multi-prompt by the path prompt name, then element
        /// name. Non-input elements are skipped.
        /// </summary>
        internal void SaveValues(ArchiverSave save)
        {
            save.StartObject(CurrentValuesNode);
            foreach (ITElement el in _Elements)
            {
                if (el is ITInput)
                {
                    ITInput input = el as ITInput;
                    if (!input.DoNotStore.DesignValue)
                    {
                        // Starts empty, so an input with no response is written as an empty value.
                        string strValue = "";
                        ITMultiPrompt multi = _Parent as ITMultiPrompt;
                        multi.GetResponse(new[] { multi.PromptName.DesignValue, input.ElementName.DesignValue }, ref strValue);
                        save.WriteValue(input.ElementName.DesignValue, strValue, "", "", null);
                    }
                }
            }
            save.EndObject();
        }

        /// <summary>
        /// Lets every element write its own current value into a CurrentValues object.
        /// </summary>
        internal void SaveCurrentValues(ArchiverSave save)
        {
            save.StartObject(CurrentValuesNode);
            foreach (ITElement el in _Elements)
            {
                el.SaveCurrentValue(save);
            }
            save.EndObject();
        }

        /// <summary>
        /// Reads child nodes until GetNextElement returns an empty name. Each node name is an
        /// element name, and its content is a string property holding the value.
        /// </summary>
        internal void RestoreCurrentValues(ArchiverLoad load)
        {
            string strTemp = "";
            try
            {
                do
                {
                    strTemp = load.GetNextElement(true);
                    if (strTemp.Length > 0)
                    {
                        ITPropertyType<string> strValue = new ITPropertyType<string>("", "", null);
                        // The value is read before the lookup, so it is consumed whether or not a
                        // matching element exists.
                        strValue.LoadProperty(load);
                        ITElement el = GetElementByName(strTemp);
                        // Node names with no matching element are ignored.
                        if (el != null)
                        {
                            el.RestoreCurrentValue(load, strTemp, strValue.DesignValue);
                        }
                    }
                } while (strTemp != "");
            }
            catch (Exception Ex)
            {
                ErrorLogging.LogException(Ex);
            }
        }

        /// <summary>
        /// Works like RestoreCurrentValues, but sets each value as a response on the owning
        /// multi-prompt under prompt name and node name. It does not check that such an element
        /// exists.
        /// </summary>
        internal void RestoreValues(ArchiverLoad load)
        {
            string strTemp = "";
            try
            {
                do
                {
                    strTemp = load.GetNextElement(true);
                    if (strTemp.Length > 0)
                    {
                        ITPropertyType<string> strValue = new ITPropertyType<string>("", "", null);
                        ITMultiPrompt multi = _Parent as ITMultiPrompt;
                        strValue.LoadProperty(load);
                        multi.SetResponse(new[] { multi.PromptName.DesignValue, strTemp }, strValue.DesignValue);
                    }
                } while (strTemp != "");
            }
            catch (Exception Ex)
            {
                ErrorLogging.LogException(Ex); 
            }
        }

        /// <summary>
        /// Each Element node is loaded into a new element through its own sub-archive, and other
        /// nodes are skipped. Returns true only when the whole loop finishes. After an exception it
        /// returns false, and the elements added so far stay in the list.
        /// </summary>
        internal bool Load(ArchiverLoad load, ITPrompt pParent)
        {
            bool bRet = false;
            string strTemp = "";
            try
            {
                do
                {
                    strTemp = load.GetNextElement(true);
                    if (strTemp.Length > 0)
                    {
                        if (strTemp == "Element")
                        {
                            ArchiverLoad elementsave = load.CreateFromElement();
                            ITElement el = ITElement.CreateAndLoad(elementsave, pParent);
                            if (el != null)
                            {
                                _Elements.Add(el.ElementName.DesignValue.ToUpper(), el);
                            }
                            // The sub-archive is closed whether or not an element was created.
                            elementsave.CloseArchive();
                        }
                        else
                            load.Skip();
                    }
                } while (strTemp != "");
                bRet = true;
            }
            catch (Exception Ex)
            {
                ErrorLogging.LogException(Ex);
            }
            return bRet;
        }

        #region GetNextElement
        /// <summary>
        /// Enumerates the elements themselves in list order, which is how the loops in this class
        /// walk them.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return _Elements.GetEnumerator();
        }

        /// <summary>
        /// Advances the caller's enumerator. Returns false with element null at the end, or when
        /// MoveNext throws, in which case the error is logged. An item that is not an ITElement
        /// gives true with a null element.
        /// </summary>
        public bool GetNextElement(ref IEnumerator eEnumerator, ref ITElement element)
        {
            bool bRet = false;
            element = null;
            try
            {
                if (eEnumerator.MoveNext())
                {
                    element = eEnumerator.Current as ITElement;
                    bRet = true;
                }
            }
            catch (Exception Ex)
            {
                ErrorLogging.LogException(Ex);
            }
            return bRet;
        }

        public int GetCount()
        {
            return _Elements.Count;
        }

        /// <summary>
        /// Returns null when index is at or beyond Count.
        /// </summary>
        public ITElement GetAt(int index)
        {
            ITElement el = null;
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
        #endregion
    }
}
