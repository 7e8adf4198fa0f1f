using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ConfigUtilityLib;
using DevExpress.XtraEditors;
using EvneNex;
using JalvoVan;
using Xunit;
using static Tests.ConfigTools.ToolWindow;

namespace Tests.ConfigTools
{
    using DeviceAuthentication = JalvoVan.DeviceAuthentication;

    // Jobs 4-8 of the configuration tools: skin form, client install, deployment override, archive reprocessing,
    // log viewer.
    public class ConfigUtilityLibTests
    {
        [Fact]
        public void SystemMenuItemOpensTheSkinFormWhichSetsTheToolsSkin()
        {
            TestHelpers.OnUiThread(() =>
            {
                using (var form = new Form())
                {
                    form.Show();
                    var menu = new SystemMenuHelper();
                    menu.OnHandleCreated(EventArgs.Empty, form.Handle);
                    string skin = null;
                    // The handler is registered before WndProc is called, so it is already waiting
                    // when the skin form opens during that call.
                    WhenDialog(d =>
                    {
                        var combo = Get<ComboBoxEdit>(d, "cbSkin");
                        // Takes the first skin whose name differs from the current one, so the
                        // asserts below can pass only if the choice was applied. First throws if
                        // the combo lists a single skin.
                        skin = combo.Properties.Items.Cast<object>().Select(o => o.ToString()).First(n => n != combo.Text);
                        combo.SelectedItem = skin;
                        d.Close();
                    }, f => f is frmSkin);
                    Message m = Message.Create(form.Handle, 0x0112, (IntPtr)0x1000, IntPtr.Zero);   // WM_SYSCOMMAND, "Select Skin..."
                    menu.WndProc(ref m);
                    Assert.Equal(skin, DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName);
                    // The chosen skin must also be persisted as the Theme setting under
                    // "ConfigUtilityLib", not only applied to the running process.
                    Assert.Equal(skin, new CustomFormSettings("ConfigUtilityLib").GetCustomFormSetting("Settings", "Theme", ""));
                }
            });
        }

        [Fact]
        public void ClientIsInstalledOnTheDevice()
        {
            string dir = TestHelpers.NewFolder(), device = Path.Combine(dir, "device"), card = Path.Combine(dir, "card"), client = Path.Combine(dir, "Clients", "CE");
            Directory.CreateDirectory(Path.Combine(device, "Windows", "Start Menu"));
            Directory.CreateDirectory(card);
            Directory.CreateDirectory(client);
            // The device registry is kept as a .reg text file. This one holds only a Compact
            // Framework entry and no install of the client yet.
            File.WriteAllText(Path.Combine(device, "Registry.reg"), "REGEDIT4\r\n\r\n[HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\.NetCompactFramework]\r\n\"3.5.7283.0\"=dword:00000001\r\n");
            File.WriteAllText(Path.Combine(client, "ClientConfig.cfgx"), "<ClientConfig><Device><Name>Handheld</Name><DeviceType>918</DeviceType><Mfg>Test</Mfg><OS>Windows CE</OS>" +
                "<ScreenType>1</ScreenType><DefaultInstallPath>\\Program Files\\PriroVo4</DefaultInstallPath><ParentClientID>0</ParentClientID></Device></ClientConfig>");
            File.WriteAllText(Path.Combine(client, "ClientInstaller.ini"), "[Files]\r\nClient.exe=.\r\n[Shortcut]\r\nPriroVo=Client.exe,\\Windows\\Start Menu\r\n");
            File.WriteAllText(Path.Combine(client, "Client.exe"), "client");
            // The persisted selection 918 matches the DeviceType in ClientConfig.cfgx, so the
            // control preselects the Handheld device asserted below.
            new CustomFormSettings("SolviLin").PersistCustomFormSetting("Client", "SelectedClient", "918");

            // The client folders are placed under dir and the current directory is pointed there.
            // The device is a plain folder named by RAPI_DEVICE_FOLDER. Both are process-wide, so
            // the finally block restores them for other tests.
            string oldDir = Environment.CurrentDirectory;
            Environment.CurrentDirectory = dir;
            Environment.SetEnvironmentVariable("RAPI_DEVICE_FOLDER", device);
            try
            {
                TestHelpers.OnUiThread(() =>
                {
                    using (var form = new Form())
                    {
                        var install = new ucClientInstallControl { Dock = DockStyle.Fill };
                        form.Controls.Add(install);
                        form.Show();
                        Assert.Equal("Handheld", Get<ucSelectDevice>(install, "selectDevice").SelectedDevice.DeviceName);
                        var locations = Get<ComboBoxEdit>(install, "cbInstallLocation");
                        // With no install recorded in the device registry, the offered location is
                        // the cfgx DefaultInstallPath marked "(Default)".
                        Assert.Equal("\\Program Files\\PriroVo4 (Default)", locations.Text);
                        Get<SimpleButton>(install, "btnInstallWM").PerformClick();
                        var result = Get<LabelControl>(install, "lbResult");
                        // The install finishes later than the click; the result label only becomes
                        // visible when it ends, waited for up to 60000 ms.
                        Assert.True(Pump(() => result.Visible, 60000));
                        Assert.Equal("Client installed to the device!", result.Text);
                    }
                });
            }
            finally
            {
                Environment.CurrentDirectory = oldDir;
                Environment.SetEnvironmentVariable("RAPI_DEVICE_FOLDER", null);
            }
            Assert.Equal("client", File.ReadAllText(Path.Combine(device, "Program Files", "PriroVo4", "Client.exe")));
            // The shortcut target joins the device folder and file name with the host's separator,
            // so the expected text uses Path.DirectorySeparatorChar.
            Assert.EndsWith("#\"\\Program Files\\PriroVo4" + Path.DirectorySeparatorChar + "Client.exe\"", File.ReadAllText(Path.Combine(device, "Windows", "Start Menu", "PriroVo.lnk")));
            Assert.StartsWith("0\n \\Program Files\\PriroVo4\n", File.ReadAllText(Path.Combine(device, "Windows", "PriroVo4.unload")));
            // .reg strings double their backslashes, hence \\\\Program Files\\\\PriroVo4. Line
            // endings are normalised to \r\n before the search.
            Assert.Contains("[HKEY_LOCAL_MACHINE\\SOFTWARE\\Apps\\PriroVo4]\r\n\"InstallDir\"=\"\\\\Program Files\\\\PriroVo4\"", File.ReadAllText(Path.Combine(device, "Registry.reg")).Replace(Environment.NewLine, "\r\n"));
        }

