namespace BririFen
{
	/// <summary>
	/// The server status page: the system console's (SolviLin.ucOmniServerStatus), which polls the OMNI server's
	/// status every 2 seconds from OnNavigateTo until OnNavigateFrom and shows its programs, their connections
	/// and the server's uptime.
	/// </summary>
	public class ucServerStatus : SolviLin.ucOmniServerStatus
	{
	}
}
