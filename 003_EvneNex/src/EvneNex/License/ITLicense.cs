/*
 * Decides whether a program is registered by comparing a stored license string with an MD5 hash
 * computed from the program's name and last-save timestamp. The license keeps only a weak
 * reference to its program, and the comparison is recomputed on every RegisteredProgram or
 * IsRegistered call. Load fills LicenseString from the license element of an archive.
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
        public ITPropertyType<string> LicenseString = new ITPropertyType<string>("LicenseString", "", null);
        /// <summary>
        /// Weak, so the license does not keep its program alive; once the program is collected,
        /// Program returns null.
        /// </summary>
        private WeakReference _Program;
        public ITProgramCore Program
        {
            get
            {
                return (_Program.Target as ITProgramCore);
            }
        }
        /// <summary>
        /// Any exception, such as a collected program or a null property value, is swallowed and
        /// the program counts as unregistered.
        /// </summary>
        public bool RegisteredProgram
        {
            get
            {
                bool bRegistered = false;
                try
                {
                    // The hashed input is the name and the last-save value joined by a tab, for
                    // example "Inventory\t" followed by the timestamp text, so changing either
                    // value invalidates the stored license.
                    string LicenseHash = HashString(Program.ProgramName.DesignValue + '\t' + Program.ITBLastSaveDT.DesignValue);
                    // HashString produces lowercase hex and == is case-sensitive, so a stored
                    // license in uppercase hex never matches.
                    if (LicenseHash == LicenseString.DesignValue)
                    {
                        bRegistered = true;
                    }
                }
                catch
                {
                }
                return (bRegistered);
            }
        }
        public ITLicense(ITProgramCore Program)
        {
            _Program = new WeakReference(Program);
        }
        public ITLicense(ITProgramCore Program, ITLicense old)
        {
            _Program = new WeakReference(Program);
            LicenseString.DesignValue = old.LicenseString.DesignValue;
        }
        internal void Save(ArchiverSave save)
        {
        }
        /// <summary>
        /// Opens the current element as a nested archive and reads its child elements until
        /// GetNextElement returns ""; only the element named like LicenseString is loaded and all
        /// others are skipped.
        /// </summary>
        internal virtual bool Load(ArchiverLoad load)
        {
            bool bSuccess = false;
            try
            {
                string strLicenseElement = "";
                ArchiverLoad licenseIn = load.CreateFromElement();
                do
                {
                    strLicenseElement = licenseIn.GetNextElement(true);
                    if (strLicenseElement == LicenseString.PropertyName)
                    {
                        LicenseString.LoadProperty(licenseIn);
                    }
                } while (strLicenseElement != "");
                // The nested archive is closed only on success; if loading throws, the error is
                // logged and false is returned.
                licenseIn.CloseArchive();
                bSuccess = true;
            }
            catch (Exception err)
            {
                NorsaTec.ErrorLogging.LogException(err);
            }
            return (bSuccess);
        }
        public bool IsRegistered()
        {
            return (RegisteredProgram);
        }
        /// <summary>
        /// Returns the 16-byte MD5 digest as 32 lowercase hex characters, two per byte through
        /// "x2", or "" if hashing fails.
        /// </summary>
        private string HashString(string strOriginalString)
        {
            string strHash = "";
            try
            {
                using (MD5 md5hash = MD5.Create())
                {
                    byte[] data = md5hash.ComputeHash(UTF8Encoding.UTF8.GetBytes(strOriginalString));
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < data.Length; i++)
                    {
                        sb.Append(data[i].ToString("x2"));
                    }
                    strHash = sb.ToString();
                }
            }
            catch
            {
            }
            return (strHash);
        }
    }
}
