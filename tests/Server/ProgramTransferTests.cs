/*
 * Runs a real OMNI server per test through OmniServerUnderTest and a device client pointed at it,
 * then checks what lands in the device folder, the program folder and the server log.
 * CsvValidationFile builds the validation-file definitions that the programs carry, and
 * ValidationTests reuses it too. Rows reads a built validation file back as text so that tests can
 * compare rows. Each server takes its port and the next one for the download page, so the ports
 * used here step by two.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using EvneNex;
using EvneNex.SupportFiles;
using EvneNex.ValidationFiles;
using Xunit;
using static Tests.Server.OmniServerUnderTest;

namespace Tests.Server
{
    // A program, its files and its validation data go down to the device; files go both ways between the device and
    // the program's folder on the server, and no other folder.
    public class ProgramTransferTests
    {
        /// <summary>
        /// Sets only design values: the file name and one field per given name, in the given order.
        /// No names gives a file with no fields. Callers can change the type or query afterwards.
        /// </summary>
        public static ITValidationFile CsvValidationFile(string name, params string[] fields)
        {
            var vf = new ITValidationFile();
            vf.FileName.DesignValue = name;
            foreach (string f in fields)
            {
                var field = new ITValidationFileField();
                field.FieldName.DesignValue = f;
                vf.listFields.Add(field);
            }
            return vf;
        }

        // The rows of the one table of a validation file (SQLite), as "value|value" lines.
        public static string[] Rows(string sqliteFile)
        {
            // Reads the table name from sqlite_master and takes the first row found. A file with
            // no table makes Rows[0] throw, which fails the test. Values are joined by "|" in
            // column order, and rows come in the order SQLite returns them.
            using (var cn = new System.Data.SQLite.SQLiteConnection("Data Source=" + sqliteFile))
            {
                cn.Open();
                var tables = new DataTable();
                new System.Data.SQLite.SQLiteDataAdapter("SELECT name FROM sqlite_master WHERE type = 'table'", cn).Fill(tables);
                var rows = new DataTable();
                // The brackets quote the table name, so a name holding spaces or dots still works
                // as one identifier.
                new System.Data.SQLite.SQLiteDataAdapter("SELECT * FROM [" + tables.Rows[0][0] + "]", cn).Fill(rows);
                return rows.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray();
            }
        }

        [Fact]
        public void LoadProgramSendsProgramValidationAndSupportFilesInCompressedBlocks()
        {
            var p = new ITProgramCore();
            p.ProgramName.DesignValue = "Stock";
            p.listValFiles.Add(CsvValidationFile("items.csv", "Code", "Name"));
            var manual = new ITSupportFile();
            manual.FileName.DesignValue = "manual.txt";
            p.listSupportFiles.Add(manual);
            // The text is 15,000 bytes of "step ", 10,893 digits and 2,999 newlines, 28,892 bytes
            // in all. That is over seven times the 4000 block size set below, so the transfer
            // cannot fit in one block. Its repeated lines also compress well.
            string text = string.Join("\n", Enumerable.Range(1, 3000).Select(i => "step " + i));
            // beforeStart runs before the server starts, and dir/srv is the ProgramFolder, so both
            // files sit beside demo.itbx when the server first reads the program.
            using (var server = new OmniServerUnderTest(31510, p, "<SendBlockSize>4000</SendBlockSize>", beforeStart: dir =>
            {
                File.WriteAllText(Path.Combine(dir, "srv", "items.csv"), "Code,Name\nA1,Apple\nB2,Banana\n");
                File.WriteAllText(Path.Combine(dir, "srv", "manual.txt"), text);
            }))
            {
                Assert.True(server.Device().OmniLoadProgram(null, "demo.itbx", true, null, null));

                // The program arrives byte for byte, not rebuilt on the device.
                Assert.Equal(File.ReadAllBytes(server.ProgramFile), File.ReadAllBytes(Path.Combine(server.DeviceFolder, "demo.itbx")));
                Assert.Equal(text, File.ReadAllText(Path.Combine(server.DeviceFolder, "manual.txt")));
                // The CSV header line names the fields and does not come back as a row.
                Assert.Equal(new[] { "A1|Apple", "B2|Banana" }, Rows(Path.Combine(server.DeviceFolder, "items.csv.dbval")));
                // Several blocks, each GZip-compressed ("Read <bytes> bytes (<compressed>)"), and the token folder is gone.
                var blocks = Regex.Matches(server.Log, @"Read (\d+) bytes \((\d+)\) - More Data").Cast<Match>().ToList();
                Assert.True(blocks.Count >= 2);
                // Group 2 is the compressed size and group 1 the raw size of the same block.
                Assert.All(blocks, b => Assert.True(int.Parse(b.Groups[2].Value) < int.Parse(b.Groups[1].Value)));
                Assert.Empty(Directory.GetDirectories(Path.Combine(server.Dir, "tmp", "ITSNTempUpload")));
            }
        }

        [Fact]
        public void FilesGoUpToAndComeDownFromTheProgramFolder()
        {
            var p = new ITProgramCore();
            using (var server = new OmniServerUnderTest(31512, p))
            {
                var device = server.Device();
                // DeviceProgram copies demo.itbx into the device folder when it is missing, so the
                // engine runs the same program the server serves.
                var eng = Engine(server.DeviceProgram());
                File.WriteAllText(Path.Combine(server.DeviceFolder, "count.txt"), "from the device");
                // Both calls take the device-side name first and the PC-side name second.
                Assert.True(device.RemotePutFile(eng, "count.txt", "upload.txt", null));
                Assert.Equal("from the device", File.ReadAllText(Path.Combine(server.ProgramFolder, "upload.txt")));

                File.WriteAllText(Path.Combine(server.ProgramFolder, "prices.txt"), "from the server");
                Assert.True(device.RemoteGetFile(eng, "prices_here.txt", "prices.txt", null));
                Assert.Equal("from the server", File.ReadAllText(Path.Combine(server.DeviceFolder, "prices_here.txt")));

                // A PC file named by a full path outside the program's folder is neither written nor sent.
                string outside = Path.Combine(server.Dir, "notes.txt");
                File.WriteAllText(outside, "beside the program folder");
                File.WriteAllText(Path.Combine(server.DeviceFolder, "notes.txt"), "from the device");
                // The put is refused outright.
                Assert.False(device.RemotePutFile(eng, "notes.txt", outside, null));
                // The get still reports success, but the next asserts show that no file reaches
                // the device.
                Assert.True(device.RemoteGetFile(eng, "notes_here.txt", outside, null));
                // The outside file keeps its text, which shows that the refused put wrote nothing
                // there.
                Assert.Equal("beside the program folder", File.ReadAllText(outside));
                Assert.False(File.Exists(Path.Combine(server.DeviceFolder, "notes_here.txt")));
            }
        }

        // A program whose support file is empty still loads onto the device.
        [Fact]
        public void LoadProgramWithAnEmptySupportFile()
        {
            var p = new ITProgramCore();
            p.ProgramName.DesignValue = "Stock";
            var notes = new ITSupportFile();
            notes.FileName.DesignValue = "notes.txt";
            p.listSupportFiles.Add(notes);
            // The support file exists on the server with zero bytes.
            using (var server = new OmniServerUnderTest(31514, p, beforeStart: dir => File.WriteAllText(Path.Combine(dir, "srv", "notes.txt"), "")))
            {
                // The log goes in as the failure message, so a failed load shows what the server
                // did.
                Assert.True(server.Device().OmniLoadProgram(null, "demo.itbx", true, null, null), server.Log);
                Assert.Equal(File.ReadAllBytes(server.ProgramFile), File.ReadAllBytes(Path.Combine(server.DeviceFolder, "demo.itbx")));
                Assert.Equal("", File.ReadAllText(Path.Combine(server.DeviceFolder, "notes.txt")));
            }
        }
    }
}
