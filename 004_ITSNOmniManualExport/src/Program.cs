/*
 * Command-line entry point that takes a program file path and a validation file path and hands
 * them to the export routine.
 */
using System;
using System.IO;

using NorsaTec;
using EvneNex;

namespace ITSNOmniManualExport
{
    static class Program
    {
        [ STAThread ]
        static void Main(string[] args)
        {
            try
            {
                // Fewer than two arguments prints usage instead; arguments after the second are
                // ignored.
                if (args.Length >= 2)
                {
                    string strITBXPath = "";
                    string strValidationFile = "";

                    strITBXPath = args[0];
                    strValidationFile = args[1];

                    ManualExport.ManualExportValidationFile(strITBXPath, strValidationFile);
                }
                else
                {
                    Type objType = typeof(Program);
                    // The usage line shows the namespace name where an executable name would
                    // usually appear.
                    Console.WriteLine("Usage: {0} <ITBXFile> <Validation File>", objType.Namespace);
                }
            }
            catch (Exception e)
            {
                ErrorLogging.LogException(e);
            }
        }
    }
}
