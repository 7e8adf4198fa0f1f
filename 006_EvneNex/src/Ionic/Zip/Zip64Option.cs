namespace Ionic.Zip
{
    /// <summary>
    /// An enum indicating the options for using Zip64 extensions.
    /// </summary>
    public enum Zip64Option
    {
        /// <summary>
        /// Default option; the same as <c>Never</c>.
        /// </summary>
        Default = Never,

        /// <summary>
        /// Do not use Zip64 extensions when writing zip archives.
        /// </summary>
        Never = 0,

        /// <summary>
        /// Use Zip64 extensions only when they are needed.
        /// </summary>
        AsNecessary = 1,

        /// <summary>
        /// Use ZIP64 extensions when writing zip archives, whether needed or not.
        /// </summary>
        Always,
    }
}
