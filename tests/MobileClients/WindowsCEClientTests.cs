/*
 * Runs the Windows CE client in process through an extern alias, which keeps its own build of the
 * shared forms apart from the other clients' builds. Its entry point, forms and ITHardwareCE are
 * driven on the tests' UI thread. Each test that needs the device first assigns a new ITHardwareCE
 * to the static ITHardwareBase.GlobalHardware. Modal windows are answered by a Dialogs instance
 * that lives inside the OnUiThread call, and its collected texts are copied out so the assertions
 * run on the test thread. The network side stays on loopback: a TcpListener acts as the Bluetooth
 * device, and OmniServerUnderTest serves the program and takes the data.
 */
extern alias ce;

using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MfgBase;
using NorsaTec.ITHardwareBase;
using Tests.Server;
using Xunit;
using static Tests.MobileClients.MobileClient;
using CE = ce::WCE50ClientCore;
using CEShell = ce::RENMETEC;

namespace Tests.MobileClients
{
    // The Windows CE client (WCE50Client.exe, referenced as "ce": it holds its own build of the shared forms):
    // its start, its dialogs and configuration, and its device class ITHardwareCE with the driver plug-ins.
    public class WindowsCEClientTests
    {
        /// <summary>
        /// The path of the module that holds CE.Startup; it is passed to Main, and the first test
        /// checks that Startup.EXEPath reports it back.
        /// </summary>
        static string Exe => typeof(CE.Startup).Assembly.ManifestModule.FullyQualifiedName;

        [Fact]
        public void CollectSwitchOpensTheProgram()
        {
            string file = SaveSurvey("cestart");
            string running = null;
            TestHelpers.OnUiThread(() =>
            {
                using (var dialogs = new Dialogs())
                {
                    // Registered before Main runs; the timer hands the collect form to this
                    // handler once, which records its caption and closes it so that Main can
                    // return.
                    dialogs.On<CEShell.frmCollectData>(f => { running = f.Text; f.Close(); });
                    CE.Startup.Main(new[] { "/C", file }, Exe);
                }
            });
            // The caption is the program name without its .itbx extension.
            Assert.Equal("cestart", running);
            Assert.Equal(Exe, CE.Startup.EXEPath);
        }

        // The driver plug-in that answers on this device (the vendor library on LD_LIBRARY_PATH, as .ci/run sets
        // it) gives the device ID and the scanner; a barcode read by the scanner reaches the registered handler.
        [Fact]
        public void DriverPlugInGivesTheDeviceIdAndReadsABarcode()
        {
            string feed = Path.Combine(TestHelpers.NewFolder(), "scans");
            // A Code39 scan here, against the EAN13 scan in the driver tests, so the symbology
            // mapping is checked for a second value.
            File.WriteAllText(feed, "CODE39\tABC123\n");
            Environment.SetEnvironmentVariable("MFG_DEVICE_SERIAL", "A1B2C3D4");
            Environment.SetEnvironmentVariable("MFG_SCANNER_FEED", feed);
            var scanned = new ManualResetEvent(false);
            BarcodeScannerBase.ScanEventArgs scan = null;
            BarcodeScannerBase scanner = null;
            string deviceId = null;
            TestHelpers.OnUiThread(() =>
            {
                // HardwareScanner can be null when no driver answers; that case is asserted on the
                // test thread rather than thrown on the UI thread.
                ITHardwareBase.GlobalHardware = new CE.ITHardwareCE();
                deviceId = ITHardwareBase.GlobalHardware.DeviceUniqueID;
                scanner = ITHardwareBase.GlobalHardware.HardwareScanner;
                if (scanner != null)
                {
                    scanner.Connect(new Form(), new System.ComponentModel.Container());
                    scanner.RegisterScanEvent(e => { scan = e; scanned.Set(); });
                    scanner.ConfigureScanEngineSymbologies(SymbologyHelpersBase.Symbologies.Any, new SymbologySettingsBaseList());
                    scanner.EnableScanner(true);
                }
            });
            try
            {
                // Checked first, so a missing driver is reported as such and not as a timeout
                // below.
                Assert.NotNull(scanner);
                Assert.Equal("A1B2C3D4", deviceId);
                Assert.True(scanned.WaitOne(20000));
                Assert.Equal("ABC123", scan.Barcode);
                Assert.Equal(SymbologyHelpersBase.Symbologies.Code39, scan.Symbology);
            }
            finally
            {
                TestHelpers.OnUiThread(() => { scanner?.EnableScanner(false); scanner?.Disconnect(); });
            }
        }

