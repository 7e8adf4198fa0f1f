namespace Ionic.Zlib {
    
    
    /// <summary>
    /// Describes how to flush the current deflate operation.
    /// </summary>
    /// <remarks>
    /// The different FlushType values are useful when using a Deflate in a streaming application. 
    /// </remarks>
    public enum FlushType {
        
        /// <summary> No flush at all.  </summary>
        None = 0,
        
        /// <summary> Closes the current block, but doesn't flush it to
        /// the output.
        /// </summary>
        Partial,
        
        /// <summary>
        /// Use this during compression to specify that all pending output should be
        /// flushed to the output buffer and the output should be aligned on a byte
        /// boundary.  You might use this in a streaming communication scenario, so that
        /// the decompressor can get all input data available so far. Flushing will
        /// degrade compression and so it should be used only when necessary.
        /// </summary>
        Sync,
        
        /// <summary>
        /// Use this during compression to specify that all output should be flushed, as
        /// with <c>FlushType.Sync</c>, but also, the compression state should be reset
        /// so that decompression can restart from this point if previous compressed
        /// data has been damaged or if random access is desired.  Using
        /// <c>FlushType.Full</c> too often can significantly degrade the compression.
        /// </summary>
        Full,
        
        /// <summary>Signals the end of the compression/decompression stream.</summary>
        Finish,
    }
    
    /// <summary>
    /// An enum indicating the compression strategy.
    /// </summary>
    /// <remarks>
    /// <para>
    /// These strategies influence how zlib performs compression.
    /// </para>
    /// </remarks>
    public enum CompressionStrategy {
        
        /// <summary>
        /// The default strategy.
        /// </summary>
        Default = 0,
        
        /// <summary>
        /// The filtered strategy.
        /// </summary>
        Filtered = 1,
        
        /// <summary>
        /// Huffman encoding only.
        /// </summary>
        HuffmanOnly = 2,
    }
    
    internal enum BlockState {
        NeedMore,
        BlockDone,
        FinishStarted,
        FinishDone,
    }
    
    internal enum DeflateFlavor {
        Store,
        Fast,
        Slow,
    }
    
    // Flavors of ZLIB streams
    internal enum ZlibStreamFlavor {
        
        /// <summary>
        /// No member has the value 0, so a default-initialised field of this type matches none of
        /// the three flavours and must be set explicitly. ZLIB wraps deflate data in a two-byte
        /// header and an Adler-32 trailer.
        /// </summary>
        ZLIB = 1950,
        
        /// <summary>
        /// Raw deflate data, with no header or trailer around it.
        /// </summary>
        DEFLATE = 1951,
        
        /// <summary>
        /// Deflate data inside a gzip header, followed by a CRC-32 and length trailer.
        /// </summary>
        GZIP = 1952,
    }
    
    /// <summary>
    /// An enum indicating whether a stream compresses or decompresses.
    /// </summary>
    public enum CompressionMode {
        
        /// <summary>
        /// Indicates that compressor is in compression mode.
        /// </summary>
        Compress = 0,
        
        /// <summary>
        /// Indicates the compressor is in decompression mode.
        /// </summary>
        Decompress = 1,
    }
}
