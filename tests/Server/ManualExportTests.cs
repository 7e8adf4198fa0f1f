/*
 * Saves a program that names one CSV validation file, writes that CSV beside it, and runs the
 * manual export executable under mono with the program path and the CSV name. It then checks that
 * the export left an items.csv.dbval of the data rows beside the CSV.
 */
using System.Diagnostics;
using System.IO;
using EvneNex;
using Xunit;
using static Tests.Server.ProgramTransferTests;

namespace Tests.Server
{
    // The manual export program (004) builds a program's validation file offline, from its start.
    public class ManualExportTests
    {
        [Fact]
        public void ManualExportBuildsTheValidationFileBesideTheProgram()
        {
            string dir = TestHelpers.NewFolder();
            var p = new ITProgramCore();
            p.listValFiles.Add(CsvValidationFile("items.csv", "Code", "Name"));
            string program = Path.Combine(dir, "stock.itbx"), err;
            Assert.True(p.Save(program, false, out err), err);
            File.WriteAllText(Path.Combine(dir, "items.csv"), "Code,Name\nA1,Apple\nB2,Banana\n");

            // The program path is quoted because the temp folder path may hold spaces.
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(OmniServerUnderTest.BinDir, "ITSNOmniManualExport.exe") + "\" \"" + program + "\" items.csv") { UseShellExecute = false };
            // The export gets a minute, and a timeout fails here before any rows are read.
            using (Process export = Process.Start(start))
                Assert.True(export.WaitForExit(60000));
            // The header line is absent from the expected rows, and each data line's fields are
            // joined by a bar.
            Assert.Equal(new[] { "A1|Apple", "B2|Banana" }, Rows(Path.Combine(dir, "items.csv.dbval")));
        }
    }
}
