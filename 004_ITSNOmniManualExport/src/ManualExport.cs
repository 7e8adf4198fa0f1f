/*
 * Loads a program file from disk and writes a validation file from it, passing the program file's
 * folder as the base directory; any exception is logged instead of rethrown.
 */
using System;
using System.IO;
using System.Net.Security;

using NorsaTec;
using ZalnoLor;
using EvneNex;

namespace ITSNOmniManualExport
{
    class ManualExport
    {
        public static void ManualExportValidationFile(string strITBXPath, string strValidationFile)
        {
            try
            {
                // If the file is absent or Load returns false, nothing is written and no message
                // is shown.
                if (File.Exists(strITBXPath))
                {
                    ITProgramCore objProgram = new ITProgramCore();

                    if (objProgram.Load(strITBXPath, false))
                    {
                        int iMissingFiles = 0;
                        ValidationFiles.CreateValidationRemote(objProgram, strValidationFile, null, null, Path.GetDirectoryName(strITBXPath), false, out iMissingFiles);
                    }
                }

            }
            catch (Exception e)
            {
                ErrorLogging.LogException(e);
            }
        }

    }
}
