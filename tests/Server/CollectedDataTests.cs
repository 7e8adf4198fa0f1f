/*
 * Starts an OmniServerUnderTest with a program set up for one kind of export, lets a simulated
 * device save and send records or a GPS track, and checks what lands in the database through ODBC,
 * in export files and in the archive. Query is the shared database helper; Table gives each
 * database test a table of its own with a unique name. Program sets the fields every test relies
 * on: the timestamp, alias and program-version columns and double-quote escaping of field names.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Linq;
using EvneNex;
using EvneNex.ValidationFiles;
using Xunit;
using static Tests.Server.OmniServerUnderTest;

namespace Tests.Server
{
    // What a device sends after collecting: its records (archived, then exported to a database through ODBC or to a
    // text file) and its GPS track (rows in the tracking database). The database is the PostgreSQL of .ci/run.
    public class CollectedDataTests
    {
        /// <summary>
        /// Fills a DataTable and turns each row into its values joined by "|"; a row with alias
        /// "Van 3" and version "2.1" gives "Van 3|2.1". It also runs CREATE and DROP, whose results
        /// are discarded.
        /// </summary>
        public static string[] Query(string sql)
        {
            using (var cn = new OdbcConnection(Odbc))
            {
                cn.Open();
                var t = new DataTable();
                new OdbcDataAdapter(sql, cn).Fill(t);
                return t.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray();
            }
        }

        // A table of its own for one test, dropped afterwards.
        public sealed class Table : IDisposable
        {
            /// <summary>
            /// "t" followed by 12 hex digits of a new GUID: it starts with a letter, and it cannot
            /// clash with another test's table.
            /// </summary>
            public readonly string Name = "t" + Guid.NewGuid().ToString("N").Substring(0, 12);
            public Table(string columns) { Query("CREATE TABLE " + Name + " (" + columns + ")"); }
            public void Dispose() { Query("DROP TABLE " + Name); }
        }

        /// <summary>
        /// The ts, alias and ver column names match the columns of the tables that the tests
        /// create.
        /// </summary>
        static ITProgramCore Program(ITGlobalEnums.DownloadType download)
        {
            var p = new ITProgramCore();
            p.ProgramName.DesignValue = "Deliveries";
            p.ITBVersion.DesignValue = "2.1";
            p.DownloadType.DesignValue = download;
            p.SQLFieldEscapes.DesignValue = ITGlobalEnums.DatabaseFieldEscapes.DoubleQuote;
            p.Timestamp.DesignValue = "ts";
            p.Alias.DesignValue = "alias";
            p.ProgramVersionField.DesignValue = "ver";
            return p;
        }

        // Two records saved by the device's program, then sent as the device sends them.
        static void CollectAndSend(OmniServerUnderTest server)
        {
            // The device alias becomes the value of the alias column and of each export line.
            var device = server.Device("Van 3", "DEV-3");
            ITProgramCore program = server.DeviceProgram();
            // Two saves make two records, so each test expects two rows or two data lines.
            Assert.True(program.ClientSaveCollectedDataRecord(false, false));
            Assert.True(program.ClientSaveCollectedDataRecord(false, false));
            // On failure, the message shows the device's communication error code and the server's
            // log.
            Assert.True(device.SendCollectedData(program, program.sProgramFullPath, true, new ITValidationMatchList(), true, null, null), device.LastCommunicationErrorCode + "\n" + server.Log);
        }

        [Fact]
        public void CollectedRecordsAreArchivedAndBecomeRowsInTheDatabase()
        {
            using (var table = new Table("ts timestamp, alias varchar(40), ver varchar(20)"))
            {
                ITProgramCore p = Program(ITGlobalEnums.DownloadType.Database);
                p.DatabaseName.DesignValue = Odbc;
                p.TableName.DesignValue = table.Name;
                using (var server = new OmniServerUnderTest(31520, p))
                {
                    CollectAndSend(server);
                    Assert.Equal(new[] { "Van 3|2.1", "Van 3|2.1" }, Query("SELECT alias, ver FROM " + table.Name));
                    // Both timestamps are expected within an hour of the database's current time.
                    Assert.Equal(2, Query("SELECT ts FROM " + table.Name + " WHERE abs(extract(epoch FROM now()::timestamp - ts)) < 3600").Length);
                    // Exactly one archive zip is expected, and it holds the collected-data file.
                    string archive = Assert.Single(Directory.GetFiles(Path.Combine(server.Dir, "arch", "ITSNLogArchive"), "*.zip"));
                    using (var zip = Ionic.Zip.ZipFile.Read(archive))
                        Assert.Contains("demo.itcdb", zip.EntryFileNames);
                }
            }
        }

        [Fact]
        public void CollectedRecordsBecomeATextExportBesideTheProgram()
        {
            ITProgramCore p = Program(ITGlobalEnums.DownloadType.TextFile);
            p.TextFileFormat.DesignValue = ITGlobalEnums.TextFileFormat.CommaDelimitedWithHeader;
            using (var server = new OmniServerUnderTest(31522, p))
            {
                CollectAndSend(server);
                string[] lines = File.ReadAllLines(Path.Combine(server.ProgramFolder, "demo.csv"));
                // A header line plus the two records makes 3 lines.
                Assert.Equal(3, lines.Length);
                Assert.Contains("alias", lines[0]);
                Assert.All(lines.Skip(1), l => Assert.Contains("Van 3", l));
            }
        }

        // The deployment override (the .ini beside the program, as ObvaVio writes it) renames the export; the key
        // suffixed with this machine's name wins over the plain one.
        [Fact]
        public void DeploymentOverrideNamesTheTextExport()
        {
            ITProgramCore p = Program(ITGlobalEnums.DownloadType.TextFile);
            using (var server = new OmniServerUnderTest(31526, p))
            {
                // The machine-suffixed key and the plain key name different files; only here.txt
                // is expected, so the plain name and the default text file are both left
                // unwritten.
                File.WriteAllText(Path.ChangeExtension(server.ProgramFile, "ini"), "[Program]\r\nDownload=all.txt\r\nDownload." + Environment.MachineName + "=here.txt\r\n");
                CollectAndSend(server);
                Assert.Equal(new[] { "here.txt" }, Directory.GetFiles(server.ProgramFolder, "*.txt").Select(Path.GetFileName));
            }
        }

        [Fact]
        public void GpsTrackBecomesRowsInTheTrackingDatabase()
        {
            using (var table = new Table("lat varchar(20), lon varchar(20), alias varchar(40), ts timestamp"))
            {
                ITProgramCore p = Program(ITGlobalEnums.DownloadType.Database);
                var gps = p.gpsTrackingCfg;
                gps.ConnectionString.DesignValue = Odbc;
                gps.DatabaseTable.DesignValue = table.Name;
                gps.MapLatitude.DesignValue = "lat";
                gps.MapLongitude.DesignValue = "lon";
                gps.MapAlias.DesignValue = "alias";
                gps.MapTimestamp.DesignValue = "ts";
                using (var server = new OmniServerUnderTest(31524, p))
                {
                    var device = server.Device("Van 3", "DEV-3");
                    ITProgramCore program = server.DeviceProgram();
                    // The track file as the device's GPS filter writes it: one tab-separated fix a line.
                    string track = Path.Combine(server.DeviceFolder, "~GPSTrack.trk");
                    // Two fixes, each with latitude, longitude, alias and a compact timestamp
                    // among its tab-separated fields; the expected rows show the timestamp in SQL
                    // form.
                    File.WriteAllText(track, "52.1\t4.3\t0\t0\t0\t5\tVan 3\t20261213101112\t\n52.2\t4.4\t0\t0\t0\t5\tVan 3\t20261213101212\t\n");
                    Assert.True(device.SendGPSTrackingData(program, program.sProgramFullPath));
                    // Sending removes the track file.
                    Assert.False(File.Exists(track));
                    // Polls, because the rows may appear in the table after SendGPSTrackingData
                    // has returned.
                    Assert.True(TestHelpers.WaitFor(() => Query("SELECT * FROM " + table.Name).Length == 2));
                    // Sorted by ts, and formatted with to_char, so that the comparison does not
                    // depend on the driver's timestamp text.
                    Assert.Equal(new[] { "52.1|4.3|Van 3|2026-12-13 10:11:12", "52.2|4.4|Van 3|2026-12-13 10:12:12" },
                        Query("SELECT lat, lon, alias, to_char(ts, 'YYYY-MM-DD HH24:MI:SS') FROM " + table.Name + " ORDER BY ts"));
                }
            }
        }
    }
}
