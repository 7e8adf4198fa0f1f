namespace Ionic.Zip {
    
    
    /// <summary>
    /// A callback that allows the application to specify the compression to use
    /// for a given entry that is about to be added to the zip archive. 
    /// </summary>
    public delegate Ionic.Zlib.CompressionLevel SetCompressionCallback(string localFileName, string fileNameInArchive);
    
    /// <summary>
    /// An enum that specifies the source of a zip entry.
    /// </summary>
    public enum ZipEntrySource {
        
        /// <summary>
        /// Default value.  Invalid on a bonafide ZipEntry.
        /// </summary>
        None = 0,
        
        /// <summary>
        /// The entry was instantiated by adding a file from the filesystem.
        /// </summary>
        FileSystem = 1,
        
        /// <summary>
        /// The entry was instantiated by adding content from a stream.
        /// </summary>
        Stream = 2,
        
        /// <summary>
        /// The entry was read from an existing zip archive.
        /// </summary>
        ZipFile = 3,
        
        /// <summary>
        /// The content for the entry, represented in the zip archive, is created by a callback
        /// delegate that the application provides.
        /// </summary>
        WriteDelegate = 4,
        
        /// <summary>
        /// The content for the entry is retrieved via a callback to a stream opener that the
        /// application has registered.
        /// </summary>
        JitStream = 5,
        
        /// <summary>
        /// The content for the entry is written through a ZipOutputStream.
        /// </summary>
        ZipOutputStream = 6,
    }
    
    /// <summary>
    /// A callback that closes the stream used for a given entry.
    /// </summary>
    public delegate void CloseDelegate(string entryName, System.IO.Stream stream);
    
    /// <summary>
    /// A callback that writes the content of a given entry to a stream.
    /// </summary>
    public delegate void WriteDelegate(string entryName, System.IO.Stream stream);
    
    /// <summary>
    /// A callback that opens the stream holding the content of a given entry.
    /// </summary>
    public delegate System.IO.Stream OpenDelegate(string entryName);
    
    /// <summary>
    /// The compression method used for an entry.
    /// </summary>
    public enum CompressionMethod {
        
        /// <summary>
        /// No compression at all.
        /// </summary>
        None = 0,
        
        /// <summary>
        /// Deflate compression.
        /// </summary>
        Deflate = 8,
    }
    
    /// <summary>
    /// An enum representing the values on a three-way toggle switch
    /// for various options in the library.  This might be obsoleted in
    /// later versions.
    /// </summary>
    public enum ZipOption {
        
        /// <summary>
        /// The default value of the toggle switch; equivalent to specifying <c>Never</c>.
        /// </summary>
        Default = 0,
        
        /// <summary>
        /// Never use the associated option in the zip archive.
        /// </summary>
        Never = 0,
        
        /// <summary>
        /// Use the associated option when necessary.  Necessity is 
        /// determined by the library based on the current usage of the zip
        /// archive.  In some cases a particular option must be
        /// used, in other cases it may not.
        /// </summary>
        AsNecessary = 1,
        
        /// <summary>
        /// Always use the associated option when writing the zip archive, 
        /// even when the library thinks it is not necessary.
        /// </summary>
        Always = 2,
    }
    
    /// <summary>
    /// Specifies whether Zip64 extensions are used when writing zip archives.
    /// </summary>
    public enum Zip64Option {
        
        /// <summary>
        /// A synonym for <c>Never</c>.
        /// </summary>
        Default = 0,
        
        /// <summary>
        /// Do not use Zip64 when writing zip archives. 
        /// </summary>
        /// <remarks>
        /// Attempts to write very large archives may fail once this flag
        /// has been set.
        /// </remarks>
        Never = 0,
        
        /// <summary>
        /// Use Zip64 when writing zip archives only when needed.
        /// </summary>
        /// <remarks>
        /// The need for Zip64 is determined by the library based on the
        /// total number of entries and the total size of the output zip file.
        /// </remarks>
        AsNecessary = 1,
        
        /// <summary>
        /// Always use Zip64 when writing zip archives, even when the library
        /// determines it is not necessary.  Older tools may not be able to read
        /// the zip file.
        /// </summary>
        Always = 2,
    }
    
    /// <summary>
    /// An enumeration of the various Encryption algorithms supported in this
    /// library.
    /// </summary>
    public enum EncryptionAlgorithm {
        
        /// <summary> No encryption at all.  </summary>
        None = 0,
        
        /// <summary>
        /// Encrypts the zip archive using the legacy "Zip 2.0 encryption" as defined in the 
        /// specification: <see
        /// href="http://pkware.com/documents/casestudies/APPNOTE.TXT">PKWare's
        /// ZIP Specification, APPNOTE.TXT</see>. 
        /// </summary>
        /// 
        /// <remarks>
        /// PkzipWeak encryption has been known to be weak for a long time, 
        /// but is still sufficient to protect files against casual observation.
        /// </remarks>
        PkzipWeak = 1,
        
        /// <summary> When an archive is read, and a
        /// ZipEntry has this value for the Encryption property, this means that
        /// the actual library at hand cannot decrypt the entry. This neither
        /// a statement about the strength of the encryption, or the correctness
        /// of the library; it merely denotes a technical feature limitation.
        /// </summary>
        Unsupported = 4,
    }
    
    /// <summary>
    /// An enum that specifies the type of timestamp available on the ZipEntry. 
    /// </summary>
    [System.FlagsAttribute()]
    public enum ZipEntryTimestamp {
        
        /// <summary>
        /// No timestamp, or an unknown format.
        /// </summary>
        None = 0,
        
        /// <summary>
        /// General DOS timestamp with 2-second resolution.
        /// </summary>
        DOS = 1,
        
        /// <summary>
        /// General Windows timestamp with 100-ns resolution.
        /// </summary>
        Windows = 2,
        
        /// <summary>
        /// Unix timestamp associated with UID/GID and symlink info.
        /// </summary>
        Unix = 4,
        
        /// <summary>
        /// Unix timestamp with access/modify datetimes only, 1-second resolution.
        /// </summary>
        InfoZip1 = 8,
    }
    
    /// <summary>
    /// Specifies what to do when extracting an entry would overwrite a file
    /// that already exists.
    /// </summary>
    public enum ExtractExistingFileAction {
        
        /// <summary>
        /// Throw an exception when extracting an entry from a zip file, if the file
        /// already exists.
        /// </summary>
        Throw = 0,
        
        /// <summary>
        /// When extracting an entry from a zip file, overwrite the file if it
        /// already exists.
        /// </summary>
        OverwriteSilently = 1,
        
        /// <summary>
        /// When extracting an entry from a zip file, do not overwrite the file if
        /// it already exists.
        /// </summary>
        DoNotOverwrite = 2,
        
        /// <summary>
        /// When extracting an entry from a zip file, invoke the extract progress event
        /// if the file already exists, letting the application decide what to do.
        /// </summary>
        InvokeExtractProgressEvent = 3,
    }
    
    /// <summary>
    /// Specifies the action to take when an error occurs during a zip operation.
    /// </summary>
    public enum ZipErrorAction {
        
        /// <summary>
        /// Throw an exception when an error occurs while zipping.
        /// </summary>
        Throw = 0,
        
        
        /// <summary>
        /// Skip the file or directory that encountered the error, and
        /// continue saving.
        /// </summary>
        Skip = 1,
        
        /// <summary>
        /// Retry the operation that encountered the error.
        /// </summary>
        Retry = 2,
        
        /// <summary>
        /// When an error occurs during zip operation, the library should invoke the ZipError event. 
        /// </summary>
        InvokeErrorEvent = 3,
    }
    
    /// <summary>
    /// Specifies whether a file is only added to the archive, or added or updated.
    /// </summary>
    internal enum AddOrUpdateAction {
        
        /// <summary>
        /// Indicates that the file should only be added to the archive.
        /// </summary>
        AddOnly = 0,
        
        /// <summary>
        /// Indicates that the file should be added if it does not yet exist in the
        /// archive, or updated if it does.
        /// </summary>
        AddOrUpdate = 1,
    }
    
    /// <summary>
    /// Encrypt is the first member and so has the value 0. A default-initialised field of this type
    /// therefore means Encrypt unless it is assigned Decrypt.
    /// </summary>
    internal enum CryptoMode {
        
        Encrypt,
        
        Decrypt,
    }
}
