/*
 * Starts the server once as the service and once as the tray program, each with a program whose
 * name, description and image are set, and checks what a device and the status tools see. Before
 * the service starts, the test seeds an old log, an old archive and a fresh one. It then waits for
 * the clean-up to delete the old ones and keep the fresh one, checks the log's start lines, and
 * disposes inside the using to read the stop line.
 */
using System.Collections.Generic;
using System.IO;
using EvneNex;
using NorsaTec.DRAVEVEXOmniClient;
using Xunit;
using static Tests.Server.OmniServerUnderTest;

namespace Tests.Server
{
    // The two starts of the OMNI server: the Windows service (NordeDex, by its ManualStart) and the tray program
    // (ITSNOmniSvr), each with the log clean-up and the centralized-serial check beside the server.
    public class ServerStartTests
    {
        /// <summary>
        /// The program is saved on the server as demo.itbx, and its list entry carries these design
        /// values; the image is only named here, and the service test writes the file beside the
        /// program.
        /// </summary>
        static ITProgramCore Program()
        {
            var p = new ITProgramCore();
            p.ProgramName.DesignValue = "Deliveries";
            p.ProgDescription.DesignValue = "Proof of delivery";
            p.ProgramImage.DesignValue = "deliveries.png";
            return p;
        }

        [Fact]
        public void ServiceServesTheProgramListLogsAndCleansOldLogsAndArchives()
        {
            // These paths are set inside beforeStart and read once the server is up.
            string oldLog = null, oldArchive = null, newArchive = null;
            using (var server = new OmniServerUnderTest(31500, Program(), start: Start.Service, beforeStart: dir =>
            {
                // These bytes must come back unchanged as the list entry's icon.
                File.WriteAllBytes(Path.Combine(dir, "srv", "deliveries.png"), new byte[] { 137, 80, 78, 71 });
                // A log file in the ITSN_ pattern for a long-past day, which the clean-up should
                // delete.
                oldLog = Path.Combine(Directory.CreateDirectory(Path.Combine(dir, "logs")).FullName, "ITSN_20200101.log");
                File.WriteAllText(oldLog, "");
                string archive = Directory.CreateDirectory(Path.Combine(dir, "arch", "ITSNLogArchive")).FullName;
                File.WriteAllText(oldArchive = Path.Combine(archive, "20200101120000_old.zip"), "");
                // An archive stamped with the current time must survive the clean-up.
                File.WriteAllText(newArchive = Path.Combine(archive, System.DateTime.Now.ToString("yyyyMMddHHmmss") + "_new.zip"), "");
            }))
            {
                var list = new List<DRAVEVEXOmniClient.GetProgramEntry>();
                Assert.True(server.Device().GetProgramList(null, ref list));
                // ProgramList names only demo.itbx, so the list holds exactly one entry.
                DRAVEVEXOmniClient.GetProgramEntry entry = Assert.Single(list);
                Assert.Equal(new[] { "demo.itbx", "Deliveries", "Proof of delivery" }, new[] { entry.strProgramFile, entry.strProgramName, entry.strProgramDescr });
                Assert.Equal(new byte[] { 137, 80, 78, 71 }, entry.baProgramIcon);

                // The status that the tools show (BririFen, the system console) counts a device's load, as the tray's grid does.
                Assert.True(server.Device().OmniLoadProgram(null, "demo.itbx", true, null, null));
                // The status call goes straight to the server's endpoint as a console client, and
                // Abort drops the channel without waiting on it.
                var status = new OmniServerClient(new System.ServiceModel.BasicHttpBinding(), new System.ServiceModel.EndpointAddress("http://localhost:31500/"));
                status.OmniServerStatus(out JalvoVan.DRAVEVEXOmniServerStatus.OmniServerStatusResponse response, Tests.LicenseTools.LicenseToolsFixture.Device("Console", "PC1"), new JalvoVan.DRAVEVEXOmniServerStatus.OmniServerStatusRequest());
                status.Abort();
                // One load by the default alias, Truck 1, shows as one connection.
                Assert.Equal(new[] { "demo.itbx|1|Truck 1" }, System.Linq.Enumerable.Select(response.Programs, p => p.strProgramName + "|" + p.iConnectionCount + "|" + p.strLastAlias));

                // The clean-up runs after the start, so the test polls for up to 20 seconds for
                // both deletes.
                Assert.True(TestHelpers.WaitFor(() => !File.Exists(oldLog) && !File.Exists(oldArchive)));
                Assert.True(File.Exists(newArchive));
                string log = server.Log;
                foreach (string line in new[] { "Server Starting", "Endpoint Address: http://localhost:31500/", "Starting Log and Archive Cleanup", "Terminal is authorized - demo mode", "ITBX Entry: " + server.ProgramFile })
                    Assert.Contains(line, log);
                // Disposing here lets the stop line be read, and the using's own Dispose then
                // returns at once because stopped is set.
                server.Dispose();
                Assert.Contains("Server Stopping", server.Log);
            }
        }

        [Fact]
        public void TrayProgramServesAndItsGridCountsTheConnections()
        {
            using (var server = new OmniServerUnderTest(31502, Program(), start: Start.Tray))
            {
                // Before any device call, the only row has empty connection and alias fields.
                Assert.Equal(new[] { "demo.itbx||" }, server.Starter.TrayGrid());
                var device = server.Device("Van 7", "DEV-7");
                Assert.True(device.OmniLoadProgram(null, "demo.itbx", true, null, null));
                // The load wrote the program into the device folder.
                Assert.True(File.Exists(Path.Combine(server.DeviceFolder, "demo.itbx")));
                // The grid is refreshed every 3 seconds from the server's connection counts.
                Assert.True(TestHelpers.WaitFor(() => server.Starter.TrayGrid()[0] == "demo.itbx|1|Van 7"));
            }
        }
    }
}