        // A client put on by the device's own installer: the numeric install flag and the folder, no InstallDir.
        [Fact]
        public void InstallerWrittenFolderIsShownAsTheCurrentInstall()
        {
            string dir = TestHelpers.NewFolder(), device = Path.Combine(dir, "device"), client = Path.Combine(dir, "Clients", "CE");
            Directory.CreateDirectory(device);
            Directory.CreateDirectory(client);
            File.WriteAllText(Path.Combine(device, "Registry.reg"), "REGEDIT4\r\n\r\n[HKEY_LOCAL_MACHINE\\SOFTWARE\\Apps\\PriroVo4]\r\n\"Instl\"=dword:00000001\r\n\"InstlDir\"=\"\\\\Storage Card\\\\PriroVo4\"\r\n");
            File.WriteAllText(Path.Combine(client, "ClientConfig.cfgx"), "<ClientConfig><Device><Name>Handheld</Name><DeviceType>918</DeviceType><Mfg>Test</Mfg><OS>Windows CE</OS>" +
                "<ScreenType>1</ScreenType><DefaultInstallPath>\\Program Files\\PriroVo4</DefaultInstallPath><ParentClientID>0</ParentClientID></Device></ClientConfig>");
            new CustomFormSettings("SolviLin").PersistCustomFormSetting("Client", "SelectedClient", "918");

            string oldDir = Environment.CurrentDirectory;
            Environment.CurrentDirectory = dir;
            Environment.SetEnvironmentVariable("RAPI_DEVICE_FOLDER", device);
            try
            {
                TestHelpers.OnUiThread(() =>
                {
                    using (var form = new Form())
                    {
                        var install = new ucClientInstallControl { Dock = DockStyle.Fill };
                        form.Controls.Add(install);
                        form.Show();
                        // The folder written by the device's installer takes precedence over the
                        // cfgx default and is marked "(Currently Installed)".
                        Assert.Equal("\\Storage Card\\PriroVo4 (Currently Installed)", Get<ComboBoxEdit>(install, "cbInstallLocation").Text);
                    }
                });
            }
            finally
            {
                Environment.CurrentDirectory = oldDir;
                Environment.SetEnvironmentVariable("RAPI_DEVICE_FOLDER", null);
            }
        }

