using System;
using System.Collections;
using System.Collections.Generic;
using EvneNex.Elements;
using NorsaTec;

namespace EvneNex.Prompts
{
    public class ITPromptList
    {
        /// <summary>
        /// Keys are upper-cased prompt names, so lookups ignore case and two prompts whose names
        /// differ only in case clash.
        /// </summary>
        ZOrderedDictionary _Prompts = new ZOrderedDictionary();

        //		Default Constructor
        public ITPromptList()
        { }

        //		Constructor which clones the old list to the new list
        public ITPromptList(ITPromptList old, ITProgramCore NewProgram)
        {
            // Clones keep source order; each clone is keyed by its own name.
            foreach (ITPrompt p in old)
            {
                AppendPrompt(p.ClonePrompt(NewProgram));
            }
        }

        public int Count
        {
            get { return _Prompts.Count; }
        }

        public int IndexOf(ITPrompt pr)
        {
            return _Prompts.IndexOf(pr);
        }

        public ITPrompt this[int i]
        {
            get { return _Prompts.GetAt(i) as ITPrompt; }
        }

        public ITPrompt this[string Key]
        {
            get { return _Prompts[Key] as ITPrompt; }
        }

        //		Once you have the Enumerator use MoveNext() & Current to iterate throught the list
        public IEnumerator GetEnumerator()
        {
            return _Prompts.GetEnumerator();
        }

        /// <summary>
        /// Iterates to the next prompt in the list.
        /// </summary>
        public bool GetNextPrompt(ref System.Collections.IEnumerator eEnumerator, ref ITPrompt prompt)
        {
            bool bResult = false;

            prompt = null;

            try
            {
                bool b = eEnumerator.MoveNext();
                if (b)
                {
                    prompt = eEnumerator.Current as ITPrompt;
                    bResult = true;
                }

            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }

            return bResult;
        }

        //		Adds a new Prompt to the end of the Prompt List
        public void AppendPrompt(ITPrompt promptNew)
        {
            // The key is taken from the name at add time; renaming a prompt later does not re-key
            // it.
            _Prompts.Add(promptNew.PromptName.DesignValue.ToUpper(), promptNew);
        }

        //		Gets the Prompt at the passed index.
        //		Returns a null ITPrompt if the Index is greater than the list count.
        public ITPrompt GetAt(int index)
        {
            ITPrompt prResult = null;
            // Only the upper bound is checked; a negative index goes straight to the dictionary.
            if (index < _Prompts.Count)
            {
                prResult = _Prompts.GetAt(index) as ITPrompt;
            }

            return prResult;
        }

        //		Removes the Prompt at the passed index.
        //		Returns true if successful.
        public bool RemoveAt(int index)
        {
            return _Prompts.RemoveAt(index);
        }

        //		Insert the new Prompt after the passed index.
        public void InsertPromptAt(int Index, ITPrompt prNew)
        {
            // The key comes from the prompt name, as in AppendPrompt.
            _Prompts.InsertAt(Index, prNew.PromptName.DesignValue.ToUpper(), prNew);
        }

        //		Swap the items at the passed indexes
        public void SwapItems(int Index1, int Index2)
        {
            _Prompts.SwapItems(Index1, Index2);
        }

        /// <summary>
        /// Check to see if a prompt name already exists
        /// </summary>
        /// <param name="strPromptName">given name</param>
        /// <returns>bool: true if the prompt name (without the index) already exists</returns>
        public bool DoesPromptNameExist(string strPromptName)
        {
            bool bResult = false;

            try
            {
                object o = null;
                // A null name throws, and is logged as false.
                bResult = _Prompts.TryGetValue(strPromptName.ToUpper(), out o);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }

            return bResult;
        }

        /// <summary>
        /// Gets a prompt by name.
        /// </summary>
        /// <param name="strName">prompt name</param>
        /// <returns></returns>
        public ITPrompt FindPromptByName(string strName)
        {
            object o = null;
            // A null name throws here, since there is no catch.
            _Prompts.TryGetValue(strName.ToUpper(), out o);

            // return the ITPrompt if it is in the list
            return o as ITPrompt;
        }

        /// <summary>
        /// Returns the default name for a new Prompt.
        /// </summary>
        /// <returns></returns>
        public string GetNewDefaultPromptName(bool bSubPrompt)
        {
            string strResult = "";

            int i = 1;
            string strTemp;

            try
            {
                while (true)
                {
                    if (bSubPrompt)
                    {
                        strTemp = "SubPrompt";
                    }
                    else
                    {
                        strTemp = "Prompt";
                    }
                    strTemp += Convert.ToString(i);

                    if (DoesPromptNameExist(strTemp) == false)
                    {
                        break;
                    }
                    ++i;
                }

                strResult = strTemp;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }

            return strResult;
        }

        /// <summary>
        /// Returns a new Prompt name based on the old Prompt name.
        /// </summary>
        /// <returns></returns>
        public string GetNewPromptNameBasedOnOldName(string strOldPromptName)
        {
            string strResult = "";

            int i = 1;
            string strTemp;

            try
            {
                while (true)
                {
                    strTemp = strOldPromptName + Convert.ToString(i);

                    if (DoesPromptNameExist(strTemp) == false)
                    {
                        break;
                    }

                    ++i;
                }
                strResult = strTemp;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }

            return strResult;
        }
    }
}
