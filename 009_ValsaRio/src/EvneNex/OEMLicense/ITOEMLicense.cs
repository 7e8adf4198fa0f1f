using NorsaTec;
using EvneNex.Archiver;
using FenreDor;
using System;
using System.Security.Cryptography;
using System.Text;

namespace EvneNex.OEMLicense
{
    /// <summary>
    /// Holds the registration and OEM branding values for one program. Both checks compare the
    /// lowercase MD5 hex digest of a tab-joined string with a stored value. The program's last-save
    /// value is part of each hashed string, so a stored hash only matches for that same value.
    /// </summary>
    public class ITOEMLicense 
    {
        /// <summary>
        /// The OEM Data Node
        /// </summary>
        internal const string sOEMLicenseNode = "ProgramLicense";

        #region Program
        /// <summary>
        /// The owning program object
        /// </summary>
        private System.WeakReference _Program = null;
        /// <summary>
        /// The owning program object
        /// </summary>
        public ITProgramCore Program
        {
            get
            {
                // The program is held weakly, so this returns null once the program has been
                // collected. The checks below then throw inside their try blocks and report false.
                return _Program.Target as ITProgramCore;
            }
        }
        #endregion

        #region RegisteredProgram
        /// <summary>
        /// Whether the owning program object is registered
        /// </summary>
        public bool RegisteredProgram
        {
            get
            {
                bool bRegisteredProgram = false;

                try
                {
                    // The hashed text is the program name, a tab, then the last-save value. Any
                    // exception, including a null Program, leaves the result false.
                    string sCheck = this.HashString(this.Program.ProgramName.DesignValue + "\t" + this.Program.ITBLastSaveDT.DesignValue);
                    if ( sCheck == this.LicenseString.DesignValue )
                    {
                        bRegisteredProgram = true;
                    }
                }
                catch
                {
                }

                return bRegisteredProgram;
            }
        }
        #endregion
        #region OEMLicensed
        /// <summary>
        /// Whether the owning program object has a valid OEM license
        /// </summary>
        public bool OEMLicensed
        {
            get
            {
                bool bOEMLicensed = false;

                try
                {
                    // A successful hash is always 32 hex characters, so an empty stored OEMHash
                    // never matches here.
                    string sCheck = this.HashString(this.OEMCompany.DesignValue + "\t" + this.Program.ITBLastSaveDT.DesignValue);
                    if ( sCheck == this.OEMHash.DesignValue )
                    {
                        bOEMLicensed = true;
                    }
                }
                catch
                {
                }

                return bOEMLicensed;
            }
        }
        #endregion

        #region LicenseString
        /// <summary>
        /// A hash registration license
        /// It's hashed against a combination of the Program's Name and Program's Last Saved DateTime
        /// </summary>
        public ITPropertyType<string> LicenseString = new ITPropertyType<string>("LicenseString", "", null);
        #endregion
        #region OEMFile
        /// <summary>
        /// The OEM branding license
        /// </summary>
        public ITPropertyType<string> OEMFile = new ITPropertyType<string>("OEMFile", "", null);
        #endregion
        #region OEMCompany
        /// <summary>
        /// The OEM branding company/project
        /// </summary>
        public ITPropertyType<string> OEMCompany = new ITPropertyType<string>("OEMCompany", "", null);
        #endregion
        #region OEMHash
        /// <summary>
        /// The Hash value created by combining the Company/Project with the Program's Last Save DateTime
        /// </summary>
        public ITPropertyType<string> OEMHash = new ITPropertyType<string>("OEMHash", "", null);
        #endregion