        // An APK already on the phone (a copy made before) is replaced by the new one.
        [Fact]
        public void ApkCopiedAgainReplacesTheOneOnThePhone()
        {
            string dir = TestHelpers.NewFolder(), devices = Path.Combine(dir, "wpd"), phone = Path.Combine(devices, "Phone"), client = Path.Combine(dir, "Clients", "Android");
            Directory.CreateDirectory(phone);
            Directory.CreateDirectory(client);
            File.WriteAllText(Path.Combine(phone, "Client.apk"), "old");
            File.WriteAllText(Path.Combine(client, "ClientConfig.cfgx"), "<ClientConfig><Device><Name>Phone</Name><DeviceType>925</DeviceType><Mfg>Test</Mfg><OS>Android</OS>" +
                "<ScreenType>7</ScreenType><InstallFile>Client.apk</InstallFile><ParentClientID>0</ParentClientID></Device></ClientConfig>");
            File.WriteAllText(Path.Combine(client, "Client.apk"), "new");
            new CustomFormSettings("SolviLin").PersistCustomFormSetting("Client", "SelectedClient", "925");

            string oldDir = Environment.CurrentDirectory;
            Environment.CurrentDirectory = dir;
            // Each subfolder of WPD_DEVICES_FOLDER stands for one connected device, listed by its
            // folder name ("Phone").
            Environment.SetEnvironmentVariable("WPD_DEVICES_FOLDER", devices);
            try
            {
                TestHelpers.OnUiThread(() =>
                {
                    using (var form = new Form())
                    {
                        var install = new ucClientInstallControl { Dock = DockStyle.Fill };
                        form.Controls.Add(install);
                        form.Show();
                        Assert.Equal("Phone", Get<ComboBoxEdit>(install, "cbCopyAPKTo").Text);
                        Get<SimpleButton>(install, "btnAPK").PerformClick();
                        var result = Get<LabelControl>(install, "lbResult");
                        Assert.True(Pump(() => result.Visible, 60000));
                        Assert.Equal("Use a File Manager on the device to execute the APK", result.Text);
                    }
                });
            }
            finally
            {
                Environment.CurrentDirectory = oldDir;
                Environment.SetEnvironmentVariable("WPD_DEVICES_FOLDER", null);
            }
            // The file on the phone must hold the new text "new", not the earlier "old".
            Assert.Equal("new", File.ReadAllText(Path.Combine(phone, "Client.apk")));
        }

        // Each Path=/Files= pair of [AdditionalFiles] adds only its own files.
        [Fact]
        public void EachAdditionalFilesPairAddsOnlyItsOwnFiles()
        {
            string client = TestHelpers.NewFolder();
            Directory.CreateDirectory(Path.Combine(client, "Extra1"));
            Directory.CreateDirectory(Path.Combine(client, "Extra2"));
            File.WriteAllText(Path.Combine(client, "Extra1", "a.txt"), "a");
            File.WriteAllText(Path.Combine(client, "Extra2", "b.txt"), "b");
            File.WriteAllText(Path.Combine(client, "Extra2", "c.dat"), "c");
            // The section repeats the Path and Files keys. Each Files applies only to the Path
            // before it, so b.txt in Extra2 is left out because only *.dat applies there.
            File.WriteAllText(Path.Combine(client, "ClientInstaller.ini"), "[AdditionalFiles]\r\nPath=Extra1\r\nFiles=*.txt\r\nPath=Extra2\r\nFiles=*.dat\r\n");
            // ClientInstallerFile is not public, so it is created by reflection with nonPublic set
            // to true.
            object installer = Activator.CreateInstance(typeof(ucSelectDevice).Assembly.GetType("ConfigUtilityLib.ClientInstallerFile"), true);
            Call(installer, "LoadDeviceClientInstallerFile", new NorsaTec.ITDeviceConfig { ClientFolder = client });
            Assert.Equal(new[] { "a.txt", "c.dat" }, Get<System.Collections.IList>(installer, "listFiles").Cast<object>().Select(f => Get<string>(f, "FileName")));
        }

