// Stand-in for OpenNETCF.Desktop.Communication's CERegistry (the registry of the connected Windows CE device).
// The device's registry is the text file <RAPI_DEVICE_FOLDER>/Registry.reg, in the .reg form
// ([HKEY_LOCAL_MACHINE\SOFTWARE\Apps\X], "Name"="text", "Name"=dword:00000001): read on every open and written
// on every change, so what an install sets can be seen there. Only the members that the project calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace OpenNETCF.Desktop.Communication
{
    public static class CERegistry
    {
        public static CERegistryKey LocalMachine
        {
            get { return new CERegistryKey("HKEY_LOCAL_MACHINE"); }
        }
    }

    public class CERegistryKey
    {
        private readonly string _Path;

        internal CERegistryKey(string strPath)
        {
            _Path = strPath;
        }

        private static string RegistryFile
        {
            get { return Path.Combine(RAPI.DeviceFolder, "Registry.reg"); }
        }

        private string SubPath(string strName)
        {
            return _Path + "\\" + strName.Trim('\\');
        }

        /// <summary>The key, or null when the device has no such key.</summary>
        public CERegistryKey OpenSubKey(string name, bool writable)
        {
            // The writable argument is ignored in this stub, so a key opened this way still
            // accepts SetValue.
            string strPath = SubPath(name);
            return Load().ContainsKey(strPath) ? new CERegistryKey(strPath) : null;
        }

        public CERegistryKey CreateSubKey(string subkey)
        {
            string strPath = SubPath(subkey);
            var keys = Load();
            if (!keys.ContainsKey(strPath))
            {
                keys[strPath] = new SortedDictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                Save(keys);
            }
            return new CERegistryKey(strPath);
        }

        /// <summary>A string or an int (DWORD), or null when the value is not set.</summary>
        public object GetValue(string name)
        {
            SortedDictionary<string, object> values;
            object oValue = null;
            if (Load().TryGetValue(_Path, out values))
                values.TryGetValue(name, out oValue);
            return oValue;
        }

        public void SetValue(string name, object value)
        {
            var keys = Load();
            SortedDictionary<string, object> values;
            if (!keys.TryGetValue(_Path, out values))
                keys[_Path] = values = new SortedDictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            values[name] = value is int ? value : Convert.ToString(value, CultureInfo.InvariantCulture);
            Save(keys);
        }

        public string[] GetValueNames()
        {
            SortedDictionary<string, object> values;
            return Load().TryGetValue(_Path, out values) ? values.Keys.ToArray() : new string[0];
        }

        /// <summary>
        /// Close does nothing in this stub, because every call reads or writes the file itself; the
        /// real key releases its handle on the device's registry here.
        /// </summary>
        public void Close()
        {
        }

        private static SortedDictionary<string, SortedDictionary<string, object>> Load()
        {
            var keys = new SortedDictionary<string, SortedDictionary<string, object>>(StringComparer.OrdinalIgnoreCase);
            if (!File.Exists(RegistryFile))
                return keys;

            SortedDictionary<string, object> values = null;
            foreach (string strRaw in File.ReadAllLines(RegistryFile))
            {
                string strLine = strRaw.Trim();
                if (strLine.StartsWith("[") && strLine.EndsWith("]"))
                {
                    string strKey = strLine.Substring(1, strLine.Length - 2);
                    if (!keys.TryGetValue(strKey, out values))
                        keys[strKey] = values = new SortedDictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                }
                else if (values != null && strLine.StartsWith("\""))
                {
                    int iEnd = strLine.IndexOf("\"=", 1);
                    if (iEnd < 0)
                        continue;
                    string strName = Unescape(strLine.Substring(1, iEnd - 1));
                    string strData = strLine.Substring(iEnd + 2);
                    if (strData.StartsWith("dword:", StringComparison.OrdinalIgnoreCase))
                        values[strName] = int.Parse(strData.Substring(6), NumberStyles.HexNumber);
                    else if (strData.Length >= 2 && strData.StartsWith("\"") && strData.EndsWith("\""))
                        values[strName] = Unescape(strData.Substring(1, strData.Length - 2));
                }
            }
            return keys;
        }

        private static void Save(SortedDictionary<string, SortedDictionary<string, object>> keys)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("REGEDIT4");
            foreach (var key in keys)
            {
                sb.AppendLine();
                sb.AppendLine("[" + key.Key + "]");
                foreach (var value in key.Value)
                {
                    string strData = value.Value is int ? "dword:" + ((int)value.Value).ToString("x8") : "\"" + Escape((string)value.Value) + "\"";
                    sb.AppendLine("\"" + Escape(value.Key) + "\"=" + strData);
                }
            }
            File.WriteAllText(RegistryFile, sb.ToString());
        }

        private static string Escape(string s)
        {
            return s.Replace("\\", "\\\\").Replace("\"", "\\\"");
        }

        private static string Unescape(string s)
        {
            return s.Replace("\\\"", "\"").Replace("\\\\", "\\");
        }
    }
}
