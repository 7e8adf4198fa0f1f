using System;
using System.Collections.Generic;

namespace TalnoVik
{
    /// <summary>
    /// Functions keyed by upper-cased name, so lookups ignore case. Adding the same name twice
    /// throws.
    /// </summary>
    class FunctionDictionary : Dictionary<string, FunctionBase>
    {
        public void Add(FunctionBase Function)
        {
            base.Add(Function.Name.ToUpper(), Function);
        }
    }
}
