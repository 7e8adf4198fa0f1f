/*
 * Updates an installed client from a ZIP archive while showing a small progress window. The
 * command line gives the client executable, the archive and an optional argument for the restarted
 * client. On load, the form hands the work to a thread-pool thread. That thread stops running
 * copies of the client, extracts the entries into the client's folder, deletes the archive,
 * restarts the client and exits the application. Progress reaches the bar through Invoke, and each
 * step is logged beside the updater.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace PCClientUpdater
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Matches UpdateStatus so the worker thread can marshal that call onto the UI thread.
        /// </summary>
        private delegate void UpdateStatusDelegate(int iValue, int iMaximum);

        /// <summary>
        /// Stays empty when the argument is missing; an empty ClientEXE skips both the kill and the
        /// restart.
        /// </summary>
        private string ClientEXE = "";
        private string ZIPFile = "";
        private string ProgramFile = "";

        public frmMain(string[] args)
        {
            InitializeComponent();

            if (args.Length > 0) ClientEXE = args[0];
            if (args.Length > 1) ZIPFile = args[1];
            // Passed to the restarted client with "/C " in front, so "data.cfg" becomes "/C
            // data.cfg"; unlike the first two values, its quotes are kept.
            if (args.Length > 2) ProgramFile = "/C " + args[2];

            // Quotes are removed so the suffix match, the folder lookup and the archive read see
            // the bare path.
            ClientEXE = ClientEXE.Trim('"');
            ZIPFile = ZIPFile.Trim('"');

            WriteToLogFile("***", "Update Started");
            WriteToLogFile("ClientEXE", ClientEXE);
            WriteToLogFile("ZIPFile", ZIPFile);
            WriteToLogFile("ProgramFile", ProgramFile);
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // Running off the UI thread lets the form paint and take progress updates while files
            // are replaced.
            ThreadPool.QueueUserWorkItem(UpdateThread);
        }

        /// <summary>
        /// From the worker thread it re-enters itself through Invoke, which waits until the UI
        /// thread has applied the values.
        /// </summary>
        private void UpdateStatus(int iValue, int iMaximum)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new UpdateStatusDelegate(UpdateStatus), iValue, iMaximum);
            }
            else
            {
                // Maximum is set before Value, because a Value outside the current range is
                // rejected.
                progStatus.Maximum = iMaximum;
                progStatus.Minimum = 0;
                progStatus.Value = iValue;
            }
        }

        /// <summary>
        /// Any exception not handled by an inner step is logged, and the application still exits at
        /// the end.
        /// </summary>
        private void UpdateThread(object oState)
        {
            try
            {
                Ionic.Zip.ZipFile zfile;
                int iCount;
                int iCurrent;
                int iTryCount;

                if (ClientEXE.Length > 0)
                {
                    Process[] proccesses = Process.GetProcesses();
                    foreach (Process p in proccesses)
                    {
                        try
                        {
                            // MainModule throws for processes whose modules cannot be read, such
                            // as system processes, and the empty catch below skips those. Any
                            // process whose full path ends with ClientEXE is killed, whatever its
                            // folder.
                            // Under Mono a managed client runs in the mono process, which maps the client's exe.
                            if (p.MainModule.FileName.EndsWith(ClientEXE, StringComparison.CurrentCultureIgnoreCase) == true ||
                                (File.Exists("/proc/" + p.Id + "/maps") && File.ReadAllText("/proc/" + p.Id + "/maps").Contains(ClientEXE)))
                            {
                                WriteToLogFile("Kill Client", "Attempting to kill the running client");
                                try
                                {
                                    p.Kill();
                                }
                                catch (Exception ex)
                                {
                                    WriteToLogFile("Kill Client", ex.Message);
                                }
                                // The pause gives a killed process time to exit and release its
                                // files before they are overwritten.
                                Thread.Sleep(1000);
                            }
                        }
                        catch
                        {
                        }
                    }
                }

                // For a bare name such as "client.exe" this is empty, so targets resolve against
                // the current directory.
                string filepath = Path.GetDirectoryName(ClientEXE);

                try
                {
                    zfile = Ionic.Zip.ZipFile.Read(ZIPFile);
                    try
                    {
                        iCount = zfile.Entries.Count;
                        iCurrent = 0;
                        zfile.ExtractExistingFile = Ionic.Zip.ExtractExistingFileAction.OverwriteSilently;
                        foreach (Ionic.Zip.ZipEntry e in zfile.Entries)
                        {
                            // Progress is reported before each entry, so with 5 entries the bar
                            // shows 0/5 through 4/5.
                            UpdateStatus(iCurrent++, iCount);

                            iTryCount = 0;
                            // Each entry gets up to four attempts, for iTryCount 0 to 3, one
                            // second apart, for files that are still locked; after the fourth
                            // failure the entry is left as it was. Every break ends the attempts
                            // for that entry.
                            do
                            {
                                try
                                {
                                    string strTarget = Path.Combine(filepath, e.FileName);
                                    // Rejects names such as "../x.dll" that resolve outside the
                                    // client folder once combined.
                                    if (IsInsideFolder(filepath, strTarget) == false)
                                    {
                                        WriteToLogFile("Update File", e.FileName + " Skipped : entry path is outside the client folder");
                                        break;
                                    }
                                    if (e.IsDirectory)
                                    {
                                        Directory.CreateDirectory(strTarget);
                                        break;
                                    }
                                    // Creates the parent folders when the archive has no directory
                                    // entry for them, or lists it later.
                                    string strTargetDir = Path.GetDirectoryName(strTarget);
                                    if (string.IsNullOrEmpty(strTargetDir) == false)
                                    {
                                        Directory.CreateDirectory(strTargetDir);
                                    }
                                    using (FileStream fw = File.Create(strTarget))
                                    {
                                        e.Extract(fw);
                                    }
                                    break;
                                }
                                catch (Exception ex)
                                {
                                    WriteToLogFile("Update File", e.FileName + " Failure " + iTryCount.ToString() + " : " + ex.Message);
                                    Thread.Sleep(1000);
                                    iTryCount++;
                                }
                            } while (iTryCount < 4);
                        }
                    }
                    finally
                    {
                        // Releases the archive so the file can be deleted below.
                        zfile.Dispose();
                    }
                }
                catch (Exception exZ)
                {
                    // If the archive can't be opened or read, the error is logged, but the archive
                    // is still deleted and the client restarted.
                    WriteToLogFile("Update", exZ.Message);
                }

                try
                {
                    if (File.Exists(ZIPFile) == true)
                    {
                        File.Delete(ZIPFile);
                    }
                }
                catch
                {
                }

                if (ClientEXE.Length > 0)
                {
                    Process.Start(ClientEXE, ProgramFile);
                }

            }
            catch (Exception exU)
            {
                WriteToLogFile("Error", exU.Message);
            }

            // Runs after success or failure and closes the updater from the worker thread.
            Application.Exit();
        }

        /// <summary>
        /// The base gets exactly one trailing separator, so "C:\App" becomes "C:\App\" and
        /// "C:\AppData\x" doesn't match. "C:\App\..\x.dll" resolves to "C:\x.dll" and is rejected.
        /// Case is ignored.
        /// </summary>
        private static bool IsInsideFolder(string strFolder, string strPath)
        {
            string strBase = Path.GetFullPath(string.IsNullOrEmpty(strFolder) ? "." : strFolder)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(strPath).StartsWith(strBase, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Writes to a log named after the updater assembly, in that assembly's folder; every error
        /// is swallowed so logging can't stop the update.
        /// </summary>
        private void WriteToLogFile(string strDescription, string strMessage)
        {
            try
            {
                string strFilename = "";
                if (strFilename == "")
                {
                    strFilename = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.FullyQualifiedName);
                }
                string strEXE = Path.GetFileNameWithoutExtension(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.FullyQualifiedName);
                strFilename = Path.Combine(strFilename, strEXE + ".log");

                try
                {
                    FileInfo fi = new FileInfo(strFilename);
                    // Past 1,000,000 bytes, the log becomes the .bak file, replacing any earlier
                    // backup. When no log exists yet, reading Length throws and rotation is
                    // skipped.
                    if (fi.Length > 1000000)
                    {
                        string strBakFile;
                        strBakFile = Path.ChangeExtension(strFilename, ".bak");
                        File.Delete(strBakFile);
                        File.Move(strFilename, strBakFile);
                    }
                }
                catch
                {
                }

                using (StreamWriter sw = new StreamWriter(strFilename, true))
                {
                    // Each record is four lines: local time, description, message and a blank
                    // separator.
                    sw.WriteLine(DateTime.Now.ToString());
                    sw.WriteLine(strDescription);
                    sw.WriteLine(strMessage);
                    sw.WriteLine();
                }
            }
            catch
            {
            }
        }
    }
}
