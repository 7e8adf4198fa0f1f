// Stand-in for the ADODB and MSDASC COM interop assemblies: the ADO connection and the OLE DB data link dialog as
// the interfaces their COM classes implement (same IIDs), with only the members the designer calls.
using System.Runtime.InteropServices;

namespace ADODB
{
    /// <summary>
    /// ADO Connection object (CLSID 00000514-0000-0010-8000-00AA006D2EA4).
    /// </summary>
    [ComImport]
    [Guid("00000550-0000-0010-8000-00AA006D2EA4")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Connection
    {
        [DispId(0)]
        string ConnectionString { get; set; }
    }
}

namespace MSDASC
{
    /// <summary>
    /// OLE DB data link dialog (CLSID 2206CDB2-19C1-11D1-89E0-00C04FD7A829).
    /// </summary>
    [ComImport]
    [Guid("2206CCB2-19C1-11D1-89E0-00C04FD7A829")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface DataLinks
    {
        [DispId(1610743808)]
        int hWnd { get; set; }

        /// <summary>
        /// Shows the dialog for an existing connection object, which it edits in place.
        /// </summary>
        [DispId(1610743812)]
        bool PromptEdit([MarshalAs(UnmanagedType.IDispatch)] ref object ppADOConnection);
    }
}