        #region ITOEMLicense
        /// <summary>
        /// The default constructor
        /// </summary>
        /// <param name="Program">The owning program object</param>
        public ITOEMLicense(ITProgramCore Program)
        {
            this._Program = new System.WeakReference(Program);
        }
        /// <summary>
        /// A copy constructor
        /// </summary>
        /// <param name="Program">The owning program object</param>
        /// <param name="old">The object being duplicated</param>
        public ITOEMLicense(ITProgramCore Program, ITOEMLicense old)
        {
            // Only LicenseString is copied. The OEM fields of the copy start empty.
            this._Program = new System.WeakReference(Program);
            this.LicenseString.DesignValue = old.LicenseString.DesignValue;
        }
        #endregion
        #region Save
        /// <summary>
        /// Save the OEM data to archive
        /// </summary>
        /// <param name="save">The archive save it's being saved to</param>
        internal void Save(ArchiverSave save)
        {
            save.StartObject(sOEMLicenseNode);

            // The license string is rebuilt on every save from the current designer registration,
            // never written back as loaded. An unregistered designer saves it empty.
            if ( this.IsRegistered() )
            {
                // The hash uses the last-save value as read at this moment. RegisteredProgram
                // matches only while that value stays the same.
                this.LicenseString.DesignValue = this.HashString(this.Program.ProgramName.DesignValue + "\t" + this.Program.ITBLastSaveDT.DesignValue);
            }
            else
            {
                this.LicenseString.DesignValue = "";
            }
            this.LicenseString.SaveProperty(save);

            // OEMHash is produced only when a company is set, so a cleared company saves an empty
            // hash.
            if ( this.OEMCompany.DesignValue.Length > 0 )
            {
                this.OEMHash.DesignValue = HashString(this.OEMCompany.DesignValue + "\t" + this.Program.ITBLastSaveDT.DesignValue);
            }
            else
            {
                this.OEMHash.DesignValue = "";
            }

            // The file path and company are stored as Base64 of their ASCII bytes, and Load
            // reverses this. Encoding.ASCII replaces any non-ASCII character with '?'.
            string sOEMFile = Convert.ToBase64String(Encoding.ASCII.GetBytes(this.OEMFile.DesignValue));
            save.WriteValue(this.OEMFile.PropertyName, sOEMFile, "", "", "");

            string sOEMCompany = Convert.ToBase64String(Encoding.ASCII.GetBytes(this.OEMCompany.DesignValue));
            save.WriteValue(this.OEMCompany.PropertyName, sOEMCompany, "", "", "");

            this.OEMHash.SaveProperty(save);

            save.EndObject();
        }
        #endregion
        #region Load
        /// <summary>
        /// Load the OEM data from a loaded archive
        /// </summary>
        /// <param name="load">The archive load it's being loaded from</param>
        /// <returns>TRUE/FALSE</returns>
        internal virtual bool Load(ArchiverLoad load)
        {
            bool bResults = false;

            try
            {
                string sElementName = "";
                // Child elements are read through tmp until GetNextElement returns an empty name.
                // Elements with other names are skipped.
                ArchiverLoad tmp = load.CreateFromElement();
                do
                {
                    sElementName = tmp.GetNextElement(true);
                    if ( sElementName == this.LicenseString.PropertyName )
                    {
                        this.LicenseString.LoadProperty(tmp);
                    }
                    else if ( sElementName == this.OEMFile.PropertyName )
                    {
                        string sKey = "";
                        string sValue = "";
                        string sType = "";
                        // The Base64 text arrives in the first out value, and a null value leaves
                        // the field unchanged. Text that is not valid Base64 throws
                        // FormatException, which is caught below.
                        load.GetAttributeValue(out sKey, out sType, out sValue);

                        if ( sKey != null )
                        {
                            byte[] baStr = Convert.FromBase64String(sKey);
                            this.OEMFile.DesignValue = Encoding.ASCII.GetString(baStr, 0, baStr.Length);
                        }
                    }
                    else if ( sElementName == this.OEMCompany.PropertyName )
                    {
                        string sKey = "";
                        string sValue = "";
                        string sType = "";
                        load.GetAttributeValue(out sKey, out sType, out sValue);

                        if ( sKey != null )
                        {
                            byte[] baStr = Convert.FromBase64String(sKey);
                            this.OEMCompany.DesignValue = Encoding.ASCII.GetString(baStr, 0, baStr.Length);
                        }
                    }
                    else if ( sElementName == this.OEMHash.PropertyName )
                    {
                        this.OEMHash.LoadProperty(tmp);
                    }
                } while ( sElementName != "" );
                tmp.CloseArchive();
                // Load reports true only if every element was read and the archive closed without
                // an exception.
                bResults = true;
            }
            catch( Exception ex )
            {
                // Fields set before the failure keep their new values even though false is
                // returned.
                NorsaTec.ErrorLogging.LogException(ex);
            }

            return bResults;
        }
        #endregion

        #region IsRegistered
        /// <summary>
        /// Whether the PriroVo Designer is registered
        /// </summary>
        /// <returns>True/False</returns>
        public bool IsRegistered()
        {
            bool bIsregistered = false;

            try
            {
                string sSerial = "";
                clsRegistration registration = new clsRegistration();
                // Both the serial lookup and the serial check must succeed. Any exception counts
                // as unregistered.
                if ( registration.GetRegisteredSerialNumber(clsRegistrationType.RegistrationTypes.PriroVoDesigner, out sSerial) )
                {
                    if ( registration.IsSerialRegistered(clsRegistrationType.RegistrationTypes.PriroVoDesigner, sSerial) )
                    {
                        bIsregistered = true;
                    }
                }
            }
            catch
            {
            }


            return bIsregistered;
        }
        #endregion
        #region HashString
        /// <summary>
        /// Hash a given string
        /// </summary>
        /// <param name="strOriginalString">The string to hash</param>
        /// <returns>The hash string</returns>
        private string HashString(string strOriginalString)
        {
            // Each of the 16 digest bytes becomes two lowercase hex digits, giving 32 characters.
            // The result is "" if hashing throws.
            string sHashed = "";

            try
            {
                using( MD5 md5Hash = MD5.Create() )
                {
                    byte[] data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(strOriginalString));

                    // Create a new Stringbuilder to collect the bytes
                    // and create a string.
                    StringBuilder sBuilder = new StringBuilder();

                    // Loop through each byte of the hashed data 
                    // and format each one as a hexadecimal string.
                    for ( int i = 0 ; i < data.Length ; i++ )
                    {
                        sBuilder.Append(data[i].ToString("x2"));
                    }

                    // Return the hexadecimal string.
                    sHashed = sBuilder.ToString();
                }
            }
            catch
            {
            }

            return sHashed;
        }
        #endregion
    }
}
