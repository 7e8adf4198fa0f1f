using System.IO;

namespace Ionic.Zip
{
    /// <summary>
    /// A delegate for methods that can open streams for ZipEntry instances. 
    /// </summary>
    /// <seealso cref="CloseDelegate"/>
    ///
    public delegate System.IO.Stream OpenDelegate(string entryName);


    /// <summary>
    /// A delegate for Setting the Compression for a particular entry, while the entry is being 
    /// saved.
    /// </summary>
    /// 
    /// <param name="localFileName">the name of the file as it resides on disk</param>
    /// <param name="fileNameInArchive">the name of the file as it will be stored in the zip 
    /// archive.</param>
    /// <returns>The desired CompressionLevel.</returns>
    /// 
    public delegate Ionic.Zlib.CompressionLevel SetCompressionCallback(string localFileName, string fileNameInArchive);

    /// <summary>
    /// A delegate for methods that can write a stream for a ZipEntry to a file
    /// on disk. 
    /// </summary>
    /// 
    /// <seealso cref="OpenDelegate"/>
    /// <seealso cref="CloseDelegate"/>
    public delegate void WriteDelegate(string entryName, System.IO.Stream stream);
}
