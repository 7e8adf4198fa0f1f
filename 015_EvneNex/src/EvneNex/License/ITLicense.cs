/*
 * Decides whether the owning program is registered by hashing its name and last-save timestamp and
 * comparing the result with the stored license string, which Load reads from an archive element.
 * The program is held through a weak reference, so the check can only succeed while that program
 * object is alive.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using EvneNex.Archiver;

namespace EvneNex.License
{
	public class ITLicense
	{
		internal const string sLicenseNode = "ProgramLicense";
		/// <summary>
		/// Weak link to the owning program; the Program getter returns null once the target has
		/// been collected.
		/// </summary>
		private System.WeakReference _Program;
		public EvneNex.ITProgramCore Program
		{
			get
			{
				return _Program.Target as EvneNex.ITProgramCore;
			}
		}

		public ITPropertyType<string> LicenseString = new ITPropertyType<string>("LicenseString", "", null);

		public ITLicense(ITProgramCore Program)
		{
			_Program = new System.WeakReference(Program);
		}

		public ITLicense(ITProgramCore Program, ITLicense old)
		{
			_Program = new System.WeakReference(Program);
			LicenseString.DesignValue = old.LicenseString.DesignValue;
		}

		public bool RegisteredProgram
		{
			get
			{
				bool bResult = false;
				try
				{
					// The expected value is the MD5 hex of name, a tab, then the last-save value;
					// any exception, such as a collected program, leaves the result false.
					string strLicenseValue = HashString(Program.ProgramName.DesignValue + "\t" + Program.ITBLastSaveDT.DesignValue);
					if (strLicenseValue == LicenseString.DesignValue)
						bResult = true;
				}
				catch { }
				return bResult;
			}
		}

		internal void Save(ArchiverSave save)
		{
		}

		///<summary>
		///     Read the member ITLicense from an appropriate location.
		///</summary>
		///<seealso cref="Save"/>  
		internal virtual bool Load(ArchiverLoad load)
		{
			bool bResult = false;
			try
			{
				string strElement = "";
				ArchiverLoad loadElement = load.CreateFromElement();
				do
				{
					// Reads child elements until GetNextElement yields an empty name; only
					// LicenseString is loaded and other names are passed over.
					strElement = loadElement.GetNextElement(true);
					if (strElement == LicenseString.PropertyName)
						LicenseString.LoadProperty(loadElement);
				} while (strElement != "");
				loadElement.CloseArchive();
				bResult = true;
			}
			catch (System.Exception ex)
			{
				NorsaTec.ErrorLogging.LogException(ex);
			}
			return bResult;
		}

		public bool IsRegistered()
		{
			return RegisteredProgram;
		}

		private string HashString(string strOriginalString)
		{
			string strHashValue = "";
			try
			{
				using (MD5 md5 = MD5.Create())
				{
					// Each hash byte becomes two lowercase hex digits, giving 32 characters; if
					// hashing throws, the empty string is returned.
					byte[] data = md5.ComputeHash(Encoding.UTF8.GetBytes(strOriginalString));
					StringBuilder sb = new StringBuilder();
					for (int ix = 0; ix < data.Length; ++ix)
						sb.Append(data[ix].ToString("x2"));

					strHashValue = sb.ToString();
				}
			}
			catch
			{

			}

			return strHashValue;
		}
	}
}
