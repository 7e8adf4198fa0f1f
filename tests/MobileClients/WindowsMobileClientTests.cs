/*
 * Drives the Windows Mobile client's forms and its ITHardwareWM5 device class on the shared UI
 * thread. Each test assigns ITHardwareBase.GlobalHardware before the client code runs. A Dialogs
 * instance is opened before any code that raises a modal window, so its timer can answer message
 * boxes and password prompts. Programs come from SaveSurvey in a new folder. Results are checked
 * after the UI work returns, through CollectedDataSQLite, files on disk, or values captured in the
 * lambdas. The camera image and the Bluetooth devices are set through the CAMERA_IMAGE and
 * BLUETOOTH_DEVICES environment variables.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using EvneNex;
using EvneNex.CollectedData;
using EvneNex.ValidationFiles;
using MfgBase;
using NorsaTec.ITHardwareBase;
using RENMETEC;
using Tests.Runtime;
using WCE50ClientCore;
using Xunit;
using static Tests.MobileClients.MobileClient;
using ucCollectData = LandaTro.ucCollectData.ucCollectData;

namespace Tests.MobileClients
{
    // The Windows Mobile client (RENMETEC.exe): its shell forms, WCE50ClientCore's dialogs and its device
    // class ITHardwareWM5, with the stand-ins (camera image file, Bluetooth over TCP).
    public class WindowsMobileClientTests
    {
        [Fact]
        public void ProgramChosenOnTheMainScreenRunsThroughItsPromptsAndSavesARecord()
        {
            string file = SaveSurvey("survey");
            string[] messages = null;
            TestHelpers.OnUiThread(() =>
            {
                // GlobalHardware is static, so each test assigns a fresh ITHardwareWM5 and does
                // not inherit the device from an earlier test.
                ITHardwareBase.GlobalHardware = new ITHardwareWM5();
                using (var dialogs = new Dialogs())
                using (var main = new frmMain(new string[0]))
                {
                    main.Show();
                    // The handler is registered before the item is selected so it is waiting when
                    // frmCollectData opens, and Dialogs hands that form to it only once.
                    dialogs.On<frmCollectData>(f =>
                    {
                        var uc = Get<ucCollectData>(f, "ucCollectData");
                        ITProgramCore prog = uc.Program;
                        // The taps follow the program's order: Ok and Go on P1, then Done on P2;
                        // closing f then ends the collect window.
                        Survey.Tap(uc, Survey.Element(prog, "P1", "Ok"));
                        Survey.Tap(uc, Survey.Element(prog, "P1", "Go"));
                        Survey.Tap(uc, Survey.Element(prog, "P2", "Done"));
                        f.Close();
                    });
                    // The handler receives the arguments the program list raises: the program's
                    // name and its .itbx path.
                    Call(main, "ucSelectProgram_OnItemSelected", null, new LandaTro.ucSelectProgram.SelectProgramEventArgs("survey", file));
                    messages = dialogs.Messages.ToArray();
                }
            });

            // The unregistered program's notice (the licence check) is shown and the program still runs.
            Assert.Equal(new[] { "This program is not registered." }, messages);
            // One record is saved, and its P1.Ok value is stored as "Y".
            Assert.Equal(1, Records(file));
            Assert.Equal("Y", new CollectedDataSQLite().LastCollect(null, "survey", Path.GetDirectoryName(file), "P1.Ok"));
        }

        // Program.Main's switches: "/<letter> <argument>" (the letter in either case) starts that job, anything
        // else the main screen.
        [Theory]
        [InlineData("/C", true, "frmCollectData")]
        [InlineData("/c", true, "frmCollectData")]
        [InlineData("/C", false, "frmMain")]
        [InlineData("/X", true, "frmMain")]
        [InlineData("C", true, "frmMain")]
        public void SwitchesPickTheJob(string flag, bool withProgram, string expected)
        {
            string file = SaveSurvey("switch");
            string opened = null;
            // Without a program the arguments are just the flag, which leads to frmMain even for
            // /C.
            string[] args = withProgram ? new[] { flag, file } : new[] { flag };
            TestHelpers.OnUiThread(() =>
            {
                using (var dialogs = new Dialogs())
                {
                    // On<Form> matches any form, and because Dialogs removes a handler after its
                    // first use, only the first form to appear is recorded and closed.
                    dialogs.On<Form>(f => { opened = f.GetType().Name; f.Close(); });
                    // Main is non-public and static, and it takes the argument array as its only
                    // parameter.
                    typeof(frmMain).Assembly.GetType("RENMETEC.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { args });
                }
            });
            // For example, "C" without the slash and "/X" with a program both give frmMain.
            Assert.Equal(expected, opened);
        }

        // Configuration opens after the utilities password, or at once when there is none.
        [Theory]
        [InlineData("123", "999", false)]
        [InlineData("123", "123", true)]
        [InlineData("", null, true)]
        public void ConfigurationNeedsTheUtilitiesPassword(string utilitiesPassword, string typed, bool opens)
        {
            bool opened = false;
            TestHelpers.OnUiThread(() =>
            {
                ITHardwareBase.GlobalHardware = new ITHardwareWM5();
                // In the third case the utilities password is empty and the typed text is null,
                // and the configuration is expected to open either way.
                ITHardwareBase.GlobalHardware.UtilitiesPassword = utilitiesPassword;
                using (var dialogs = new Dialogs())
                using (var main = new frmMain(new string[0]))
                {
                    main.Show();
                    // Both handlers are armed before the menu click, the prompt first and then the
                    // form it leads to, and each is used once.
                    dialogs.Password<frmPasswordPrompt>(typed).On<RENMETEC.frmConfiguration>(f => { opened = true; f.Close(); });
                    Call(main, "mnuConfiguration_Click");
                }
            });
            Assert.Equal(opens, opened);
        }

        [Fact]
        public void ServerAddressIsReadFromAQrCodeByTheCamera()
        {
            // CAMERA_IMAGE names the image file the camera reads, here a QR code holding a server
            // address.
            Environment.SetEnvironmentVariable("CAMERA_IMAGE", ImageOf("QR_CODE", "127.0.0.1:41611"));
            string address = null;
            TestHelpers.OnUiThread(() =>
            {
                ITHardwareBase.GlobalHardware = new ITHardwareWM5();
                using (var config = new RENMETEC.frmConfiguration())
                {
                    config.Show();
                    // The QR button's handler puts the decoded text into tbOMNIServer.
                    Call(config, "pbExternalQR_Click");
                    address = Get<TextBox>(config, "tbOMNIServer").Text;
                }
            });
            Assert.Equal("127.0.0.1:41611", address);
        }

        // Delete data asks for the program's collect password: only the right one deletes the data file.
        [Theory]
        [InlineData("c0", true, "The data was not deleted.")]
        [InlineData("c1", false, null)]
        public void DeletingDataNeedsTheCollectPassword(string typed, bool kept, string message)
        {
            // The collect password is c1, so typing c0 must keep the data file.
            string file = SaveSurvey("locked", p => p.PwdCollect.DesignValue = "c1");
            // The record is saved on the test thread with a base ITHardwareBase; the WM5 device is
            // assigned only for the forms.
            ITHardwareBase.GlobalHardware = new ITHardwareBase();
            SaveRecord(file);
            string[] messages = null;
            TestHelpers.OnUiThread(() =>
            {
                ITHardwareBase.GlobalHardware = new ITHardwareWM5();
                using (var dialogs = new Dialogs())
                using (var delete = new frmDeleteData())
                {
                    delete.Show();
                    dialogs.Password<frmPasswordPrompt>(typed);
                    Call(delete, "ucSelectProgram_OnItemSelected", null, new LandaTro.ucSelectProgram.SelectProgramEventArgs("locked", file));
                    messages = dialogs.Messages.ToArray();
                }
            });
            // The data file sits beside the program with the .itcdb extension and disappears only
            // after the right password.
            Assert.Equal(kept, File.Exists(Path.ChangeExtension(file, "itcdb")));
            // The confirmation is always asked and Dialogs answers it with its default Yes; the
            // refusal message follows only after a wrong password.
            Assert.Equal(new[] { "Delete the collected data file?", message }.Where(m => m != null), messages);
        }

        [Fact]
        public void ShortcutStartsTheClientWithTheProgram()
        {
            string file = SaveSurvey("shortcut");
            // Both folders are captured before the working folder is changed, so finally can
            // restore it even if the UI work throws.
            string folder = TestHelpers.NewFolder(), before = Environment.CurrentDirectory;
            try
            {
                // The Start menu folder (none here: the working folder) gets "<program name>.lnk".
                Environment.CurrentDirectory = folder;
                TestHelpers.OnUiThread(() =>
                {
                    ITHardwareBase.GlobalHardware = new ITHardwareWM5();
                    using (var main = new frmMain(new string[0]))
                    {
                        main.Show();
                        var list = Get<LandaTro.ucSelectProgram.ucSelectProgram>(main, "ucSelectProgram");
                        list.LoadProgramListFromFileSystem(Path.GetDirectoryName(file));
                        // The item under a right click (it selects without opening the program).
                        Set(list, "_SelectedIndex", 0);
                        Call(main, "menuItemShortcut_Click");
                    }
                });
            }
            finally
            {
                Environment.CurrentDirectory = before;
            }
            string exe = typeof(frmMain).Assembly.ManifestModule.FullyQualifiedName;
            // The shortcut gives the program by file name only, after the same /C switch that the
            // switch test uses.
            string command = exe + " /C shortcut.itbx";
            // The file holds the command's length, then '#', then the command; with a 30-character
            // exe path, 30 + 17 for " /C shortcut.itbx" gives "47#" followed by the command.
            Assert.Equal((exe.Length + " /C shortcut.itbx".Length) + "#" + command, File.ReadAllText(Path.Combine(folder, "shortcut.lnk")).TrimEnd());
        }

        [Fact]
        public void CameraTakesAPictureWhenEnterIsPressed()
        {
            Environment.SetEnvironmentVariable("CAMERA_IMAGE", ImageOf("QR_CODE", "picture"));
            string picture = Path.Combine(TestHelpers.NewFolder(), "picture.jpg");
            bool captured = false, called = false;
            TestHelpers.OnUiThread(() =>
            {
                ITHardwareBase.GlobalHardware = new ITHardwareWM5();
                using (var dialogs = new Dialogs())
                {
                    // Enter ('\r') is sent to the capture window's key handler, which takes the
                    // picture.
                    dialogs.On<frmImageCapture>(f => Call(f, "frmImageCapture_KeyPress", f, new KeyPressEventArgs('\r')));
                    // 320 is the size asked for, which the saved JPEG's longer side is checked
                    // against below; the callback sets called.
                    ITHardwareBase.GlobalHardware.CameraImageCapture.CaptureImage(320, picture, () => called = true);
                    captured = ITHardwareBase.GlobalHardware.CameraImageCapture.ImageCaptured;
                }
            });
            Assert.True(captured);
            Assert.True(called);
            using (var image = new Bitmap(picture))
            {
                Assert.Equal(ImageFormat.Jpeg.Guid, image.RawFormat.Guid);
                // Only the longer side is checked, so the result's aspect is not asserted.
                Assert.Equal(320, Math.Max(image.Width, image.Height));
            }
        }

        [Fact]
        public void CameraScannerReadsTheBarcodeInView()
        {
            Environment.SetEnvironmentVariable("CAMERA_IMAGE", ImageOf("CODE_128", "LOT-4711"));
            BarcodeScannerBase.ScanEventArgs scan = null;
            TestHelpers.OnUiThread(() =>
            {
                ITHardwareBase.GlobalHardware = new ITHardwareWM5();
                BarcodeScannerBase camera = ITHardwareBase.GlobalHardware.ZXingScanner;
                // Only Code 128 is enabled, matching the symbology written into the image.
                camera.ConfigureScanEngineSymbologies(SymbologyHelpersBase.Symbologies.Code128, null);
                camera.RegisterScanEvent(e => scan = e);
                // scan is read right after OnUiThread returns, so the event must be raised during
                // ActivateScanner.
                camera.ActivateScanner();
            });
            Assert.Equal("LOT-4711", scan.Barcode);
            Assert.Equal(SymbologyHelpersBase.Symbologies.Code128, scan.Symbology);
        }

        // Printing to a Bluetooth printer found by its name (discovery), through BluetoothSPPWM.
        [Fact]
        public void PrintDataGoesToTheBluetoothPrinterByName()
        {
            // Port 0 lets the system choose a free port, which is read back from LocalEndpoint for
            // the device list.
            var printer = new TcpListener(IPAddress.Loopback, 0);
            printer.Start();
            try
            {
                // An entry has the form name=address=host:port, which routes the device named
                // "Printer 2" to this listener.
                Environment.SetEnvironmentVariable("BLUETOOTH_DEVICES", "Printer 2=00:11:22:AA:BB:CC=127.0.0.1:" + ((IPEndPoint)printer.LocalEndpoint).Port);
                ITHardwareBase.GlobalHardware = new ITHardwareWM5();
                // The accept is started before the send so the listener takes the connection when
                // the client dials.
                var accepted = printer.AcceptTcpClientAsync();
                Assert.True(ITHardwareBase.GlobalHardware.SendToBluetoothSPP("Printer 2", Encoding.ASCII.GetBytes("! 0 200 200 210 1\r\nPRINT\r\n")));
                // A name that is not in the device list returns false.
                Assert.False(ITHardwareBase.GlobalHardware.SendToBluetoothSPP("Printer 3", Encoding.ASCII.GetBytes("lost")));
                using (TcpClient link = accepted.Result)
                using (var reader = new StreamReader(link.GetStream()))
                {
                    // ReadToEnd returns only when the sender closes the connection, so the whole
                    // payload has arrived.
                    Assert.Equal("! 0 200 200 210 1\r\nPRINT\r\n", reader.ReadToEnd());
                }
            }
            finally
            {
                // The listener is stopped in finally, even when an assertion fails.
                printer.Stop();
            }
        }

        // Leaving a program asks for its exit password: a wrong one keeps the program running.
        [Theory]
        [InlineData("x0", false)]
        [InlineData("x1", true)]
        public void LeavingAProgramNeedsItsExitPassword(string typed, bool closes)
        {
            string file = SaveSurvey("exit", p => p.PwdExit.DesignValue = "x1");
            bool closed = false, closedByPassword = false;
            string[] messages = null;
            TestHelpers.OnUiThread(() =>
            {
                ITHardwareBase.GlobalHardware = new ITHardwareWM5();
                using (var dialogs = new Dialogs())
                using (var collect = new frmCollectData(file))
                {
                    // FormClosed sets closed, so reading it right after Close shows whether the
                    // password let the form go.
                    collect.FormClosed += (s, e) => closed = true;
                    collect.Show();
                    dialogs.Password<frmPasswordPrompt>(typed);
                    // Close raises the exit-password prompt, which Dialogs answers with the typed
                    // text.
                    collect.Close();
                    closedByPassword = closed;
                    messages = dialogs.Messages.ToArray();
                    // The program's own way out without the password, to end the test.
                    if (!closed) Call(collect, "ShutdownDataCollection", false, false);
                }
            });
            Assert.Equal(closes, closedByPassword);
            // The not-registered notice comes first in both cases, and a wrong password adds
            // "Incorrect password.".
            Assert.Equal(closes ? new[] { "This program is not registered." } : new[] { "This program is not registered.", "Incorrect password." }, messages);
        }
    }
}
