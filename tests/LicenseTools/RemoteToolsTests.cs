/*
 * Exercises the two client tools that call a running OMNI server: the remote registration wizard
 * and the status viewer. Tests host a server on their own port with OmniServerHost and build
 * clients with the fixture's Client. The wizard type is loaded by name from the tool's assembly
 * and filled through its private fields, so AttemptRegistration runs without stepping through the
 * pages. Windows are created and read on the shared UI thread. Background work is awaited from the
 * test thread with WaitFor, which pumps the UI thread on each try.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenreDor;
using Xunit;
using static Tests.LicenseTools.LicenseToolsFixture;

namespace Tests.LicenseTools
{
    // The tools that call a running OMNI server: remote registration (MelleLix) and the status viewer (BririFen).
    [Collection("LicenseTools")]
    public class RemoteToolsTests
    {
        // MelleLix's wizard after its pages were filled in: registers through the server's remote management.
        static string RegisterRemotely(int port, string password)
        {
            // message is assigned inside the UI-thread lambda and returned afterwards, so the
            // lambda must have finished when OnUiThread returns.
            string message = null;
            TestHelpers.OnUiThread(() =>
            {
                Type wizardType = typeof(MelleLix.frmMain).Assembly.GetType("MelleLix.frmRemoteRegistrationWizard");
                var client = Client(port);
                // The wizard is built through Activator with the product list, the client and the
                // password the caller passed.
                using (var w = (Form)Activator.CreateInstance(wizardType, new object[] { new[] { clsRegistrationType.RegistrationTypes.PriroVo4TerminalPack }, client, password }))
                {
                    w.Show();
                    Pump();
                    // Each entry has the form field=value and is split on '='; none of the values
                    // contains '=', so element 1 is the whole value.
                    foreach (var f in new[] { "_RegistrationSerialNumber=12345678-1234-HACX", "_RegistrationEmail=buyer@example.com", "_RegistrationName=A Buyer",
                                              "_RegistrationCompany=A Company", "_RegistrationState=AL", "_RegistrationCountry=US", "_RegistrationReseller=Direct" })
                        wizardType.GetField(f.Split('=')[0], System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(w, f.Split('=')[1]);
                    // AttemptRegistration is called directly, and the outcome is read from the
                    // completion label.
                    Call(w, "AttemptRegistration");
                    message = Get<LabelControl>(w, "lbMessageComplete").Text;
                    // bAllowClose is set true before the using block disposes the wizard.
                    wizardType.GetField("bAllowClose", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(w, true);
                }
                // The client is aborted on the UI thread, after the wizard that used it has been
                // disposed.
                client.Abort();
            });
            return message;
        }

        [Fact]
        public void RemoteRegistrationReachesTheRegistrationServiceThroughTheServer()
        {
            // The server is configured with "remote pw", so the first call passes the server's
            // password check and the second, with "guess", is stopped there.
            Configure(41274, "remote pw");
            using (new OmniServerHost(41274))
            {
                // With the right password the request reaches the registration service, and the
                // service's refusal of the serial comes back as the wizard's message.
                Assert.Equal("There is a problem with this serial number.", RegisterRemotely(41274, "remote pw"));
                Assert.Equal("The Remote Management password is incorrect!", RegisterRemotely(41274, "guess"));
            }
        }

        [Fact]
        public void RegistrationWizardCancelAsksAndYesClosesIt()
        {
            TestHelpers.OnUiThread(() =>
            {
                Type wizardType = typeof(MelleLix.frmMain).Assembly.GetType("MelleLix.frmRemoteRegistrationWizard");
                // This test hosts no server on 41279; only the cancel confirmation is exercised.
                var client = Client(41279);
                var w = (Form)Activator.CreateInstance(wizardType, new object[] { new[] { clsRegistrationType.RegistrationTypes.PriroVo4TerminalPack }, client, "pw" });
                w.Show();
                Pump();
                Button cancel = Get<Button>(Get<DevExpress.XtraWizard.WizardControl>(w, "wizardRegistration"), "cancel");
                // No comes first and keeps the wizard open for the second round; Yes then closes
                // it, and the reverse order would leave nothing to cancel.
                foreach (string answer in new[] { "No", "Yes" })
                {
                    // The answer is registered before the click so that it is already in place
                    // when the confirmation appears during PerformClick.
                    ConfigTools.ToolWindow.WhenDialog(f => Designer.DesignerWindow.PressButton(f, answer));
                    cancel.PerformClick();
                    Pump();
                    // Visible must be true after No and false after Yes.
                    Assert.Equal(answer == "No", w.Visible);
                }
                client.Abort();
            });
        }

        [Fact]
        public void ToolsCallsPostNothingToTheCallingThreadsSynchronizationContext()
        {
            Configure(41278);
            using (new OmniServerHost(41278))
            {
                var client = Client(41278);
                JalvoVan.DRAVEVEXOmniServerStatus.OmniServerStatusResponse status;
                // The status call runs inside PostsDuringCalls, and its count must be 0.
                Assert.Equal(0, Server.RemoteCallsTests.PostsDuringCalls(() => client.OmniServerStatus(out status, Device("Console", "PC-1"), new JalvoVan.DRAVEVEXOmniServerStatus.OmniServerStatusRequest())));
                client.Abort();
            }
        }

        [Fact]
        public void StatusViewerShowsProgramsConnectionsAndUptime()
        {
            // An empty file in a new folder gives the server a program named Inventory.itbx to
            // list.
            string program = Path.Combine(TestHelpers.NewFolder(), "Inventory.itbx");
            File.WriteAllText(program, "");
            // Configure is given the program's path, and its returned configuration is what
            // InitializePrograms reads.
            JalvoVan.ServerConfiguration cfg = Configure(41276, null, program);
            // The server program registers its programs for the status counts when it starts.
            JalvoVan.GlobalStatus.Instance.InitializePrograms(cfg);
            using (new OmniServerHost(41276))
            {
                var client = Client(41276);
                JalvoVan.DRAVEVEXOmniLoadProgram.OmniLoadProgramResponse loaded;
                // Loading the program as "Truck 12" gives the status a connection and a last alias
                // to show; the call's result is not checked.
                client.OmniLoadProgram(out loaded, Device("Truck 12", "DEV-STATUS"), new JalvoVan.DRAVEVEXOmniLoadProgram.OmniLoadProgramRequest { ProgramName = "Inventory.itbx" });
                client.Abort();

                BririFen.frmMain status = null;
                BririFen.ucServerStatus page = null;
                System.Data.DataTable rows = null;
                TestHelpers.OnUiThread(() =>
                {
                    status = new BririFen.frmMain();
                    page = Get<BririFen.ucServerStatus>(status, "ucServerStatus1");
                    Get<ButtonEdit>(page, "tbServer").Text = "localhost:41276";
                    status.Show();
                    // _Data is the page's own table, and the test thread reads it only inside
                    // OnUiThread.
                    rows = Get<System.Data.DataTable>(page, "_Data");
                });
                // Polls until the table holds one row whose Connections value is the string "1",
                // pumping the UI thread on each try so that the page's updates are applied.
                Assert.True(TestHelpers.WaitFor(() => { string s = null; TestHelpers.OnUiThread(() => { Pump(); s = rows.Rows.Count == 1 ? (string)rows.Rows[0]["Connections"] : null; }); return s == "1"; }));

                TestHelpers.OnUiThread(() =>
                {
                    Assert.Equal("Inventory.itbx", rows.Rows[0]["ProgramName"]);
                    Assert.Equal("Truck 12", rows.Rows[0]["LastAlias"]);
                    Assert.Equal("Connected to: http://localhost:41276", Get<LabelControl>(page, "lbConnectedTo").Text);
                    // The uptime is days, then two-digit hours and minutes, for example "0d 00h
                    // 01m".
                    Assert.Matches(@"^\d+d \d\dh \d\dm$", Get<LabelControl>(page, "lbProgramUptime").Text);
                    // OnNavigateFrom is what lets the page's background thread finish.
                    page.OnNavigateFrom();
                });
                // The page's polling thread is let finish before the window and the server go.
                System.Threading.Thread poll = Get<System.Threading.Thread>(page, "_thrdBackground");
                // WaitFor keeps pumping the UI thread while it waits for the poll thread to stop.
                Assert.True(TestHelpers.WaitFor(() => { TestHelpers.OnUiThread(Pump); return !poll.IsAlive; }));
                // Close is passed as the action, so the window closes on the UI thread while the
                // server is still hosted.
                TestHelpers.OnUiThread(status.Close);
            }
        }
    }
}
