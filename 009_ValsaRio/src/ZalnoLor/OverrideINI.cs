/*
 * Reads override settings from an INI file that sits beside a given file, with the same name and
 * an ".ini" extension. A machine-specific key, the key name plus "." and the machine name, takes
 * priority over the plain key, and the caller's default is returned when neither is present.
 * Lookups go through the Win32 profile API, or through a managed reader of the same format when
 * that API cannot be loaded. A separate helper turns the "%CONNECTIONSTRING%" placeholder into the
 * application's configured connection string.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;

using NorsaTec;

namespace ZalnoLor
{
    internal class OverrideINI
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Ansi)]
        static extern int GetPrivateProfileInt(string lpAppName, string lpKeyName, int nDefault, string lpFileName);

        [DllImport("kernel32.dll", CharSet = CharSet.Ansi)]
        static extern int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, System.Text.StringBuilder lpReturnedString, uint nSize, string lpFileName);

        /// <summary>
        /// GetPrivateProfileString, or where kernel32 is not there (Mono off Windows) the same lookup read from the
        /// file: section and key in any case, the first match, its value trimmed and unquoted, else the default.
        /// </summary>
        static void ReadPrivateProfileString(string strSection, string strKey, string strDefault, System.Text.StringBuilder ssnReturn, uint nSize, string strFileName)
        {
            try
            {
                // `DllNotFoundException` and `EntryPointNotFoundException` both derive from
                // `TypeLoadException`, so a missing kernel32 ends up in the managed reader below.
                GetPrivateProfileString(strSection, strKey, strDefault, ssnReturn, nSize, strFileName);
                return;
            }
            catch (TypeLoadException)
            {
            }
            string strValue = strDefault;
            string strCurrentSection = null;
            foreach (string strLine in File.ReadAllLines(strFileName))
            {
                string strText = strLine.Trim();
                int iEquals = strText.IndexOf('=');
                // A header needs '[' first and some ']' later; the section name is the trimmed
                // text between them.
                if (strText.StartsWith("[") && strText.Contains("]"))
                {
                    strCurrentSection = strText.Substring(1, strText.IndexOf(']') - 1).Trim();
                }
                else if (iEquals > 0 && string.Equals(strCurrentSection, strSection, StringComparison.OrdinalIgnoreCase) && string.Equals(strText.Substring(0, iEquals).Trim(), strKey, StringComparison.OrdinalIgnoreCase))
                {
                    strValue = strText.Substring(iEquals + 1).Trim();
                    // Strips one pair of matching quotes, for example "'abc'" gives "abc"; a
                    // single quote character alone is kept.
                    if (strValue.Length > 1 && (strValue[0] == '"' || strValue[0] == '\'') && strValue[strValue.Length - 1] == strValue[0])
                    {
                        strValue = strValue.Substring(1, strValue.Length - 2);
                    }
                    break;
                }
            }
            ssnReturn.Length = 0;
            // Cuts the value to `nSize` - 1 characters, as the native call does, to leave room for
            // its terminator: with `nSize` 4, "abcdef" gives "abc".
            ssnReturn.Append(strValue.Length < nSize ? strValue : strValue.Substring(0, (int)nSize - 1));
        }

        public static string GetOverrideINIParameter( string strSection, string strKey, string strDefaultValue, string strITBXFullPath )
        {
            string strResult = strDefaultValue; 
            try
            {
                // For example, "C:\data\job.itbx" gives "C:\data\job.ini".
                string strINIFileName = Path.ChangeExtension(strITBXFullPath, "ini");

                if (File.Exists(strINIFileName))
                {
                    System.Text.StringBuilder ssnReturn = new System.Text.StringBuilder(512);
                    string strMachineKey = strKey + "." + Environment.MachineName;
                    // A tab is the default so that a missing key can be told apart from a key that
                    // is present with an empty value. On machine "SRV1", key "Port" is first
                    // looked up as "Port.SRV1".
                    ReadPrivateProfileString(strSection, strMachineKey, "\t", ssnReturn, 512, strINIFileName);
                    if (ssnReturn.ToString() != "\t")
                    {
                        strResult = ssnReturn.ToString();
                    }
                    else
                    {
                        ReadPrivateProfileString(strSection, strKey, "\t", ssnReturn, 512, strINIFileName);
                        if (ssnReturn.ToString() != "\t")
                        {
                            strResult = ssnReturn.ToString();
                        }
                    }
                }
            }
            catch
            {
            }
            return strResult;
        }

        public static string TranslateOverrideINIVariable(string strVariable)
        {
            string strResult = strVariable;
            try
            {
                // Only "%CONNECTIONSTRING%" is matched, in any case; every other value, and a
                // placeholder with no configured value, comes back unchanged.
                switch (strVariable.ToUpper())
                {
                    case "%CONNECTIONSTRING%":
                        // A connection string named "ConnectionString" wins over an appSettings
                        // entry with that key.
                        if (System.Configuration.ConfigurationManager.ConnectionStrings["ConnectionString"] != null)
                        {
                            strResult = System.Configuration.ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;
                        }
                        else if (System.Configuration.ConfigurationManager.AppSettings["ConnectionString"] != null)
                        {
                            strResult = System.Configuration.ConfigurationManager.AppSettings["ConnectionString"];
                        }
                        break;
                    default:
                        break;
                }
            }
            catch
            {
            }
            return strResult;
        }
    }
}
