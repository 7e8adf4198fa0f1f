namespace Ionic.Zip
{
    /// <summary>
    /// An enum representing the actions that can be taken, in the ExtractProgress event, when
    /// extraction would overwrite an existing file.
    /// </summary>
    public enum ExtractExistingFileAction
    {
        /// <summary>
        /// Throw an exception. This is the default behavior.
        /// </summary>
        Throw = 0,

        /// <summary>
        /// Overwrite the existing file. 
        /// </summary>
        OverwriteSilently,

        /// <summary>
        /// Don't overwrite the file, silently and continue extracting the
        /// remaining entries.
        /// </summary>
        DoNotOverwrite,

        /// <summary>
        /// Invoke the ExtractProgress event to let the application decide.
        /// </summary>
        InvokeExtractProgressEvent,
    }
}
