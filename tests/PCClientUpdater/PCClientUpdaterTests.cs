using System.IO;
using Ionic.Zip;
using Xunit;

namespace Tests
{
    public class PCClientUpdaterTests
    {
        const string Client = "class C{static void Main(string[] a){System.IO.File.WriteAllText(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory,\"started.txt\"),string.Join(\" \",a));}}";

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
                z.AddEntry("../outside.txt", "no");
                z.Save(zip);
            }

            TestHelpers.RunForm(() => new PCClientUpdater.frmMain(new[] { "\"" + exe + "\"", zip, "prog.itbx" }));

            Assert.Equal("one", File.ReadAllText(Path.Combine(clientDir, "a.txt")));
            Assert.Equal("two", File.ReadAllText(Path.Combine(clientDir, "b.txt")));
            Assert.False(File.Exists(Path.Combine(dir, "outside.txt")));
            Assert.False(File.Exists(zip));
            string started = Path.Combine(clientDir, "started.txt");
            Assert.True(TestHelpers.WaitFor(() => File.Exists(started)));
            Assert.Equal("/C prog.itbx", File.ReadAllText(started));
            string log = File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(PCClientUpdater.frmMain).Assembly.Location), "PCClientUpdater.log"));
            Assert.Contains(zip, log);
        }

        [Fact]
        public void MissingZipIsLoggedAndNothingIsExtracted()
        {
            string dir = TestHelpers.NewFolder();
            string zip = Path.Combine(dir, "missing.zip");
            TestHelpers.RunForm(() => new PCClientUpdater.frmMain(new[] { Path.Combine(dir, "client.exe"), zip }));
            Assert.Empty(Directory.GetFileSystemEntries(dir));
            string log = File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(PCClientUpdater.frmMain).Assembly.Location), "PCClientUpdater.log"));
            Assert.Contains("Could not find file \"" + zip + "\"", log);
        }
    }
}
