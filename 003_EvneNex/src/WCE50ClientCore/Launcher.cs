namespace WCE50ClientCore
{
    /// <summary>
    /// The Windows CE client's program: starts the client with the path of this program.
    /// </summary>
    static class Launcher
    {
        static void Main(string[] args)
        {
            Startup.Main(args, System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.FullyQualifiedName);
        }
    }
}
