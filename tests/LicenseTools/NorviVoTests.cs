/*
 * Drives the server configuration tool from xUnit on the shared UI thread, then checks what
 * reaches disk, the registration service and a hosted OMNI server. Window tests go through
 * WithMainWindow, which shows a fresh frmMain, runs the body and then closes the window. Handlers
 * are invoked by name through the fixture's Call, and controls are fetched by field name with Get.
 * Switch tests call the non-public Main directly and read the message boxes through MessageBoxes.
 * The LicenseTools collection puts these tests in one xUnit collection, so they run one after
 * another and not alongside the other classes in it.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenreDor;
using Xunit;
using static Tests.LicenseTools.LicenseToolsFixture;

namespace Tests.LicenseTools
{
    // The server configuration tool (NorviVo): its window's handlers as its controls call them, and its switches.
    [Collection("LicenseTools")]
    public class NorviVoTests
    {
        /// <summary>
        /// The wizard and the unregister switch both submit this serial, and the wizard test then
        /// expects it to remain unregistered.
        /// </summary>
        const string TerminalSerial = "12345678-1234-HACX";     // H: terminal pack, AC: 2 terminals

        /// <summary>
        /// Pump is called after Show so the body meets the window in its shown state, and the body
        /// runs inside the same UI-thread call.
        /// </summary>
        static void WithMainWindow(Action<NorviVo.frmMain> action)
        {
            TestHelpers.OnUiThread(() =>
            {
                var f = new NorviVo.frmMain();
                f.Show();
                Pump();
                // In finally, _bChangesMade is reset to false before Close, so the edits a body
                // made leave no pending-change state behind, and Close and Dispose run even when
                // an assertion in the body throws.
                try { action(f); }
                finally { Field(f, "_bChangesMade", false); f.Close(); f.Dispose(); }
            });
        }

        /// <summary>
        /// GetField with Instance and NonPublic looks only at the object's own type, so a missing
        /// name yields null and SetValue then throws NullReferenceException.
        /// </summary>
        static void Field(object o, string name, object value) =>
            o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(o, value);

        /// <summary>
        /// Invoke takes an object[] of parameters, and its single element is the string[] that Main
        /// receives as args, here holding just the switch.
        /// </summary>
        static void RunSwitch(string sw) => TestHelpers.OnUiThread(() =>
            typeof(NorviVo.frmMain).Assembly.GetType("NorviVo.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { new[] { sw } }));

        /// <summary>
        /// The path joins the server's licence folder with the configuration library's file name;
        /// the device-list test writes this file and deletes it.
        /// </summary>
        static string TerminalsFile => Path.Combine(JalvoVan.ServerCheckRegistration.Instance.GetLicenseFolder(), ConfigUtilityLib.LicenseUtils.LicenseFile);

        [Fact]
        public void ConfigurationSavedByTheToolIsWhatTheServerServes()
        {
            // Configure is called with 41270, and the window then sets the endpoint to port 41272,
            // which is the port hosted and called below, so a successful status call shows that
            // the saved endpoint took effect.
            Configure(41270);
            WithMainWindow(f =>
            {
                Get<TextEdit>(f, "tbEndpointAddress").Text = "http://localhost:41272/";
                Get<TextEdit>(f, "tbClientDownloadAddress").Text = "http://localhost:41273/";
                Get<CheckEdit>(f, "chkRemoteManagement").Checked = true;
                Get<TextEdit>(f, "tbRemoteManagementPassword").Text = "open sesame";
                // The save handler is called directly, and everything after the window closes
                // reads the result from a fresh ServerConfiguration instead of the form.
                Call(f, "btnSave_Click");
            });

            var cfg = new JalvoVan.ServerConfiguration();
            // The stored value equals the hash of the typed text, so the tool saved the password's
            // hash and not the text itself.
            Assert.Equal(cfg.CreateRemoteManagementPasswordHash("open sesame"), cfg.RemoteManagementPassword);
            using (new OmniServerHost(41272))
            {
                JalvoVan.DRAVEVEXOmniServerStatus.OmniServerStatusResponse response;
                var client = Client(41272);
                Assert.Equal(JalvoVan.DRAVEVEXOmniServerStatus.OmniServerStatusReturnCodes.Success,
                    client.OmniServerStatus(out response, Device("Console", "PC1"), new JalvoVan.DRAVEVEXOmniServerStatus.OmniServerStatusRequest()));
                // The client is aborted before the host is disposed at the end of the using block.
                client.Abort();
            }
        }

        [Fact]
        public void ServiceSwitchRunsWithoutTheWindowAndMeetsNoServiceManagerHere()
        {
            // Single fails the test if the switch shows no box or more than one.
            using (var boxes = new MessageBoxes())
            {
                RunSwitch("/STARTUPMODE:0");
                Assert.Contains("no Windows service control manager", boxes.Texts.Single());
            }
            // Open forms are read on the UI thread; no frmMain may remain open once the switch has
            // returned.
            TestHelpers.OnUiThread(() => Assert.Empty(Application.OpenForms.OfType<NorviVo.frmMain>()));
        }

        [Fact]
        public void RegistrationWizardShowsTheRegistrationServiceRefusal()
        {
            TestHelpers.OnUiThread(() =>
            {
                // The wizard is offered only the terminal-pack product, which is the type this
                // serial carries.
                using (var w = new frmRegistrationWizard(new[] { clsRegistrationType.RegistrationTypes.PriroVo4TerminalPack }, true))
                {
                    w.Show();
                    Pump();
                    // Next is a field of the DevExpress WizardControl, and the same button object
                    // is clicked on every page.
                    Button next = Get<Button>(Get<DevExpress.XtraWizard.WizardControl>(w, "wizardRegistration"), "next");
                    next.PerformClick();
                    Get<TextEdit>(w, "txtSerialNumber").Text = TerminalSerial;
                    Pump();
                    // The label is read after Pump, once the typed serial has been handled, and
                    // shows the pack kind and its quantity of 2.
                    Assert.Equal("Client License Pack (Qty: 2)", Get<LabelControl>(w, "lbSerialType").Text);
                    next.PerformClick();
                    Get<TextEdit>(w, "txtEmailAddress").Text = "buyer@example.com";
                    Get<TextEdit>(w, "txtName").Text = "A Buyer";
                    Get<TextEdit>(w, "txtCompanyName").Text = "A Company";
                    Get<ComboBoxEdit>(w, "cbState").SelectedIndex = 0;
                    Get<TextEdit>(w, "txtReseller").Text = "Direct";
                    Pump();
                    // Asserting that Next is enabled before the click makes an incomplete page
                    // fail here and not at the completion page.
                    Assert.True(next.Enabled);
                    next.PerformClick();

                    // The completion page reports the registration service's refusal of this
                    // serial.
                    Assert.Equal("Registration Failed", Get<DevExpress.XtraWizard.CompletionWizardPage>(w, "pageComplete").Text);
                    Assert.Equal("There is a problem with this serial number.", Get<LabelControl>(w, "lbMessageComplete").Text);
                    // bAllowClose is set true before the using block disposes the wizard.
                    Field(w, "bAllowClose", true);
                }
            });
            // After the refusal, this computer holds no registration for the serial.
            Assert.False(new clsRegistration().IsSerialRegistered(clsRegistrationType.RegistrationTypes.PriroVo4TerminalPack, TerminalSerial));
        }

        [Fact]
        public void UnregisterSwitchShowsTheRegistrationServiceRefusal()
        {
            using (var boxes = new MessageBoxes())
            {
                RunSwitch("/UNREGISTERSERIAL:" + TerminalSerial);
                // The refusal must be the only box the switch shows.
                Assert.Equal(new[] { "There was a problem with the serial number you entered!" }, boxes.Texts);
            }
        }

        // No terminal pack is registered here (nothing makes a key): the status lists none, and a refresh asks the
        // registration service, which refuses.
        [Fact]
        public void LicenceStatusListsPacksAndRefreshTakesTheServiceAnswer()
        {
            WithMainWindow(f =>
            {
                // The grid's DataSource is cast to DataTable, and an empty Rows collection means
                // that no pack was listed.
                Call(f, "LoadTerminalPackList");
                Assert.Empty(((DataTable)Get<DevExpress.XtraGrid.GridControl>(f, "gcTerminalPacks").DataSource).Rows);
                Call(f, "btnRefreshSerialPack_Click");
                // The total stays at 0 after the refresh, because the service refused.
                Assert.Equal("0", Get<LabelControl>(f, "lbTotalPacks").Text);
            });
        }

        [Fact]
        public void LicensedDeviceListIsReadThenCleared()
        {
            // Each line has the form device, tab, name and is encrypted on its own with LicensePP
            // followed by "4"; three lines are written so the one-device cap can be seen.
            File.WriteAllLines(TerminalsFile, new[] { "DEV1\tFirst", "DEV2\tSecond", "DEV3\tThird" }
                .Select(l => StringCipher.Encrypt(l, ConfigUtilityLib.LicenseUtils.LicensePP + "4")));
            // The file is deleted in finally so the other tests in the collection start without
            // it.
            try
            {
                WithMainWindow(f =>
                {
                    // as many devices as licensed are listed: without terminal packs, the demo's one
                    DataTable devices = (DataTable)Get<DevExpress.XtraGrid.GridControl>(f, "gcDevices").DataSource;
                    // The first of the three lines is the device that is kept.
                    Assert.Equal(new[] { "DEV1" }, devices.Rows.Cast<DataRow>().Select(r => (string)r["Device"]));

                    Call(f, "btnClearDevices_Click");
                    // Clearing empties the file and keeps it in place, since ReadAllLines would
                    // throw FileNotFoundException on a missing file.
                    Assert.Empty(File.ReadAllLines(TerminalsFile));
                    Assert.Equal("0", Get<LabelControl>(f, "lbTotalDevices").Text);
                });
            }
            finally { File.Delete(TerminalsFile); }
        }
    }
}
