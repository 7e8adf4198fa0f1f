using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

using NorsaTec;
using NorsaTec.ITHardwareBase;


namespace EvneNex.AssemblyMap
{
    /// <summary>
    /// Keeps one instance per class, keyed by the upper-cased class name. A second load of the same
    /// class reuses the first instance and ignores the file name.
    /// </summary>
    public class AssemblyMap
    {
        private class AssemblyMapEntry
        {
            public System.Reflection.Assembly aAssembly;
            public object oClass;
        }

        private Dictionary<string, AssemblyMapEntry> _dcAssembly = new Dictionary<string, AssemblyMapEntry>();


        /// <summary>
        /// Loads the assembly.
        /// </summary>
        /// <param name="strAssemblyFile">The assembly file.</param>
        /// <param name="strClass">The string class.</param>
        /// <returns></returns>
        public bool LoadAssembly(string strAssemblyFile, string strClass)
        {
            bool bResult = false;

            try
            {
                string strUpperClass = strClass.ToUpper();

                if (_dcAssembly.ContainsKey(strUpperClass))
                {
                    bResult = true;
                }
                else
                {
                    // Throws if GlobalHardware is null; the catch logs it and returns false.
                    string strPath = System.IO.Path.Combine(ITHardwareBase.GlobalHardware.ITBDirectory, strAssemblyFile);
                    System.Reflection.Assembly assLoaded = null;

                    if (IsInsideDirectory(ITHardwareBase.GlobalHardware.ITBDirectory, strPath))
                    {
                        assLoaded = System.Reflection.Assembly.LoadFrom(strPath);
                    }

                    if (assLoaded != null)
                    {
                        // GetType needs the exact, case-sensitive full type name, even though the
                        // cache key ignores case.
                        Type myType = assLoaded.GetType(strClass);

                        if (myType != null)
                        {
                            object oClass = System.Activator.CreateInstance(myType); 

                            if (oClass != null)
                            {
                                AssemblyMapEntry entry = new AssemblyMapEntry();
                                entry.aAssembly = assLoaded;
                                entry.oClass = oClass;
                                _dcAssembly.Add(strUpperClass, entry);
                                bResult = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }

            return bResult;
        }


        private static bool IsInsideDirectory(string strBase, string strPath)
        {
            string strFullBase = System.IO.Path.GetFullPath(String.IsNullOrEmpty(strBase) ? "." : strBase);
            if (!strFullBase.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
            {
                strFullBase += System.IO.Path.DirectorySeparatorChar;
            }

            string strFullPath = System.IO.Path.GetFullPath(strPath);
            return strFullPath.StartsWith(strFullBase, StringComparison.OrdinalIgnoreCase);
        }


        /// <summary>
        /// Calls the assembly.
        /// </summary>
        /// <param name="strClass">The name of the class.</param>
        /// <param name="strMethod">The name of the method.</param>
        /// <param name="strParam">The parameter.</param>
        /// <param name="strResult">The result.</param>
        /// <returns></returns>
        public int CallAssembly(string strClass, string strMethod, string strParam, out string strResult)
        {
            int iRetVal = 0;
            strResult = "";

            try
            {
                string strUpperClass = strClass.ToUpper();

                if (_dcAssembly.ContainsKey(strUpperClass))
                {
                    AssemblyMapEntry entry = _dcAssembly[strUpperClass];
                    if (entry != null)
                    {
                        Type typeClass = entry.oClass.GetType();
                        MethodInfo methodInfo = typeClass.GetMethod(strMethod);
                        if (methodInfo != null)
                        {
                            object[] parametersArray = new object[] { strParam, null };

                            // Dynamic invoke into the DLL
                            iRetVal = NorsaTec.GlobalHelpers.SafeInt(methodInfo.Invoke(entry.oClass, parametersArray));
                            strResult = NorsaTec.GlobalHelpers.SafeString(parametersArray[1]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }

            return iRetVal;
        }
    }
}
