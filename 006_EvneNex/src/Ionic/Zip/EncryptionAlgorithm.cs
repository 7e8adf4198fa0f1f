namespace Ionic.Zip
{
    /// <summary>
    /// The encryption algorithm to be used when encrypting ZipEntries in a zip archive.
    /// </summary>
    public enum EncryptionAlgorithm
    {
        /// <summary>
        /// No encryption at all.
        /// </summary>
        None = 0,

        /// <summary>
        /// Traditional or Classic pkzip encryption.
        /// </summary>
        PkzipWeak,

        /// <summary>
        /// An encryption protocol not supported by this library.
        /// </summary>
        Unsupported = 4
    }

}
