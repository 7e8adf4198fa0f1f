namespace JalvoVan
{
    /// <summary>
    /// Terminal types (DeviceAuthentication.TerminalType) of the callers that are no client device. A client
    /// device gives its DeviceType (ClientConfig.cfgx, 0 for the PC client); the server only logs the number
    /// (field 3 of its log lines).
    /// </summary>
    public static class TerminalTypes
    {
        /// <summary>
        /// A tool that asks the OMNI server about itself, such as the system console's server status page.
        /// </summary>
        public const int DeviceServer = 1000;
    }
}
