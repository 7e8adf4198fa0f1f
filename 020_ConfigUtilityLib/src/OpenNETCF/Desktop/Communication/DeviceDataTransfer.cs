/*
 * Declares shared types that have no behaviour of their own: callback delegate signatures (all
 * parameterless except one taking an int), an enum with one platform value, registry root keys, a
 * storage-size struct and folder identifiers.
 */
namespace OpenNETCF.Desktop.Communication
{
    public delegate void DisconnectHandler();

    public delegate void ErrorHandler();

    public delegate void IPAddrHandler(int IP);

    public delegate void InactiveHandler();

    public delegate void ListenHandler();

    public delegate void RAPIConnectedHandler();

    public delegate void TerminatedHandler();

    public enum PlatformType
    {
        VER_PLATFORM_WIN32_CE = 3
    }

    /// <summary>
    /// The values match the Win32 predefined registry root key handles, which lie above the int
    /// range, so the enum is based on uint.
    /// </summary>
    internal enum RootKeys : uint
    {
        ClassesRoot = 0x80000000,
        CurrentUser = 0x80000001,
        LocalMachine = 0x80000002,
        Users = 0x80000003
    }

    public struct STORE_INFORMATION
    {
        public int dwStoreSize;
        public int dwFreeSize;
    }

    public enum SystemFolders
    {
        Personal = 5,
        Programs = 2,
        Favorites = 6,
        StartUp = 7,
        Recent = 8,
        Desktop = 16,
        Fonts = 20,
        AppData = 26
    }
}
