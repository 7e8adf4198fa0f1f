/*
 * Checks that a device's supplied Authentication string matches a hash rebuilt from its own Alias,
 * DeviceID and ClientVersion.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using ZalnoLor;

namespace JalvoVan
{
	public class DeviceAuthentication
	{
		public String Alias = "";
		public String DeviceID = "";
		public String ClientVersion = "";
		public int TerminalType = -1;
		public String CommunicationsVersion = "";
		public String Authentication = "";

		/// <summary>
		/// Returns true only on a case-sensitive match. A mismatch or any exception is logged and
		/// gives false.
		/// </summary>
		internal bool AuthenticateDevice(ServerConfiguration ServerConfig)
		{
			bool bAuthenticated = false;

			try
			{
				if (String.Compare(CreateAuthenticationHash(), Authentication) == 0)
				{
					bAuthenticated = true;
					LogActivity.LogEvent(this, ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.DeviceAuthenticated, "Device Authenticated");
				}
				else
					LogActivity.LogEvent(this, ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.DeviceNotAuthenticated, "Device NOT Authenticated");
			}
			catch (Exception ex)
			{
				LogActivity.LogEvent(this, ServerConfig, ex);
			}

			return bAuthenticated;
		}

		private String CreateAuthenticationHash()
		{
			// Fixed literals sit between the fields. The text is hashed as UTF-16 bytes with MD5
			// and Base64-encoded into 24 characters.
			String strCheck = Alias + "DRAVEVEX" + DeviceID + "Omni" + ClientVersion;
			byte[] baCheckBytes = ASCIIEncoding.Unicode.GetBytes(strCheck);
			String ret = Convert.ToBase64String(MD5.Create().ComputeHash(baCheckBytes));
			return ret;
		}
	}
}
