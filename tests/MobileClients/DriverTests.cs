/*
 * Loads each driver assembly by file name from beside the test assembly, gets its factory from the
 * static CreateClassFactory, and drives the device-info and scanner objects on the UI thread, with
 * the serial and the scans supplied through process environment variables. Results come back to
 * the test thread through captured locals and a ManualResetEvent, so every assertion runs after
 * the UI work has returned. The last test uses reflection on the Honeywell wrapper's private
 * static members to check that converting a symbology to its code and back gives that symbology's
 * table entry.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MfgBase;
using Xunit;

namespace Tests.MobileClients
{
    // Each device driver plug-in through its own ClassFactory (found as the clients' loader finds it) on its
    // vendor library's stand-in (bin/devices/<vendor> on LD_LIBRARY_PATH, as .ci/run sets it): the serial
    // number, and a barcode fed to the scanner arrives with its symbology mapped to MfgBase's name.
    public class DriverTests
    {
        /// <summary>
        /// Each name is used twice: as the dll file name and as the namespace of its ClassFactory.
        /// </summary>
        [Theory]
        [InlineData("MfgMotorolaNativeWCE50")]
        [InlineData("MfgHoneywellNative")]
        [InlineData("MfgIntermecNativeWM")]
        public void DriverGivesTheSerialAndReadsABarcodeWithItsSymbology(string driver)
        {
            string feed = Path.Combine(TestHelpers.NewFolder(), "scans");
            // One tab-separated line, symbology name then data; the test expects exactly this pair
            // back from the scan event.
            File.WriteAllText(feed, "EAN13\t4006381333931\n");
            // These variables are process-wide and stay set after the test; the CE client test
            // sets the same two.
            Environment.SetEnvironmentVariable("MFG_DEVICE_SERIAL", "A1B2C3D4");
            Environment.SetEnvironmentVariable("MFG_SCANNER_FEED", feed);
            // The callback writes scan before Set, so the test thread can read scan once WaitOne
            // returns true.
            var scanned = new ManualResetEvent(false);
            BarcodeScannerBase.ScanEventArgs scan = null;
            BarcodeScannerBase scanner = null;
            string serial = null;
            TestHelpers.OnUiThread(() =>
            {
                string file = Path.Combine(Path.GetDirectoryName(typeof(DriverTests).Assembly.Location), driver + ".dll");
                // Assembly.GetType returns null for a missing type, so a wrong driver name fails
                // here with a NullReferenceException instead of a failed assertion.
                var factory = (ClassFactoryBase)Assembly.LoadFrom(file).GetType(driver + ".ClassFactory")
                    .GetMethod("CreateClassFactory", BindingFlags.Public | BindingFlags.Static).Invoke(null, null);
                // The out argument writes straight into the captured local that is checked after
                // the UI work.
                factory.GetDeviceInfoClass().GetSerialNumber(out serial);
                scanner = factory.GetScannerClass();
                scanner.Connect(new Form(), new System.ComponentModel.Container());
                scanner.RegisterScanEvent(e => { scan = e; scanned.Set(); });
                // Asks for every symbology, with an empty list of per-symbology settings.
                scanner.ConfigureScanEngineSymbologies(SymbologyHelpersBase.Symbologies.Any, new SymbologySettingsBaseList());
                scanner.EnableScanner(true);
            });
            try
            {
                Assert.Equal("A1B2C3D4", serial);
                // Waits up to 20 seconds; if it times out, the assertion fails before scan, still
                // null, is dereferenced.
                Assert.True(scanned.WaitOne(20000));
                Assert.Equal("4006381333931", scan.Barcode);
                Assert.Equal(SymbologyHelpersBase.Symbologies.EAN13, scan.Symbology);
            }
            finally
            {
                // The null checks cover a failure that happens before GetScannerClass has assigned
                // scanner.
                TestHelpers.OnUiThread(() => { scanner?.EnableScanner(false); scanner?.Disconnect(); });
            }
        }

        // Each Honeywell symbology's decoder code ID reads back as that symbology (0: it has none).
        [Fact]
        public void HoneywellCodeIdReadsBackAsItsSymbology()
        {
            Type wrapper = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(typeof(DriverTests).Assembly.Location), "MfgHoneywellNative.dll"))
                .GetType("MfgHoneywellNative.ScannerWrapper");
            Func<string, object, object> call = (name, arg) => wrapper.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new[] { arg });
            // Entry i of the table is the symbology for index i, so each index is cast to a
            // Symbologies value, converted to a Honeywell code, and converted back.
            var names = (SymbologyHelpersBase.Symbologies[])wrapper.GetField("_SymIdToSymbology", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            for (int sym = 0; sym < names.Length; sym++)
            {
                byte code = (byte)call("ConvertSymbologyToHoneywell", (SymbologyHelpersBase.Symbologies)sym);
                // Code 0 means that symbology has no Honeywell code, so there is nothing to read
                // back.
                if (code != 0)
                    Assert.Equal(names[sym], call("ConvertHoneywellSymbology", code));
            }
        }
    }
}
