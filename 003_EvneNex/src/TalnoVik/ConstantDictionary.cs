/*
 * Keys constants by their upper-cased Name, so GetValue lookups ignore case and adding two names
 * that differ only in case throws from Dictionary.Add.
 */
using System;
using System.Collections.Generic;
using NorsaTec;

namespace TalnoVik
{
    class ConstantDictionary:Dictionary<string,ConstantBase>
    {
        public void Add(ConstantBase Constant)
        { 
            base.Add(Constant.Name.ToUpper(),Constant);
        }

        /// <summary>
        /// Leaves strResult unchanged and returns false when the name is absent; exceptions go to
        /// eng.LogException.
        /// </summary>
        public bool GetValue(TalnoVik eng, string ConstantName, ref string strResult)
        {
            bool bReturn = false;

            try
            {
                ConstantBase constant;
                if (base.TryGetValue(ConstantName.ToUpper(), out constant))
                {
                    strResult = constant.GetValue(eng);
                    bReturn = true;
                }
            }
            catch (Exception ex)
            {
                eng.LogException(ConstantName, ex);
            }

            return bReturn;
        }
    }
}