        // With no device chosen yet, nothing is selected and no selection is announced.
        [Fact]
        public void NoDeviceIsSelectedBeforeOneIsChosen()
        {
            TestHelpers.OnUiThread(() =>
            {
                using (var form = new Form())
                {
                    var select = new ucSelectDevice();
                    form.Controls.Add(select);
                    form.Show();
                    int selected = 0;
                    select.DeviceSelected += (s, e) => selected++;
                    // A fresh settings name per run means no persisted selection, such as the 918
                    // stored by other tests, can preselect a device.
                    select.Initialize("ConfigUtilityLibTests" + Guid.NewGuid().ToString("N"));
                    Assert.Null(select.SelectedDevice);
                    Assert.Equal(0, selected);
                }
            });
        }

        /// <summary>
        /// Saves a new program file whose override password and collected-data file name
        /// (Collected.txt) are checked by the tests below.
        /// </summary>
        static string NewProgram(string password)
        {
            string file = Path.Combine(TestHelpers.NewFolder(), "Job.itbx");
            var program = new ITProgramCore();
            program.OverrideINIPassword.DesignValue = password;
            program.DatabaseName.DesignValue = "Collected.txt";
            Assert.True(program.Save(file, false, out string error), error);
            return file;
        }

        static bool OpenWithPassword(ucDeploymentOverride editor, string file, string password, bool refused = false)
        {
            WhenDialog(d =>
            {
                Get<TextEdit>(d, "tbPassword").Text = password;
                // The refusal message opens during the accept click, so its handler has to be
                // registered before PerformClick.
                if (refused) WhenDialog(m => m.Close(), f => !(f is frmDeploymentOverridePassword));   // the message that the password is not correct
                Get<SimpleButton>(d, "btnAccept").PerformClick();
            }, f => f is frmDeploymentOverridePassword);
            // LoadProgram opens the password dialog itself; the handler registered above answers
            // it.
            return editor.LoadProgram(file);
        }

        [Fact]
        public void DeploymentOverrideIsChangedAndSaved()
        {
            string file = NewProgram("s3cret");
            // The override settings live in an .ini file beside the program with the same base
            // name.
            File.WriteAllText(Path.ChangeExtension(file, "ini"), "[Program]\r\nDownload=old.txt\r\n");
            TestHelpers.OnUiThread(() =>
            {
                using (var form = new Form())
                {
                    var editor = new ucDeploymentOverride { Dock = DockStyle.Fill };
                    form.Controls.Add(editor);
                    form.Show();
                    Assert.True(OpenWithPassword(editor, file, "s3cret"));
                    var settings = Get<MemoEdit>(editor, "tbOverrideSettings");
                    Assert.Equal("[Program]\r\nDownload=old.txt\r\n", settings.Text);
                    settings.Text = "[Program]\r\nDownload=new.txt\r\n";
                    Assert.True(editor.ChangesMade);
                    editor.SaveOverride();
                    // Saving clears ChangesMade, which the edit above had set.
                    Assert.False(editor.ChangesMade);
                }
            });
            Assert.Equal("[Program]\r\nDownload=new.txt\r\n", File.ReadAllText(Path.ChangeExtension(file, "ini")));
        }

        [Fact]
        public void AWrongPasswordOpensNoOverride()
        {
            string file = NewProgram("s3cret");
            TestHelpers.OnUiThread(() =>
            {
                using (var form = new Form())
                {
                    var editor = new ucDeploymentOverride { Dock = DockStyle.Fill };
                    form.Controls.Add(editor);
                    form.Show();
                    // With a wrong password LoadProgram returns false and the editor stays
                    // disabled.
                    Assert.False(OpenWithPassword(editor, file, "guess", refused: true));
                    Assert.False(Get<MemoEdit>(editor, "tbOverrideSettings").Enabled);
                    Assert.False(Get<SimpleButton>(editor, "btnSave").Enabled);
                }
            });
        }

