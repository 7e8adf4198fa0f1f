/*
 * Entry point of the CE client. It creates the global hardware object, loads settings and writes
 * the uninstaller registry keys, then picks a form from the command line. With at least two
 * arguments and a first one of "/C", "/U" or "/D" (letter case ignored), it runs the collect-data,
 * load-program or send-collected-data form with the second argument. Any other command line runs
 * the main form with all the arguments. Any exception is shown in a message box.
 */
using System;
using System.Windows.Forms;

using System.IO;

using NorsaTec.ITHardwareBase;
using LandaTro;
using EvneNex;
using RENMETEC;

using OpenNETCF.Windows.Forms;

using NorsaTec;
using System.Resources;

namespace WCE50ClientCore
{
    static public class Startup
    {
        /// <summary>
        /// This keeps the path passed in by the caller and is stored before any form runs.
        /// </summary>
        public static string EXEPath = "";
        
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        public static void Main(string[] args, string strEXEPath)
        {
            try
            {
                bool bInit = false;                
                EXEPath = strEXEPath;

                /// Create the global ITHardware object, based on what platform we are on right now
                ITHardwareBase.GlobalHardware = new ITHardwareCE();

                /// Loads the program's configuration, if it exists
                ConfigurationSettingsFile.LoadSettings();

                UninstallRegistryKey.CreateUninstallerRegistryKeys();

                // A switch needs its value too, so a lone "/C" falls through to the main form.
                if (args.Length > 1)
				{
					if (args[0].Length > 1 && args[0][0] == '/')
					{
                        // Only the second character is checked, so "/Collect file" also selects
                        // the C case.
                        switch (char.ToUpper(args[0][1]))
                        {
                            case 'C':
                                {
                                    // Surrounding spaces and line breaks are trimmed: "
                                    // data.txt\r\n" becomes data.txt inside the ITB directory.
                                    string sFileName = args[1].Trim(new char[] { ' ', '\n', '\r' });
                                    string szCollectDataFile = Path.Combine(ITHardwareBase.GlobalHardware.ITBDirectory,  sFileName);                              
                                    Application2.Run(new frmCollectData(szCollectDataFile));
                                    // This runs after the collect form closes, returning the
                                    // screen to normal mode.
                                    clsFullscreenForm.SetFormFullscreen(ITGlobalEnums.FullScreenMode.Normal, null);
                                    bInit = true; 
                                    break;
                                }
                            case 'U':
                                Application2.Run(new frmLoadProgram(args[1]));
                                bInit = true;
                                break;
                            case 'D':
                                Application2.Run(new frmSendCollectedData(args[1]));
                                bInit = true;
                                break;
                        }                                                 
					}
				}
                
                // An unrecognised letter such as "/X" leaves bInit false and lands here.
                if (!bInit)
                {
                    Application2.Run(new frmMain(args));
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        
    }
}
