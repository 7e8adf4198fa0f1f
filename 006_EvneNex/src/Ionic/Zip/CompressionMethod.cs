namespace Ionic.Zip
{
    /// <summary>
    /// An enum that provides the various compression methods supported by this library.
    /// </summary>
    /// <remarks><para>Some compression algorithms consume memory. 
    /// The <see cref='Ionic.Zlib.CompressionLevel'/> 
    /// enum, specifies a memory-versus-compression tradeoff that can be used with DEFLATE and also
    /// with future compression algorithms.  </para>
    /// </remarks>
    /// 
    public enum CompressionMethod
    {
        /// <summary>
        /// No compression at all.
        /// </summary>
        None = 0,

        /// <summary>
        /// DEFLATE compression, as described in <see
        /// href="http://tools.ietf.org/html/rfc1951">IETF RFC 1951</see>.  This
        /// is the "normal" compression used in zip files.
        /// </summary>
        Deflate = 0x08,
    }
}