        // Delete program asks for the program password: only the right one deletes the program file.
        [Theory]
        [InlineData("p0", true)]
        [InlineData("p1", false)]
        public void DeletingAProgramNeedsTheProgramPassword(string typed, bool kept)
        {
            // The stored program password is p1: typing p0 must keep the file and typing p1 must
            // delete it.
            string file = SaveSurvey("ceprogram", p => p.PwdProgram.DesignValue = "p1");
            string[] messages = null;
            TestHelpers.OnUiThread(() =>
            {
                ITHardwareBase.GlobalHardware = new CE.ITHardwareCE();
                // MessageAnswer defaults to Yes, so the "Delete this program?" question is
                // confirmed in both cases.
                using (var dialogs = new Dialogs())
                using (var delete = new CE.frmDeleteProgram())
                {
                    delete.Show();
                    // Registering after Show still works, because the prompt appears only inside
                    // the selection handler below and the timer finds it then.
                    dialogs.Password<CEShell.frmPasswordPrompt>(typed);
                    // Called directly with a null sender, the way the list control would raise it
                    // after an item is picked.
                    Call(delete, "ucSelectProgram_OnItemSelected", null, new LandaTro.ucSelectProgram.SelectProgramEventArgs("ceprogram", file));
                    messages = dialogs.Messages.ToArray();
                }
            });
            Assert.Equal(kept, File.Exists(file));
            // With the wrong password a second message reports the refusal; with the right one
            // only the question appears.
            Assert.Equal(kept ? new[] { "Delete this program?", "The program was not deleted." } : new[] { "Delete this program?" }, messages);
        }

        // Data out to a Bluetooth device named by its address, through BluetoothSPPCE.
        [Fact]
        public void DataGoesToTheBluetoothDeviceByAddress()
        {
            // Port 0 lets the system choose a free port, which is then written into
            // BLUETOOTH_DEVICES.
            var device = new TcpListener(IPAddress.Loopback, 0);
            device.Start();
            try
            {
                // Each entry has the form name=address=host:port; it is set before the hardware
                // object is created.
                Environment.SetEnvironmentVariable("BLUETOOTH_DEVICES", "Terminal=00:11:22:33:44:55=127.0.0.1:" + ((IPEndPoint)device.LocalEndpoint).Port);
                ITHardwareBase.GlobalHardware = new CE.ITHardwareCE();
                // Accepting starts before the send, so the connection made by SendToBluetoothSPP
                // is taken.
                var accepted = device.AcceptTcpClientAsync();
                Assert.True(ITHardwareBase.GlobalHardware.SendToBluetoothSPP("00:11:22:33:44:55", Encoding.ASCII.GetBytes("LOT 4711\r\n")));
                using (TcpClient link = accepted.Result)
                using (var reader = new StreamReader(link.GetStream()))
                {
                    // ReadToEnd returns only when the sender closes its end, so this also shows
                    // that the link was closed after exactly these bytes.
                    Assert.Equal("LOT 4711\r\n", reader.ReadToEnd());
                }
            }
            finally
            {
                // Stopping in finally frees the port even when an assertion above fails.
                device.Stop();
            }
        }

        // Against the OMNI server: the configuration's server test and client update, /U (load the program) and
        // /D (send its data).
        [Fact]
        public void ProgramIsLoadedFromTheServerAndItsDataSentBack()
        {
            using (var server = new OmniServerUnderTest(41610, Tests.Runtime.Survey.Build("demo")))
            {
                string deviceFile = Path.Combine(server.DeviceFolder, "demo.itbx");
                string[] messages = null;
                TestHelpers.OnUiThread(() =>
                {
                    // ITBDirectory points at the server's device folder, so the loaded program
                    // arrives at deviceFile; the alias and ID are the device identity the server
                    // sees.
                    ITHardwareBase.GlobalHardware = new CE.ITHardwareCE { ITBDirectory = server.DeviceFolder, DeviceAlias = "Truck 1", DeviceUniqueID = "DEV-1" };
                    using (var dialogs = new Dialogs())
                    {
                        using (var config = new CE.frmConfiguration())
                        {
                            config.Show();
                            // The address is typed as host:port, with no scheme.
                            Get<TextBox>(config, "tbOMNIServer").Text = "127.0.0.1:41610";
                            Call(config, "btnTestOmni_Click");
                            // The update check runs on a pool thread; the form closes when it ends.
                            Call(config, "btnUpdate_Click");
                            // Pumps up to 400 × 50 ms = 20 seconds so that the form's close can be
                            // processed, and stops as soon as the form is disposed.
                            for (int i = 0; i < 400 && !config.IsDisposed; i++)
                            {
                                Application.DoEvents();
                                Thread.Sleep(50);
                            }
                        }
                        using (var load = new CE.frmLoadProgram("demo.itbx"))
                        {
                            load.ShowDialog();
                        }
                        messages = dialogs.Messages.ToArray();
                    }
                });
                // The server test shows the server's version; no newer client is on the server for this device.
                Assert.Equal(2, messages.Length);
                Assert.Matches(@"^\d+(\.\d+)+$", messages[0]);
                Assert.Equal("The client is up to date.", messages[1]);
                Assert.Equal(File.ReadAllBytes(server.ProgramFile), File.ReadAllBytes(deviceFile));

                SaveRecord(deviceFile);
                // A count of one before the send gives the zero count at the end its meaning.
                Assert.Equal(1, Records(deviceFile));
                TestHelpers.OnUiThread(() =>
                {
                    using (var send = new CE.frmSendCollectedData(deviceFile))
                    {
                        send.ShowDialog();
                    }
                });
                // Sent and removed from the device.
                Assert.True(ITHardwareBase.GlobalHardware.OmniClient.LastCommunicationSucceeded, ITHardwareBase.GlobalHardware.OmniClient.LastCommunicationErrorText);
                // No records remain, so the data was removed from the device after it was sent.
                Assert.Equal(0, Records(deviceFile));
            }
        }
    }
}
