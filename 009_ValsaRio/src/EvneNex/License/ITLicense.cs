/*
 * Binds a license string to a program. When the registration check passes, Save stores an MD5 hex
 * hash of the program name and last-save value joined by a tab; otherwise it stores an empty
 * string. RegisteredProgram rebuilds the same input from the current values and compares it with
 * the stored string. The program is held through a WeakReference, so this object does not keep it
 * alive, and Program returns null once it is collected.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using EvneNex.Archiver;
using NorsaTec;

namespace EvneNex.License
{
    public class ITLicense
    {
        internal const string sLicenseNode = "ProgramLicense";
        private WeakReference _Program;
        public ITProgramCore Program { get { return _Program.Target as ITProgramCore; } }

        /// <summary>
        /// Returns false when the hash differs or when anything throws, including a collected
        /// Program, whose null makes the property access fail. Any change to the name or last-save
        /// value after saving makes this false until the next save.
        /// </summary>
        public bool RegisteredProgram
        {
            get
            {
                bool bReturn = false;
                string strInput;

                try
                {
                    strInput = Program.ProgramName.DesignValue + "\t" + Program.ITBLastSaveDT.DesignValue;
                    if (HashString(strInput) == LicenseString.DesignValue)
                        bReturn = true;
                }
                catch
                {
                }

                return bReturn;
            }
        }

        public ITPropertyType<string> LicenseString = new ITPropertyType<string>("LicenseString", "");

        public ITLicense(ITProgramCore Program)
        {
            _Program = new WeakReference(Program);
        }

        /// <summary>
        /// Only the stored license string carries over; the new instance points at the new program.
        /// </summary>
        public ITLicense(ITProgramCore Program, ITLicense old)
        {
            _Program = new WeakReference(Program);
            LicenseString.DesignValue = old.LicenseString.DesignValue;

        }

        internal void Save(ArchiverSave save)
        {
            save.StartObject(sLicenseNode);

            // The hash is recomputed on every save, so it reflects the name and last-save value at
            // save time; an unregistered machine clears it.
            if (IsRegistered())
            {
                String strInput;
                strInput = Program.ProgramName.DesignValue + "\t" + Program.ITBLastSaveDT.DesignValue;
                LicenseString.DesignValue = HashString(strInput);
            }
            else
            {
                LicenseString.DesignValue = "";
            }
            LicenseString.SaveProperty(save, LicenseString.PropertyName);

            save.EndObject();
        }

        internal virtual bool Load(ArchiverLoad load)
        {
            bool bSuccess = false;
            try
            {
                string strNode = "";

                ArchiverLoad loadLicense = load.CreateFromElement();

                // Reads child elements until GetNextElement returns an empty name; elements other
                // than LicenseString are skipped.
                do
                {
                    strNode = loadLicense.GetNextElement(true);
                    if (strNode == LicenseString.PropertyName)
                    {
                        LicenseString.LoadProperty(loadLicense);
                    }
                } while (strNode != "");
                loadLicense.CloseArchive();

                bSuccess = true;
            }
            catch (Exception Ex)
            {
                ErrorLogging.LogException(Ex);
            }
            return bSuccess;
        }

        /// <summary>
        /// True only when a serial number is found and that serial is confirmed as registered; any
        /// exception counts as not registered.
        /// </summary>
        public bool IsRegistered()
        {
            bool bRegisterd = false;

            try
            {
                string strSerialNumber = "";
                FenreDor.clsRegistration Registration = new FenreDor.clsRegistration();
                if (Registration.GetRegisteredSerialNumber(FenreDor.clsRegistrationType.RegistrationTypes.PriroVoDesigner, out strSerialNumber))
                {
                    if (Registration.IsSerialRegistered(FenreDor.clsRegistrationType.RegistrationTypes.PriroVoDesigner, strSerialNumber))
                        bRegisterd = true;
                }
            }
            catch
            {
                bRegisterd = false;
            }

            return bRegisterd;
        }

        private string HashString(string strOriginalString)
        {
            string strNewString = "";

            try
            {
                using (var md5 = MD5.Create())
                {
                    // MD5's 16 bytes become a 32-character string at two lower-case hex digits per
                    // byte; on failure the empty string is returned.
                    byte[] bytes = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(strOriginalString));

                    // Convert the byte array to hexadecimal string
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < bytes.Length; i++)
                    {
                        sb.Append(bytes[i].ToString("x2"));
                    }
                    strNewString = sb.ToString();
                }
            }
            catch { }

            return strNewString;
        }

    }
}
