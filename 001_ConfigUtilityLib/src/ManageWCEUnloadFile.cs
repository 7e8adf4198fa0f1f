/*
 * Collects the device paths of installed files and writes them to \Windows\<name>.unload on the
 * device. Callers add paths during installation and then call CreateUnloadFile. The list is never
 * cleared, so a later call writes every path added so far.
 */
using System;
using System.Collections.Generic;
using System.Text;

using OpenNETCF.Desktop.Communication;

using NorsaTec;

namespace ConfigUtilityLib
{
    class ManageWCEUnloadFile
    {
        List<string> _ListFiles = new List<string>();

        public void AddFile(string strFileName)
        {
            _ListFiles.Add(strFileName);
        }

        public bool CreateUnloadFile(RAPI rapi, string strInstallName)
        {
            bool blnRetVal = false;
            try
            {

                // create a unload file from the list on the device
                StringBuilder sbBuilder = new StringBuilder();
                // Format: a first line "0", then each path on its own line with one leading space,
                // then a blank line. For example, two files give "0\n \a.exe\n \b.dll\n\n".
                sbBuilder.Append("0\n");
                foreach (string strItem in _ListFiles)
                {
                    sbBuilder.Append(" ");
                    sbBuilder.Append(strItem);
                    sbBuilder.Append("\n");
                }
                sbBuilder.Append("\n");

				string strUnloadFile = @"\Windows\" + strInstallName + ".unload";
				rapi.CreateTextFile(strUnloadFile, sbBuilder.ToString(), true);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
            return blnRetVal;
        }
    }
}
