/*
 * Caches native library handles by file name so that calls into a library can reuse one load.
 * Names are uppercased to form keys, so "a.dll" and "A.DLL" share an entry. Loading, releasing and
 * calling all go through the global hardware object, and while it is null LoadDLL returns false,
 * releases keep their entries and CallFunction returns 0. CallFunction loads an unmapped library
 * just for that call and releases it afterwards, while libraries loaded through LoadDLL stay
 * mapped until ReleaseDLL or ReleaseAll. Exceptions are logged to file and become false or zero
 * results.
 */
using System;
using System.Collections.Generic;

using NorsaTec;
using NorsaTec.ITHardwareBase;

namespace EvneNex.DLLMap
{
    /// <summary>
    /// The map pairs each uppercased name with the handle from the hardware layer; only LoadDLL
    /// adds entries, and it never stores IntPtr.Zero.
    /// </summary>
    public class DLLMap
    {
        //Implementation
        private Dictionary<string, IntPtr> _dcMap = new Dictionary<string, IntPtr>();

        //Interface
        public bool LoadDLL(string strDLL)
        {
            // Returns true when the name is already mapped or newly loaded. A second call keeps
            // the first handle and loads nothing, so there is no per-call count and one ReleaseDLL
            // frees the library.
            bool res = false;
            try
            {
                string strDLLKey = strDLL.ToUpper();

                if (_dcMap.ContainsKey(strDLLKey))
                    res = true;
                else
                {
                    if (ITHardwareBase.GlobalHardware != null)
                    {
                        // The file is looked for in the hardware object's ITBDirectory; a rooted
                        // strDLL makes Path.Combine return strDLL unchanged.
                        string strFilePath = System.IO.Path.Combine(ITHardwareBase.GlobalHardware.ITBDirectory, strDLL);
                        IntPtr ptrDLL = ITHardwareBase.GlobalHardware.LoadDLL(strFilePath);

                        if (ptrDLL != IntPtr.Zero)
                        {
                            _dcMap.Add(strDLLKey, ptrDLL);
                            res = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }
            return res;
        }

        public void ReleaseDLL(string strDLL)
        {
            try
            {
                string strDLLKey = strDLL.ToUpper();

                if (_dcMap.ContainsKey(strDLLKey))
                {
                    IntPtr ptrDLL = _dcMap[strDLLKey];

                    // The entry is removed only after the handle has been handed back, so with no
                    // hardware object the handle stays mapped for a later release.
                    if (ITHardwareBase.GlobalHardware != null)
                    {
                        ITHardwareBase.GlobalHardware.ReleaseDLL(ptrDLL);

                        _dcMap.Remove(strDLLKey);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }
        }

        public void ReleaseAll()
        {
            try
            {
                // Releases every handle before clearing the map; with no hardware object the map
                // is kept as it is.
                if (ITHardwareBase.GlobalHardware != null)
                {
                    foreach (KeyValuePair<string, IntPtr> dcItem in _dcMap)
                    {
                        IntPtr ptrDLL = dcItem.Value;
                        ITHardwareBase.GlobalHardware.ReleaseDLL(ptrDLL);
                    }

                    _dcMap.Clear();
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }
        }

        public int CallFunction(string strDLL, string strFunction, string strParam, ref string strResult)
        {
            int res = 0;
            bool bReleaseWhenDone = false;

            try
            {
                IntPtr ptrDLL = IntPtr.Zero;
                string strDLLKey = strDLL.ToUpper();

                if (!_dcMap.ContainsKey(strDLLKey))
                {   // This allows a dll to be loaded and into this map even if LoadDLL had not been called
                    // Just send it again when in doubt
                    LoadDLL(strDLL);
                    bReleaseWhenDone = true; // This is when the DLL is loaded and needs to be release in this method
                }

                if (_dcMap.ContainsKey(strDLLKey))
                    ptrDLL = _dcMap[strDLLKey];

                // res stays 0 when the library could not be mapped. Otherwise it is whatever
                // CallDLL returns, and CallDLL also writes strResult.
                if (ptrDLL != IntPtr.Zero)
                {
                    if (ITHardwareBase.GlobalHardware != null)
                        res = ITHardwareBase.GlobalHardware.CallDLL(ptrDLL, strFunction, strParam, ref strResult);

                    // Releases only a library this call loaded itself, so one mapped earlier by
                    // LoadDLL stays loaded for later calls.
                    if (bReleaseWhenDone)
                        ReleaseDLL(strDLL);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }
            return res;
        }
    }
}
