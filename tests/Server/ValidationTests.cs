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
        static ITProgramCore Program(string stockTable)
        {
            var p = new ITProgramCore();
            ITValidationFile items = CsvValidationFile("items.csv", "Code", "Name");
            // With SendWithProgramLoad off, neither file reaches the device with the program, so
            // the .dbval files can come only from the remote builds below.
            items.SendWithProgramLoad.DesignValue = false;
            p.listValFiles.Add(items);
            // The stock entry starts as a CSV definition and is switched to a database source, so
            // "stock" names a query, not a file in srv.
            ITValidationFile stock = CsvValidationFile("stock", "code", "qty");
            stock.FileType.DesignValue = ITValidationFile.ValFileTypes.DataSource;
            stock.ConnectionString.DesignValue = Odbc;
            // ORDER BY fixes the row order that the Rows assertions compare.
            stock.SQLQuery.DesignValue = "SELECT code, qty FROM " + stockTable + " ORDER BY code";
            stock.SendWithProgramLoad.DesignValue = false;
            p.listValFiles.Add(stock);
            return p;
        }

        /// <summary>
        /// The header row is not data: building this file must return 3, not 4.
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
                    // The return value is the number of rows written to the .dbval file.
                    Assert.Equal(3, device.CreateValidationRemote(eng, "items.csv", new ITValidationMatchList(), null));
                    Assert.Equal(new[] { "A1|Apple", "B2|Banana", "C3|Cherry" }, Rows(Path.Combine(server.DeviceFolder, "items.csv.dbval")));
                    Assert.Equal(2, device.CreateValidationRemote(eng, "stock", new ITValidationMatchList(), null));
                    Assert.Equal(new[] { "A1|5", "B2|7" }, Rows(Path.Combine(server.DeviceFolder, "stock.dbval")));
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
                    device.CreateValidationRemoteBulkAddEntry("items.csv", "Code", "B2");
                    // An empty field and value leave stock unfiltered, so both rows are expected.
                    device.CreateValidationRemoteBulkAddEntry("stock", "", "");
                    device.CreateValidationRemoteBulk(Engine(server.DeviceProgram()), null);
                    // The bulk call returns no count, so its success is read from
                    // LastCommunicationSucceeded.
                    Assert.True(device.LastCommunicationSucceeded);
                    Assert.Equal(new[] { "B2|Banana" }, Rows(Path.Combine(server.DeviceFolder, "items.csv.dbval")));
                    Assert.Equal(new[] { "A1|5", "B2|7" }, Rows(Path.Combine(server.DeviceFolder, "stock.dbval")));
                }
            }
        }
    }
}
