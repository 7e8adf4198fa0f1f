/*
 * Holds key and value pairs used as match criteria, and a list of them that can be copied and
 * compared. CompareMatchLists treats two lists as equal when they have the same count and every
 * pair in the other list has a case-insensitive key and value match in this one, regardless of
 * order.
 */
using System;
using System.Collections.Generic;

using NorsaTec;

namespace EvneNex.ValidationFiles
{
    public class ITValidationMatchParam
    {
        /// <summary>
        /// Both strings start empty rather than null.
        /// </summary>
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
        {

        }

        // copy constructor
        public ITValidationMatchList(ITValidationMatchList old)
        {
            // Each pair is copied into a new ITValidationMatchParam, so changing a key or value in
            // the copy leaves the source unchanged.
            foreach (ITValidationMatchParam OldParam in old)
            {
                ITValidationMatchParam NewParam = new ITValidationMatchParam(OldParam);
                this.Add(NewParam);
            }
        }

        public bool CompareMatchLists(ITValidationMatchList mlCompare)
        {
            bool bRV = true;
            int iMatched = 0;
            try
            {

                // Lists of different length are unequal at once. Two empty lists compare equal,
                // because no pair needs matching and iMatched stays 0. For example, {Id=5, Type=A}
                // equals {type=a, ID=5}.
                if (mlCompare.Count == this.Count)
                {
                    foreach (ITValidationMatchParam mp1 in mlCompare)
                    {
                        bool bFound = false;
                        foreach (ITValidationMatchParam mp2 in this)
                        {
                            if (String.Compare(mp1.Key, mp2.Key, true) == 0 && String.Compare(mp1.Value, mp2.Value, true) == 0)
                            {
                                bFound = true;
                                ++iMatched;
                                break;
                            }
                        }
                        // One unmatched pair settles the result as false, so the scan stops there.
                        if (!bFound)
                        {
                            bRV = false;
                            break;
                        }
                    }
                    if (this.Count != iMatched)
                    {
                        bRV = false;
                    }
                }
                else
                {
                    bRV = false;
                }
            }
            catch (Exception E)
            {
                ErrorLogging.LogException(E);
            }

            return bRV;
        }
    }
}