        [Fact]
        public void ArchivedUploadIsProcessedAgain()
        {
            string dir = TestHelpers.NewFolder(), token = Path.Combine(dir, "token");
            // An empty override password; this test opens no password dialog.
            string program = NewProgram("");
            Directory.CreateDirectory(token);
            // The collected database is named after the program (Job.itcdb) and holds a [Job.itc]
            // table, so the archive can be matched to Job.itbx.
            using (var conn = new NorsaTec.SqliteCore.SLConnection("Data Source=" + Path.Combine(token, "Job.itcdb")))
            {
                conn.Open();
                using (var cmd = new NorsaTec.SqliteCore.SLCommand("CREATE TABLE [Job.itc] (UID INTEGER, Name TEXT); INSERT INTO [Job.itc] VALUES (1, 'alpha');", conn))
                    cmd.ExecuteNonQuery();
            }
            var config = new ServerConfiguration { TempUploadPath = Path.Combine(dir, "upload"), ArchivePath = Path.Combine(dir, "archive"), LogFilePath = Path.Combine(dir, "log"), LogLevel = 0 };
            config.AddProgramToList(program);
            ArchiveFiles.ArchiveTokenDirectory(new DeviceAuthentication(), config, token, "token");

            string result = null;
            TestHelpers.OnUiThread(() =>
            {
                using (var form = new Form())
                {
                    var reprocess = new ucReprocessCollectedData { Dock = DockStyle.Fill };
                    form.Controls.Add(reprocess);
                    form.Show();
                    // The private _ServerConfig field is replaced so the control works on this
                    // test's folders.
                    Set(reprocess, "_ServerConfig", config);
                    // Setting the folder text fills lbArchives; exactly the one archive made above
                    // is expected.
                    Get<ButtonEdit>(reprocess, "tbArchiveFolder").Text = config.GetTempArchivePath();
                    var archives = Get<ListBoxControl>(reprocess, "lbArchives");
                    Assert.Equal(1, archives.Items.Count);
                    archives.SetSelected(0, true);
                    Get<SimpleButton>(reprocess, "btnReprocess").PerformClick();
                    result = Get<MemoEdit>(reprocess, "tbResults").Text;
                }
            });
            // The result line names the archive (ending "_token.zip") and the program it was
            // processed for.
            Assert.EndsWith("_token.zip: reprocessed for Job.itbx" + Environment.NewLine, result);
            string log = File.ReadAllText(Directory.GetFiles(config.LogFilePath, "ITSN_*.log").Single());
            Assert.Contains("Collected Data File: " + config.GetTempUploadPath(), log);
            Assert.Contains(",Collected Data Processed", log);
            Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(program), "Collected.txt")));
            // After reprocessing, no folder may be left behind in the temporary upload path.
            Assert.Empty(Directory.GetDirectories(config.GetTempUploadPath()));
        }

        [Fact]
        public void ArchiveWithoutAConfiguredProgramIsReported()
        {
            string dir = TestHelpers.NewFolder(), token = Path.Combine(dir, "token");
            Directory.CreateDirectory(token);
            // An empty Other.itcdb names a program the configuration does not list.
            File.WriteAllText(Path.Combine(token, "Other.itcdb"), "");
            var config = new ServerConfiguration { TempUploadPath = Path.Combine(dir, "upload"), ArchivePath = Path.Combine(dir, "archive") };
            ArchiveFiles.ArchiveTokenDirectory(new DeviceAuthentication(), config, token, "token");
            TestHelpers.OnUiThread(() =>
            {
                using (var reprocess = new ucReprocessCollectedData())
                {
                    Set(reprocess, "_ServerConfig", config);
                    string archive = Directory.GetFiles(config.GetTempArchivePath()).Single();
                    // ReprocessArchive returns the text of the report rather than throwing.
                    Assert.Equal(Path.GetFileName(archive) + ": the server is not configured for the program Other", reprocess.ReprocessArchive(archive));
                }
            });
        }

        // Writes log lines the way the server does, into a folder of their own.
        static ServerConfiguration ServerLog(string dir)
        {
            var config = new ServerConfiguration { LogFilePath = dir, LogLevel = 0 };
            var auth = new DeviceAuthentication { Alias = "dev1", DeviceID = "42", ClientVersion = "1.0", TerminalType = 3 };
            LogActivity.LogEvent(auth, config, LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.DeviceAuthenticated, "Device Authenticated");
            // The detail holds both a semicolon and a comma, so the parser's split rules can be
            // checked.
            LogActivity.LogEvent(auth, config, LogActivity.LogEntryType.Warning, ZalnoLor.LogEntryID.LogEntryIDs.DeviceNotAuthenticated, "first;second, third");
            LogActivity.LogEvent(auth, config, LogActivity.LogEntryType.Error, ZalnoLor.LogEntryID.LogEntryIDs.GeneralUnexpectedException, "failed");
            return config;
        }

        // Shows the log file of the folder, or, with a filter, the file shown after the filter is changed.
        static DataTable ShowLog(ucLogViewer viewer, string dir, Action filter = null)
        {
            var grid = Get<DevExpress.XtraGrid.GridControl>(viewer, "gcLogEntries");
            var files = Get<ListBoxControl>(viewer, "lbFiles");
            // The data source is cleared first, so the wait below sees the new binding and not the
            // previous one.
            grid.DataSource = null;
            if (filter == null)
            {
                Get<ButtonEdit>(viewer, "tbLogFilesFolder").Text = dir;
                // The server writes one file per day, named ITSN_ followed by the date as
                // yyyyMMdd.
                Assert.Equal(new[] { "ITSN_" + DateTime.Now.ToString("yyyyMMdd") + ".log" }, files.Items.Cast<object>().Select(o => o.ToString()));
                files.SelectedIndex = 0;
            }
            else
                filter();
            Assert.True(Pump(() => grid.DataSource != null));
            return (DataTable)grid.DataSource;
        }

        static ucLogViewer NewViewer(Form form)
        {
            var viewer = new ucLogViewer { Dock = DockStyle.Fill };
            form.Controls.Add(viewer);
            form.Show();
            // The viewer sets its own folder (the server's log folder) once after loading, and binds its first (empty) read.
            Assert.True(Pump(() => !Get<Timer>(viewer, "timerInitialLoad").Enabled && Get<DevExpress.XtraGrid.GridControl>(viewer, "gcLogEntries").DataSource != null));
            return viewer;
        }

        [Fact]
        public void LogViewerListsTheServersLogFilesAndFiltersThem()
        {
            string dir = TestHelpers.NewFolder();
            ServerLog(dir);
            TestHelpers.OnUiThread(() =>
            {
                using (var form = new Form())
                {
                    var viewer = NewViewer(form);
                    Assert.Equal(3, ShowLog(viewer, dir).Rows.Count);

                    DataTable rows = ShowLog(viewer, dir, () => Get<CheckEdit>(viewer, "chkLogLevelWarning").Checked = false);
                    Assert.Equal(new[] { "Info", "Error" }, rows.Rows.Cast<DataRow>().Select(r => (string)r["EntryType"]));

                    var types = Get<CheckedComboBoxEdit>(viewer, "cmbEventType");
                    string id = ((int)ZalnoLor.LogEntryID.LogEntryIDs.GeneralUnexpectedException).ToString();
                    rows = ShowLog(viewer, dir, () => types.EditValue = id);
                    Assert.Equal(new[] { "failed" }, rows.Rows.Cast<DataRow>().Select(r => (string)r["Detail"]));

                    rows = ShowLog(viewer, dir, () => Get<TimeEdit>(viewer, "dtpStartTime").EditValue = DateTime.Now.AddHours(1));
                    // After 23:00 an hour later falls on the next day, so the empty result is only
                    // asserted before then.
                    if (DateTime.Now.Hour < 23) Assert.Empty(rows.Rows);   // every line is earlier in the day
                }
            });
        }

        [Fact]
        public void LogLinesAreParsedIntoTheirFields()
        {
            string dir = TestHelpers.NewFolder();
            ServerLog(dir);
            // A line with too few fields and a blank line are appended; the count of 3 below shows
            // both are dropped.
            File.AppendAllText(Directory.GetFiles(dir).Single(), "2020/01/01 10:00:00.000,too,short\r\n\r\n");
            TestHelpers.OnUiThread(() =>
            {
                using (var form = new Form())
                {
                    // Row 1 is the warning, the second line written by ServerLog.
                    DataRow row = ShowLog(NewViewer(form), dir).Rows[1];
                    // DeviceID, TerminalType and EntryID are parsed as numbers, so boxed ints are
                    // compared, not strings.
                    Assert.Equal(42, row["DeviceID"]);
                    Assert.Equal("dev1", row["Alias"]);
                    Assert.Equal(3, row["TerminalType"]);
                    Assert.Equal("1.0", row["ClientVersion"]);
                    Assert.Equal("Warning", row["EntryType"]);
                    Assert.Equal((int)ZalnoLor.LogEntryID.LogEntryIDs.DeviceNotAuthenticated, row["EntryID"]);
                    // The detail's own commas are kept, its semicolons start new lines; the short line is dropped.
                    Assert.Equal("first" + Environment.NewLine + "second, third", row["Detail"]);
                    Assert.Equal(3, row.Table.Rows.Count);
                }
            });
        }
    }
}
