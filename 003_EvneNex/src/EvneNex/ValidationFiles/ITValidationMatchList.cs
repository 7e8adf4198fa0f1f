using System;
using System.Collections.Generic;
using System.Linq;

namespace EvneNex.ValidationFiles
{
    /// <summary>
    /// A set of key and value pairs that can be compared with another set regardless of order.
    /// </summary>
    public class ITValidationMatchList:List<ITValidationMatchParam>
    {
        public ITValidationMatchList()
        { }

        public ITValidationMatchList(ITValidationMatchList old)
        {
            foreach (ITValidationMatchParam param in old)
            {
                ITValidationMatchParam NewParam = new ITValidationMatchParam(param);
                Add(NewParam);
            }

        }


        /// <summary>
        /// True when both lists have the same count and every pair in the other list has a pair
        /// here equal in key and value, ignoring case. Two empty lists match. Duplicate pairs can
        /// match the same entry, so {A,A} matches {A,B}. Note that a count mismatch makes the
        /// result false.
        /// </summary>
        public bool CompareMatchLists(ITValidationMatchList mlCompare)
        {
            bool bReturn = true;
            int iKeyMatch = 0;

            try
            {
                if (mlCompare.Count == this.Count)
                {
                    foreach (ITValidationMatchParam mlCompareParam in mlCompare)
                    {
                        bool bMatch = false;
                        foreach (ITValidationMatchParam mlJobParam in this)
                        {
                            if ((String.Compare(mlCompareParam.Key, mlJobParam.Key, true) == 0) &&
                                (String.Compare(mlCompareParam.Value, mlJobParam.Value, true) == 0))
                            {
                                bMatch = true;
                                iKeyMatch++;
                                break;
                            }
                        }
                        if (!bMatch)
                        {
                            // if any key failed - done
                            bReturn = false;
                            break;
                        }

                    }

                    // if the mathced keys did not eqaul the number of keys
                    if (this.Count != iKeyMatch)
                    {
                        bReturn = false;
                    }

                }
                else
                {
                    bReturn = false;
                }
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }

            return bReturn;
        }
    }
}
