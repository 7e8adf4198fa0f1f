using System;
using System.IO;
using System.Net;
using EvneNex;
using NorsaTec.ITHardwareBase;
using Xunit;
using static Tests.Server.OmniServerUnderTest;

namespace Tests.Server
{
    // The device's small questions to the server (program and server versions, the clock, a SQL value), the client
    // update for its terminal type and the download page of the device installers.
    public class RemoteCallsTests
    {
        [Fact]
        public void VersionsClockAndSqlAnswerTheDevice()
        {
            var p = new ITProgramCore();
            p.ITBVersion.DesignValue = "3.4";
            using (var server = new OmniServerUnderTest(31550, p))
            {
                var device = server.Device();
                var eng = Engine(server.DeviceProgram());
                Assert.Equal("3.4", device.RemoteGetITBVersion(eng, "demo.itbx"));
                Assert.Equal(typeof(SelleLio.OmniServer).Assembly.GetName().Version.ToString(), device.RemoteGetOmniServerVersion(eng));
                Assert.Equal("1", device.RemoteSetClock(eng));
                Assert.InRange(((TestHardware)ITHardwareBase.GlobalHardware).Clock, DateTime.Now.AddMinutes(-1), DateTime.Now);
                Assert.Equal("42", device.RemoteSQL(eng, Odbc, "SELECT 40 + 2"));
            }
        }

        [Fact]
        public void ClientUpdateAndDownloadPageServeTheInstallerOfATerminalType()
        {
            byte[] installer = { 1, 2, 3, 4, 5 };
            using (var server = new OmniServerUnderTest(31552, new ITProgramCore(), "<ForceClientUpdate>true</ForceClientUpdate>", beforeStart: dir =>
            {
                // A device client as it is installed beside the server: its folder under Clients with ClientConfig.cfgx.
                string client = Directory.CreateDirectory(Path.Combine(dir, "bin", "Clients", "Scanner")).FullName;
                File.WriteAllText(Path.Combine(client, "ClientConfig.cfgx"), "<Clients><Device><Name>Scanner X</Name><DeviceType>7</DeviceType><InstallFile>scanner.cab</InstallFile></Device></Clients>");
                File.WriteAllBytes(Path.Combine(client, "scanner.cab"), installer);
            }))
            {
                string file;
                Assert.Equal(ITHardwareBase.OmniUpdateClientReturn.UpdateNeeded, server.Device().OmniUpdateClient(null, 7, out file, null, null));
                Assert.Equal("scanner.cab", file);
                Assert.Equal(installer, File.ReadAllBytes(Path.Combine(server.DeviceFolder, "scanner.cab")));
                Assert.Empty(Directory.GetDirectories(Path.Combine(server.Dir, "tmp", "ITSNTempUpload")));

                using (var web = new WebClient())
                {
                    Assert.Contains("Scanner X", web.DownloadString("http://127.0.0.1:31553/"));
                    Assert.Equal(installer, web.DownloadData("http://127.0.0.1:31553/7"));
                }
            }
        }
    }
}
