/*
 * Maps each function of a script object's COM type information to its parameter count. The
 * constructor casts the object to ActiveScript_IDispatch, which throws InvalidCastException for
 * another kind of object. GetMethods then walks every FUNCDESC of the object's first type
 * information.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;

namespace Ionic.Inspect
{
    /// <summary>
    /// Lists the functions of a script's IDispatch object from its type information: name and
    /// number of parameters.
    /// </summary>
    public class ActiveScript_ObjectInspector
    {
        private ActiveScript_IDispatch _dispatch;

        public ActiveScript_ObjectInspector(object dispatch)
        {
            _dispatch = (ActiveScript_IDispatch)dispatch;
        }

        public Dictionary<string, int> GetMethods()
        {
            Dictionary<string, int> methods = new Dictionary<string, int>();
            // Index 0 and locale 0 ask for the object's one type information in the default
            // locale.
            ITypeInfo typeInfo = _dispatch.GetTypeInfo(0, 0);

            IntPtr pTypeAttr;
            typeInfo.GetTypeAttr(out pTypeAttr);
            TYPEATTR typeAttr = (TYPEATTR)System.Runtime.InteropServices.Marshal.PtrToStructure(pTypeAttr, typeof(TYPEATTR));
            // PtrToStructure copies the TYPEATTR into a managed struct, so the native block can be
            // released before cFuncs is read.
            typeInfo.ReleaseTypeAttr(pTypeAttr);

            for (int i = 0; i < typeAttr.cFuncs; i++)
            {
                IntPtr pFuncDesc;
                typeInfo.GetFuncDesc(i, out pFuncDesc);
                FUNCDESC funcDesc = (FUNCDESC)System.Runtime.InteropServices.Marshal.PtrToStructure(pFuncDesc, typeof(FUNCDESC));
                typeInfo.ReleaseFuncDesc(pFuncDesc);

                string[] names = new string[1];
                int iCount;
                typeInfo.GetNames(funcDesc.memid, names, 1, out iCount);
                // GetNames with room for one name returns only the function's own name. Entries
                // that share a name overwrite each other in index order. For example, a property
                // get with 0 parameters and a put with 1 parameter leave one key holding the later
                // count.
                methods[names[0]] = funcDesc.cParams;
            }

            return methods;
        }
    }
}
