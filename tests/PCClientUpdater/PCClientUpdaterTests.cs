using System.Diagnostics;
using System.IO;
using Ionic.Zip;
using Xunit;

namespace Tests
{
    public class PCClientUpdaterTests
    {
        const string Client = "class C{static void Main(string[] a){System.IO.File.WriteAllText(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory,\"started.txt\"),string.Join(\" \",a));}}";

        // The updater as the PC client starts it: its own process (under the tests' X display).
        static void RunUpdater(params string[] args)
        {
            string updater = typeof(PCClientUpdater.frmMain).Assembly.Location;
            // Each argument is wrapped in double quotes so that paths with spaces stay one
            // argument; for (exe, zip, "prog.itbx") the updater gets three arguments.
            var info = new ProcessStartInfo("mono", "\"" + updater + "\" \"" + string.Join("\" \"", args) + "\"") { UseShellExecute = false };
            // The assertion fails if the updater has not exited within 60000 ms.
            using (Process p = Process.Start(info)) Assert.True(p.WaitForExit(60000), "the updater ends");
        }

        [Fact]
        public void UpdatesClientFolderDeletesZipAndRestartsClient()
        {
            string dir = TestHelpers.NewFolder();
            string clientDir = Path.Combine(dir, "client");
            Directory.CreateDirectory(clientDir);
            string exe = Path.Combine(clientDir, "client.exe");
            TestHelpers.CompileExe(Client, exe);
            string zip = Path.Combine(dir, "update.zip");
            using (var z = new ZipFile())
            {
                z.AddEntry("a.txt", "one");
                z.AddEntry("b.txt", "two");
                // An entry whose path climbs above the target folder; the test expects nothing
                // written in the parent folder.
                z.AddEntry("../outside.txt", "no");
                z.Save(zip);
            }

            RunUpdater(exe, zip, "prog.itbx");

            Assert.Equal("one", File.ReadAllText(Path.Combine(clientDir, "a.txt")));
            Assert.Equal("two", File.ReadAllText(Path.Combine(clientDir, "b.txt")));
            Assert.False(File.Exists(Path.Combine(dir, "outside.txt")));
            // The updater deletes the zip after extracting it.
            Assert.False(File.Exists(zip));
            string started = Path.Combine(clientDir, "started.txt");
            // The restarted client runs on its own, so it may write started.txt after the updater
            // has already ended; hence the polling.
            Assert.True(TestHelpers.WaitFor(() => File.Exists(started)));
            Assert.Equal("/C prog.itbx", File.ReadAllText(started));
            // The log lies beside the updater's assembly, and it names the zip the updater worked
            // on.
            string log = File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(PCClientUpdater.frmMain).Assembly.Location), "PCClientUpdater.log"));
            Assert.Contains(zip, log);
        }

        [Fact]
        public void WritesFilesOfASubfolderNotYetInTheClientFolder()
        {
            string dir = TestHelpers.NewFolder();
            string zip = Path.Combine(dir, "update.zip");
            using (var z = new ZipFile())
            {
                // A directory-only entry; the test expects the empty folder to be created too.
                z.AddDirectoryByName("empty");
                z.AddEntry("sub/c.txt", "three");
                z.Save(zip);
            }

            // Only the client path's folder matters here: no client.exe exists, and the entries go
            // into the test folder itself.
            RunUpdater(Path.Combine(dir, "client.exe"), zip);

            Assert.Equal("three", File.ReadAllText(Path.Combine(dir, "sub", "c.txt")));
            Assert.True(Directory.Exists(Path.Combine(dir, "empty")));
        }

        [Fact]
        public void MissingZipIsLoggedAndNothingIsExtracted()
        {
            string dir = TestHelpers.NewFolder();
            string zip = Path.Combine(dir, "missing.zip");
            RunUpdater(Path.Combine(dir, "client.exe"), zip);
            // A missing zip leaves the test folder with no files or folders at all.
            Assert.Empty(Directory.GetFileSystemEntries(dir));
            string log = File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(PCClientUpdater.frmMain).Assembly.Location), "PCClientUpdater.log"));
            // The log records the file-not-found message with the full path of the missing zip.
            Assert.Contains("Could not find file \"" + zip + "\"", log);
        }
    }
}
