/*
 * Gives a PC client its barcode and image hardware, and installs client updates. The constructor
 * creates and connects a serial barcode scanner and a ZXing scanner, and creates a camera capture
 * object. SetSerialScannerSettings copies options chosen on the main form into the serial scanner
 * and reopens its port. UpdateClient asks the shared omni client whether an update is needed. If
 * one is, it pulls the updater executable out of the downloaded zip into the ITB directory and
 * starts it with the paths it needs. A wait cursor is shown for the whole call, and any exception
 * becomes an Error result.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using System.IO;

using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;

using Ionic.Zip;

using NorsaTec;
using NorsaTec.ITHardwareBase;



namespace HardwarePCClient
{
    public class ITHardwarePCClient : VeldeZo.ITHardwarePC
    {

        /// <summary>
        /// Constructor for the ITHardwarePCClient class
        /// </summary>
        public ITHardwarePCClient(string ITBDirectory)
            : base(ITBDirectory)
        {

            HardwareScanner = new PCClientSerialScanner();
            // With ComPort still at its default of -1, the serial scanner's OpenScanner opens no
            // port here. The port is opened only once SetSerialScannerSettings supplies a port
            // number and calls ResetScanner.
            HardwareScanner.Connect(null, null);

            ZXingScanner = new VeldeZo.ZXingScanner.ZXingScanner();
            ZXingScanner.Connect(null, null);
            CameraImageCapture = new VeldeZo.ImageCapture.CameraImageCapture();

        }

        // Could extend to any other properties that may need for the serial scanner connection
        // but for now this function to allow user to set the properties to read from barcode driven through
        // options on the main form
        public void SetSerialScannerSettings(int ComPort, int ScannerType, int BaudRate, int DataBits, string Parity)
        {
            // The as-cast gives null if HardwareScanner holds some other scanner type, and then
            // the settings are silently ignored.
            PCClientSerialScanner HScanner = HardwareScanner as PCClientSerialScanner;
            if (HScanner != null)
            {
                HScanner.ComPort = ComPort;
                HScanner.ScannerType = ScannerType;
                HScanner.BaudRate = BaudRate;
                HScanner.DataBits = DataBits;
                HScanner.Parity = Parity;
                // The scanner reads its public settings fields only when it opens the port, so the
                // reset (close, wait, reopen) is what makes the new values take effect.
                HScanner.ResetScanner();
                // The scanner uses this form to marshal scan events onto the UI thread.
                HScanner.ParentForm = CollectForm;
            }
        }

        /// <summary>
        /// Allows the download of the program to determine if newer version of DRAVEVEXOmniClient is available
        /// </summary>
        /// <returns></returns>
        internal override NorsaTec.ITHardwareBase.ITHardwareBase.OmniUpdateClientReturn UpdateClient(EvneNex.ITProgramCore Program, NorsaTec.DRAVEVEXOmniClient.DRAVEVEXOmniClient.FilesProgressDelegate delProgress, TalnoVik.TalnoVik.BackgroundProgressEventDelegate delBackgroundProgress)
        {
            // Default file name
            string _sClientFullFileName = "PCClientUpdater.exe";


            // Must overide the virtual method
            ITHardwareBase.OmniUpdateClientReturn ret = ITHardwareBase.OmniUpdateClientReturn.Error;

            Cursor.Current = Cursors.WaitCursor;

            try
            {
                string sDownloadFilename = "";

                // The out file name is relative and is joined to the ITB directory below. Results
                // other than UpdateNeeded are returned unchanged, with nothing extracted or
                // started.
                ret = ITHardwareBase.GlobalHardware.OmniClient.OmniUpdateClient(null,ITHardwareBase.GlobalHardware.TerminalID, out sDownloadFilename, delProgress, delBackgroundProgress);
                if (ret == ITHardwareBase.OmniUpdateClientReturn.UpdateNeeded)
                {
                    string strThisPath = ITHardwareBase.GlobalHardware.ITBDirectory;

                    string _sClientFile = System.IO.Path.Combine(strThisPath, _sClientFullFileName);
                    sDownloadFilename = System.IO.Path.Combine(strThisPath, sDownloadFilename);

                    // extract the ITClientUpdater and start it to launch the process
                    using (ZipFile ClientFile = ZipFile.Read(sDownloadFilename))
                    {
                        ClientFile.ExtractExistingFile = ExtractExistingFileAction.OverwriteSilently;
                        foreach (ZipEntry zfile in ClientFile.Entries)
                        {
                            // The name match ignores case, and extraction stops at the first
                            // matching entry. If no entry matches, nothing is written, and
                            // Process.Start below either runs whatever already sits at that path
                            // or throws into the catch.
                            if (String.Compare(zfile.FileName, _sClientFullFileName, true) == 0)
                            {
                                using (FileStream extractedFile = File.Create(_sClientFile))
                                {
                                    zfile.Extract(extractedFile);
                                    extractedFile.Close();
                                }
                                break;
                            }
                        }
                    }

                    {
                        // The updater gets these arguments: the quoted path of the running module,
                        // the quoted full zip path, and then, if a program was given, that
                        // program's bare file name without quotes.
                        string CmdLineArgs = Assembly.GetExecutingAssembly().ManifestModule.FullyQualifiedName;
                        CmdLineArgs = "\"" + CmdLineArgs + "\"";
                        CmdLineArgs = CmdLineArgs + " \"" + sDownloadFilename + "\"";
                        if (Program != null)
                            CmdLineArgs = CmdLineArgs + " " + Path.GetFileName(Program.sProgramFullPath);

                        Process.Start(_sClientFile, CmdLineArgs);
                    }

                }
            }
            catch
            {
                // Any failure while reading the zip, extracting or starting the process ends up
                // here. Because the exception is swallowed, the cursor reset below still runs.
                ret = ITHardwareBase.OmniUpdateClientReturn.Error;
            }
            Cursor.Current = Cursors.Default;

            // This is UpdateNeeded only when the updater process was started without an exception.
            return ret;
        }
    }
}
