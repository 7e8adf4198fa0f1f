using System;
using System.Collections.Generic;

using NorsaTec;
using NorsaTec.ITHardwareBase;


namespace EvneNex.DLLMap
{
    /// <summary>
    /// Caches native library handles by upper-cased name, so lookups ignore case.
    /// </summary>
    public class DLLMap
    {
        private Dictionary<string, IntPtr> _dcMap = new Dictionary<string, IntPtr>();

        /// <summary>
        /// Loads the DLL.
        /// </summary>
        /// <param name="strDLL">The string DLL.</param>
        /// <returns></returns>
        public bool LoadDLL(string strDLL)
        {
            bool bResult = false;
            
            try
            {
                string strUpperDLL = strDLL.ToUpper();

                if (_dcMap.ContainsKey(strUpperDLL))
                {
                    bResult = true;
                }
                else if (ITHardwareBase.GlobalHardware != null)
                {
                    string strPath = System.IO.Path.Combine(ITHardwareBase.GlobalHardware.ITBDirectory, strDLL);

                    if (IsInsideDirectory(ITHardwareBase.GlobalHardware.ITBDirectory, strPath))
                    {
                        IntPtr lp = ITHardwareBase.GlobalHardware.LoadDLL(strPath);
                        if (lp != IntPtr.Zero)
                        {
                            _dcMap.Add(strUpperDLL, lp);
                            bResult = true;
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


        /// <summary>
        /// The base gets a trailing separator so that "C:\dir2\x" does not match the base "C:\dir".
        /// An empty base means the current directory.
        /// </summary>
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
        /// Releases the DLL.
        /// </summary>
        /// <param name="strDLL">The string DLL.</param>
        public void ReleaseDLL(string strDLL)
        {
            try
            {
                string strUpperDLL = strDLL.ToUpper();

                if (_dcMap.ContainsKey(strUpperDLL))
                {
                    IntPtr lp = _dcMap[strUpperDLL];

                    if (ITHardwareBase.GlobalHardware != null)
                    {
                        ITHardwareBase.GlobalHardware.ReleaseDLL(lp);
                        _dcMap.Remove(strUpperDLL);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }
        }


        /// <summary>
        /// Releases all.
        /// </summary>
        public void ReleaseAll()
        {
            try
            {
                if (ITHardwareBase.GlobalHardware != null)
                {
                    foreach (KeyValuePair<string, IntPtr> pair in _dcMap)
                    {
                        ITHardwareBase.GlobalHardware.ReleaseDLL(pair.Value);
                    }

                    _dcMap.Clear();
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }
        }


        /// <summary>
        /// Calls the function.
        /// </summary>
        /// <param name="strDLL">The name of the DLL.</param>
        /// <param name="strFunction">The name of the function.</param>
        /// <param name="strParam">The string param.</param>
        /// <param name="strResult">The string result.</param>
        /// <returns></returns>
        public int CallFunction(string strDLL, string strFunction, string strParam, ref string strResult)
        {
            int iRetVal = 0;
            bool bRequestedLoad = false;

            try
            {
                IntPtr hLib = IntPtr.Zero;

                string strUpperDLL = strDLL.ToUpper();

                if (!_dcMap.ContainsKey(strUpperDLL))
                {
                    LoadDLL(strDLL);
                    bRequestedLoad = true;
                }
                if (_dcMap.ContainsKey(strUpperDLL))
                {
                    hLib = _dcMap[strUpperDLL];
                }

                if (hLib != IntPtr.Zero)
                {
                    if (ITHardwareBase.GlobalHardware != null)
                    {
                        iRetVal = ITHardwareBase.GlobalHardware.CallDLL(hLib, strFunction, strParam, ref strResult);
                    }

                    if (bRequestedLoad)
                    {
                        ReleaseDLL(strDLL);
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
