namespace Ionic.Zip
{
    /// <summary>
    /// A delegate for methods that can close the stream of a ZipEntry.
    /// </summary>
    public delegate void CloseDelegate(string entryName, System.IO.Stream stream);
}
