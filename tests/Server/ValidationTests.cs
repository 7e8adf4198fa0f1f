/*
 * Builds validation files on the server through the device client's calls and reads the resulting
 * SQLite files back with Rows. Each test fills a Table in the test PostgreSQL with Query, starts a
 * server whose program holds a CSV file and a query file over that table, and checks the rows that
 * reach the device folder. The single call returns the number of rows built. The bulk calls are
 * made in order: initialize, add one entry per file, then build.
 */
using System.IO;
using EvneNex;
using EvneNex.ValidationFiles;
using Xunit;
using static Tests.Server.CollectedDataTests;
using static Tests.Server.OmniServerUnderTest;
using static Tests.Server.ProgramTransferTests;

namespace Tests.Server
{
    // Validation (lookup) files built on the server for a device: from a CSV file and from a database query, one at a
    // time or in bulk with match fields.
    public class ValidationTests
    {
        /// <summary>
        /// items.csv is first and stock second; MatchValuesGoToTheQueryAsParameters reaches the
        /// query through listValFiles[1]. Both files are marked not to go with a program load, so
        /// they are built only through the calls under test.
        /// </summary>
        static ITProgramCore Program(string stockTable)
        {
            var p = new ITProgramCore();
            ITValidationFile items = CsvValidationFile("items.csv", "Code", "Name");
            items.SendWithProgramLoad.DesignValue = false;
            p.listValFiles.Add(items);
            // The field names match the query's column names, code and qty.
            ITValidationFile stock = CsvValidationFile("stock", "code", "qty");
            stock.FileType.DesignValue = ITValidationFile.ValFileTypes.DataSource;
            stock.ConnectionString.DesignValue = Odbc;
            stock.SQLQuery.DesignValue = "SELECT code, qty FROM " + stockTable + " ORDER BY code";
            stock.SendWithProgramLoad.DesignValue = false;
            p.listValFiles.Add(stock);
            return p;
        }

        /// <summary>
        /// Passed as beforeStart, this puts three data rows under a header in the program folder.
        /// </summary>
        static void WriteItems(string dir) => File.WriteAllText(Path.Combine(dir, "srv", "items.csv"), "Code,Name\nA1,Apple\nB2,Banana\nC3,Cherry\n");

        [Fact]
        public void ValidationFileIsBuiltFromACsvAndFromADatabaseQuery()
        {
            using (var table = new Table("code varchar(10), qty int"))
            {
                Query("INSERT INTO " + table.Name + " VALUES ('A1', 5), ('B2', 7)");
                using (var server = new OmniServerUnderTest(31530, Program(table.Name), beforeStart: WriteItems))
                {
                    var device = server.Device();
                    var eng = Engine(server.DeviceProgram());
                    // An empty match list gives every row: 3 for the CSV and 2 for the query.
                    Assert.Equal(3, device.CreateValidationRemote(eng, "items.csv", new ITValidationMatchList(), null));
                    Assert.Equal(new[] { "A1|Apple", "B2|Banana", "C3|Cherry" }, Rows(Path.Combine(server.DeviceFolder, "items.csv.dbval")));
                    Assert.Equal(2, device.CreateValidationRemote(eng, "stock", new ITValidationMatchList(), null));
                    Assert.Equal(new[] { "A1|5", "B2|7" }, Rows(Path.Combine(server.DeviceFolder, "stock.dbval")));
                }
            }
        }

        // Match values go to the query as parameters: a value holding a quote finds its row.
        [Fact]
        public void MatchValuesGoToTheQueryAsParameters()
        {
            using (var table = new Table("code varchar(10), qty int"))
            {
                Query("INSERT INTO " + table.Name + " VALUES ('A1', 5), ('O''B2', 7), ('C3', 9)");
                ITProgramCore p = Program(table.Name);
                // The query holds two placeholders, a quoted '{code}' and :min.
                p.listValFiles[1].SQLQuery.DesignValue = "SELECT code, qty FROM " + table.Name + " WHERE code = '{code}' OR qty > :min ORDER BY code";
                using (var server = new OmniServerUnderTest(31534, p, beforeStart: WriteItems))
                {
                    // The key {CODE} is written in capitals while the query says {code}, and it
                    // still matches. The rows found are O'B2 (by code) and C3 (qty 9 > 8); A1,
                    // with qty 5, matches neither. ORDER BY code puts C3 before O'B2.
                    var match = new ITValidationMatchList { new ITValidationMatchParam(":min", "8"), new ITValidationMatchParam("{CODE}", "O'B2") };
                    Assert.Equal(2, server.Device().CreateValidationRemote(Engine(server.DeviceProgram()), "stock", match, null));
                    Assert.Equal(new[] { "C3|9", "O'B2|7" }, Rows(Path.Combine(server.DeviceFolder, "stock.dbval")));
                }
            }
        }

        [Fact]
        public void BulkValidationBuildsEachFileFilteredByItsMatchFields()
        {
            using (var table = new Table("code varchar(10), qty int"))
            {
                Query("INSERT INTO " + table.Name + " VALUES ('A1', 5), ('B2', 7)");
                using (var server = new OmniServerUnderTest(31532, Program(table.Name), beforeStart: WriteItems))
                {
                    var device = server.Device();
                    device.CreateValidationRemoteBulkInitialize();
                    // Each entry names a file, a match field and a value; only B2 should remain in
                    // items.csv.
                    device.CreateValidationRemoteBulkAddEntry("items.csv", "Code", "B2");
                    // An empty field and value leave stock unfiltered, so both rows come back.
                    device.CreateValidationRemoteBulkAddEntry("stock", "", "");
                    device.CreateValidationRemoteBulk(Engine(server.DeviceProgram()), null);
                    // The bulk call returns nothing, so its result is read from
                    // LastCommunicationSucceeded.
                    Assert.True(device.LastCommunicationSucceeded);
                    Assert.Equal(new[] { "B2|Banana" }, Rows(Path.Combine(server.DeviceFolder, "items.csv.dbval")));
                    Assert.Equal(new[] { "A1|5", "B2|7" }, Rows(Path.Combine(server.DeviceFolder, "stock.dbval")));
                }
            }
        }
    }
}
