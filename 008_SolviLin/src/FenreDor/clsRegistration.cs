/*
 * Keeps license registrations either under HKEY_CLASSES_ROOT or in an XML license file. Registry
 * registration runs in a fixed order: CreateLicenseUUID stores a random GUID under a clsid key,
 * CreateRegNumber turns that GUID into a registration number, and RegisterSerialNumber stores the
 * registration code, a quantity and the serial. IsSerialRegistered and CheckSerialPack later
 * rebuild the registration number from the stored GUID, derive the expected code with
 * CreateRegCodeFromRegNumber and compare it with the stored one. Key paths come from
 * clsRegistrationType.GetRegistryParameters, optionally extended by characters taken from the
 * serial and by a pack segment. The three registry steps agree on one pack only because each picks
 * the first free pack again. File mode keeps one row per serial in a two-column DataTable whose
 * License cell holds an encrypted tab-separated record, and the whole file is read and rewritten
 * on every change.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;
using System.Data;
using System.ServiceProcess;
using Microsoft.Win32;
using NorsaTec;

namespace FenreDor
{
    class clsRegistration
    {
        /// <summary>
        /// Registration details held for callers; the methods below take their inputs as parameters
        /// rather than reading these fields.
        /// </summary>
        public string strSerialNumber = "";
        public string strEmail = "";
        public string strName = "";
        public string strCompany = "";
        public string strState = "";
        public string strCountry = "";
        public string strReseller = "";
        public string strVersion = "";

        public enum RegistrationMode
        {
            Unknown, Register, Unregister
        }

        /// <summary>
        /// Starts as Unknown until a caller decides whether to register or unregister.
        /// </summary>
        public RegistrationMode eRegistration = RegistrationMode.Unknown;
        public bool bOptIn = false;
        public bool bSuppressOptIn = false;

        /// <summary>
        /// GetSerialTableFileBased reports a file-based quantity of 0 once this many days have
        /// passed since the last recorded contact; a contact 6.5 days ago keeps the quantity, and
        /// 7.0 days drops it to 0.
        /// </summary>
        private const int _MaxCentralNonContactDays = 7;

        /// <summary>
        /// Created empty in the constructor so callers can add types without a null check.
        /// </summary>
        public List<clsRegistrationType.RegistrationTypes> listRegTypes = null;

        public clsRegistration()
        {
            listRegTypes = new List<clsRegistrationType.RegistrationTypes>();
        }


        //--------------------------------------------------------------------
        // Create registration key
        //--------------------------------------------------------------------
        public bool CreateLicenseUUID(clsRegistrationType.RegistrationTypes eType, string strSerial)
        {
            // Returns true only when a new clsid key was created and its default value written; it
            // returns false for an unknown type, for a pack whose clsid key already exists, and
            // for any exception.
            bool bResult = false;

            try
            {
                string strBase = "";
                string strLocal = "";
                string strReqChars = "";

                bool bSerialProduct = false;
                bool bSerialPack = false;

                bool bCreateNew = true;

                // Get the registry parameters -------------------------------
                if (clsRegistrationType.GetRegistryParameters(eType,
                    ref strBase, ref strLocal, ref strReqChars, ref bSerialProduct, ref bSerialPack))
                {
                    // First free pack number ------------------------------------
                    int iPack = GetFirstFreePack(eType, bSerialPack);

                    // make the registry registration key strings --------------------------
                    string strRegREPath = strBase;
                    // For serial-product types, the path gets serial characters 15, 16 and 0, so
                    // the serial needs at least 17 characters; for "ABCDEFGHIJKLMNOPQ" this
                    // appends "\PQA". A shorter serial throws here, and the method returns false
                    // through the outer catch.
                    if (bSerialProduct)
                        strRegREPath += @"\" + strSerial.Substring(15, 2) + strSerial.Substring(0, 1);

                    // The local path uses a different pick, characters 16, 14, 15 and 0, so the
                    // same serial yields "\QOPA".
                    string strRegRLPath = strLocal;
                    if (bSerialProduct)
                        strRegRLPath += @"\" + strSerial.Substring(16, 1) + strSerial.Substring(14, 1) + strSerial.Substring(15, 1) + strSerial.Substring(0, 1);

                    // Both keys sit under the pack-specific local path; FormatPackID appends "\"
                    // plus the lowercase hex of IndexToPack for pack types and nothing otherwise.
                    string strCLSID = strRegRLPath + FormatPackID(bSerialPack, iPack) + @"\clsid";
                    string strUILevel = strRegRLPath + FormatPackID(bSerialPack, iPack) + @"\uilevel";
                    string strUILevelValueName = @"Value";

                    RegistryKey rk = Registry.ClassesRoot;
                    RegistryKey rkEntry = null;
                    // An existing clsid key means this pack already has a GUID, so nothing is
                    // rewritten and the stored GUID (and any registration built from it) stays
                    // valid.
                    rkEntry = rk.OpenSubKey(strCLSID);
                    if (rkEntry != null)
                    {
                        bCreateNew = false;
                        rkEntry.Close();
                    }


                    // Create the GUID ---------------------------------------------
                    Guid g = Guid.NewGuid();
                    // Format "B" gives 38 characters, "{" at index 0, groups at 1-8, 10-13, 15-18,
                    // 20-23, 25-36 and "}" at 37, so the indices overwritten below all land on hex
                    // digits.
                    string strIID = g.ToString("B").ToUpper();

                    // Indices 27, 1, 5 and 6 become random decimal digits. After
                    // EncodeRegNumberFromUUID strips the braces and dashes they are list positions
                    // 22, 0, 4 and 5. Positions 0 and 5 are the first two characters of the
                    // registration number, so those are always digits for a GUID made here.
                    char[] charArray = strIID.ToCharArray();
                    // Seeded from the low 32 bits of the current tick count; rnd.Next() % 10 of,
                    // say, 1234567 gives '7'.
                    Random rnd = new Random((int)DateTime.Now.Ticks);
                    charArray[27] = (char)('0' + rnd.Next() % 10);
                    charArray[1] = (char)('0' + rnd.Next() % 10);
                    charArray[5] = (char)('0' + rnd.Next() % 10);
                    charArray[6] = (char)('0' + rnd.Next() % 10);
                    strIID = new string(charArray);

                    //--------------------------------------------------------------------
                    // Create the class keys
                    //--------------------------------------------------------------------
                    if (bCreateNew)
                    {
                        // Only this inner block is guarded, so a failed classes-root write still
                        // lets the uilevel step below run.
                        try
                        {
                            rkEntry = rk.CreateSubKey(strCLSID);
                            if (rkEntry != null)
                            {
                                rkEntry.SetValue("", strIID, RegistryValueKind.String);
                                rkEntry.Close();
                                // The result becomes true as soon as the clsid default value is
                                // written, whether or not the other keys below succeed.
                                bResult = true;
                            }

                            // Also creates an empty key named after the GUID under clsid; it
                            // carries no values.
                            string strIIDRoot = @"clsid\" + strIID;
                            RegistryKey rkEntryRoot = rk.CreateSubKey(strIIDRoot);
                            if (rkEntryRoot != null)
                            {
                                rkEntryRoot.Close();
                            }
                        }
                        catch
                        {
                            // This is most likely a non-administrator trying to do writes to HKCR,
                            // but that it is already proper for DMS installs, just continue for now
                        }

                        // Create the unique keys
                        rkEntry = rk.OpenSubKey(strUILevel);
                        // An existing uilevel key is left untouched. A new one starts at Value 0,
                        // meaning a quantity of 0 until RegisterSerialNumber stores three times
                        // the quantity.
                        if (rkEntry != null)
                        {
                            rkEntry.Close();
                        }
                        else
                        {
                            rkEntry = rk.CreateSubKey(strUILevel);
                            if (rkEntry != null)
                            {
                                rkEntry.SetValue(strUILevelValueName, 0, RegistryValueKind.DWord);
                                rkEntry.Close();
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            // The outer catch means any failure, including a short serial, shows up only as false.
            return bResult;
        }

        //--------------------------------------------------------------------
        // Verify serial number registration
        //--------------------------------------------------------------------
        public bool IsSerialRegistered(clsRegistrationType.RegistrationTypes eType, string strSerial)
        {
            // Rebuilds the registration number from the stored GUID, derives the code and compares
            // it case-insensitively with the stored regcode; true only on a match.
            bool bResult = false;

            try
            {
                string strBase = "";
                string strLocal = "";
                string strReqChars = "";

                bool bSerialProduct = false;
                bool bSerialPack = false;

                string strProductName;

                // Get the registry parameters -------------------------
                if (clsRegistrationType.GetRegistryParameters(eType,
                    ref strBase, ref strLocal, ref strReqChars, ref bSerialProduct, ref bSerialPack))
                {
                    // Find the registered pack number ------------------------------------
                    int iPack = FindRegisteredPack(eType, bSerialPack, strSerial);
                    // Pack types go on only when some pack holds this serial. For other types
                    // iPack is -1, but FormatPackID and FormatPackName ignore it and return empty
                    // segments.
                    if (iPack >= 0 || (!bSerialPack))
                    {
                        // make the registry registration key strings --------------------------
                        string strRegREPath = strBase;
                        if (bSerialProduct)
                            strRegREPath += @"\" + strSerial.Substring(15, 2) + strSerial.Substring(0, 1);

                        string strRegRLPath = strLocal;
                        if (bSerialProduct)
                            strRegRLPath += @"\" + strSerial.Substring(16, 1) + strSerial.Substring(14, 1) + strSerial.Substring(15, 1) + strSerial.Substring(0, 1);
                        string strRegCLSID = strRegRLPath + FormatPackID(bSerialPack, iPack) + @"\clsid";
                        // The product path is the fixed Software subkey plus the RE path plus
                        // "\PackN", where N is the index plus one, so pack index 0 reads "\Pack1".
                        strProductName = @"Software\EVVEZA\" + strRegREPath +
                            FormatPackName(bSerialPack, iPack);
                        string strRegRegCode = strProductName + @"\regcode";

                        // Defaults to format 2, the value RegisterSerialNumber writes; any other
                        // stored value makes EncodeRegNumberFromUUID use single characters 28-31
                        // instead of sums for its checksums.
                        int iFormat = 2;
                        RegistryKey rk = Registry.ClassesRoot;

                        // Get the format type
                        RegistryKey rkFormat = rk.OpenSubKey(strRegRegCode);
                        if (rkFormat != null)
                        {
                            iFormat = GlobalHelpers.SafeInt(rkFormat.GetValue(@"format"));
                            rkFormat.Close();
                        }
                        string strRegNum = "";

                        // The registration number is never stored and is recomputed here each
                        // time. If the clsid key or GUID is missing, strRegNum stays empty, and
                        // CreateRegCodeFromRegNumber then returns an empty string.
                        RegistryKey rkRD = rk.OpenSubKey(strRegCLSID);
                        if (rkRD != null)
                        {
                            string strUUID = GlobalHelpers.SafeString(rkRD.GetValue(""));
                            if (strUUID.Length > 0)
                            {
                                EncodeRegNumberFromUUID(strUUID, strReqChars, out strRegNum, iFormat);
                            }
                            rkRD.Close();
                        }

                        RegistryKey rkRC = rk.OpenSubKey(strRegRegCode);
                        if (rkRC != null)
                        {
                            string strRegDB = GlobalHelpers.SafeString(rkRC.GetValue(""));
                            string strRegIN = CreateRegCodeFromRegNumber(strRegNum);

                            // Compared ignoring case, so "1183a40" matches a stored "1183A40".
                            if (string.Compare(strRegDB, strRegIN, true) == 0)
                            {
                                bResult = true;
                            }

                            rkRC.Close();
                        }
                    }
                }
            }
            catch
            {
            }

            return bResult;
        }

        /// <summary>
        /// Only checks that a row for the serial exists; the encrypted License content is not
        /// decrypted or checked. A missing or unreadable file yields false.
        /// </summary>
        public bool IsSerialRegisteredFileBased(string strSerial, string strLicenseFileName)
        {
            bool bResult = false;

            try
            {
                DataTable LicenseTable = CreateFileBasedDataTable();
                LicenseTable.ReadXml(strLicenseFileName);

                // Single quotes are doubled to fit the DataTable filter syntax, so "O'N" becomes
                // 'O''N'. A null serial is searched as an empty string.
                DataRow[] dataRows = LicenseTable.Select("SerialNumber = '" + (strSerial ?? "").Replace("'", "''") + "'");
                if (dataRows.Length > 0)
                {
                    bResult = true;
                }
            }
            catch
            {
            }

            return bResult;
        }

        //--------------------------------------------------------------------
        // Get registered serial number
        //--------------------------------------------------------------------
        public bool GetRegisteredSerialNumber(clsRegistrationType.RegistrationTypes eType, out string strSerial)
        {
            // Reads the serialnum key directly under the base product path, without serial or pack
            // segments. It returns true whenever that key exists, even if its value is empty.
            bool bResult = false;
            strSerial = "";

            try
            {
                string strBase = "";
                string strLocal = "";
                string strReqChars = "";

                bool bSerialProduct = false;
                bool bSerialPack = false;


                // Get the registry parameters -------------------------
                if (clsRegistrationType.GetRegistryParameters(eType,
                    ref strBase, ref strLocal, ref strReqChars, ref bSerialProduct, ref bSerialPack))
                {
                    string strRegRD = strBase;
                    string strProductName = @"Software\EVVEZA\" + strRegRD;

                    string strRegSerialNum = strProductName + @"\serialnum";

                    RegistryKey rkSN = Registry.ClassesRoot.OpenSubKey(strRegSerialNum);
                    if (rkSN != null)
                    {
                        strSerial = GlobalHelpers.SafeString(rkSN.GetValue(""));

                        rkSN.Close();

                        bResult = true;
                    }
                }
            }
            catch
            {
            }

            return bResult;
        }


        //--------------------------------------------------------------------
        // Check the pack
        //--------------------------------------------------------------------
        public bool CheckSerialPack(clsRegistrationType.RegistrationTypes eType, int iPack, out string strSerial, out int iQty)
        {
            // A pack counts as valid only if every link holds: the pack key, serialnum, a
            // non-empty clsid GUID and a regcode matching the recomputed code. Only then does it
            // return the serial and quantity. iQty stays -1 and strSerial empty whenever any link
            // fails.
            bool bResult = false;
            strSerial = "";
            iQty = -1;

            try
            {
                string strBase = "";
                string strLocal = "";
                string strReqChars = "";

                bool bSerialProduct = false;
                bool bSerialPack = false;

                string strProductName;

                // Get the registry parameters -------------------------
                if (clsRegistrationType.GetRegistryParameters(eType,
                    ref strBase, ref strLocal, ref strReqChars, ref bSerialProduct, ref bSerialPack))
                {
                    // make the registry registration key strings --------------------------
                    string strRegREPath = strBase;
                    if (bSerialProduct)
                        strRegREPath += @"\" + strSerial.Substring(15, 2) + strSerial.Substring(0, 1);

                    string strRegRLPath = strLocal;
                    if (bSerialProduct)
                        strRegRLPath += @"\" + strSerial.Substring(16, 1) + strSerial.Substring(14, 1) + strSerial.Substring(15, 1) + strSerial.Substring(0, 1);
                    string strPackPath = strRegRLPath + FormatPackID(bSerialPack, iPack);
                    string strRegCLSID = strRegRLPath + FormatPackID(bSerialPack, iPack) + @"\uilevel";
                    strProductName = @"Software\EVVEZA\" + strRegREPath +
                        FormatPackName(bSerialPack, iPack);

                    string strRegSerialNum = strProductName + @"\serialnum";
                    string strRegRegCode = strProductName + @"\regcode";
                    string strRegRegCID = strRegRLPath + FormatPackID(bSerialPack, iPack) + @"\clsid";
                    string strRegUILValue = @"Value";

                    RegistryKey rk = Registry.ClassesRoot;


                    // Check for the pack
                    RegistryKey rkP = rk.OpenSubKey(strPackPath);
                    if (rkP != null)
                    {
                        rkP.Close();

                        RegistryKey rkSN = rk.OpenSubKey(strRegSerialNum);
                        if (rkSN != null)
                        {
                            strSerial = GlobalHelpers.SafeString(rkSN.GetValue(""));

                            rkSN.Close();

                            RegistryKey rkRD = rk.OpenSubKey(strRegRegCID);
                            if (rkRD != null)
                            {
                                string strRegNum = "";
                                // The format is fixed at 2 here rather than read from the regcode
                                // key as IsSerialRegistered does.
                                int iFormat = 2;

                                string strUUID = GlobalHelpers.SafeString(rkRD.GetValue(""));

                                rkRD.Close();

                                if (strUUID.Length > 0)
                                    if (EncodeRegNumberFromUUID(strUUID, strReqChars, out strRegNum, iFormat))
                                    {
                                        RegistryKey rkRC = rk.OpenSubKey(strRegRegCode);
                                        if (rkRC != null)
                                        {
                                            string strRegDB = GlobalHelpers.SafeString(rkRC.GetValue(""));
                                            rkRC.Close();

                                            string strRegIN = CreateRegCodeFromRegNumber(strRegNum);

                                            if (string.Compare(strRegDB, strRegIN, true) == 0)
                                            {
                                                RegistryKey rkQty = rk.OpenSubKey(strRegCLSID);
                                                if (rkQty != null)
                                                {
                                                    // GetValue returns 0 when Value is absent. Dividing
                                                    // by three undoes RegisterSerialNumber's
                                                    // multiplication, so a stored 30 gives 10, and
                                                    // integer division truncates a hand-edited 31 to 10.
                                                    object objValue = rkQty.GetValue(strRegUILValue, 0);
                                                    iQty = GlobalHelpers.SafeInt(objValue);
                                                    iQty = iQty / 3;
                                                    rkQty.Close();

                                                    bResult = true;
                                                }
                                            }
                                        }
                                    }
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            return bResult;
        }


        //--------------------------------------------------------------------
        // Encode registration number from the stored UUID
        //--------------------------------------------------------------------
        bool EncodeRegNumberFromUUID(string strUUID, string strReqChar, out string strRegNum,
            int iFormat)
        {
            // Builds a registration number of nine characters plus the whole required-character
            // string. It returns false and an empty number when strReqChar is empty or the UUID
            // yields fewer than 32 letters or digits.
            bool bResult = false;
            List<char> listUUIDChars = new List<char>();
            strRegNum = "";

            try
            {
                // Get rid of all the separators in the UUID and save the rest in a character list
                foreach (char c in strUUID)
                {
                    // Both "B" and default GUID formats reduce to the same 32 uppercased hex
                    // characters once braces and dashes are dropped.
                    if (char.IsLetterOrDigit(c))
                    {
                        listUUIDChars.Add(char.ToUpper(c));
                    }
                }

                // Save the required character in the list
                listUUIDChars[1] = strReqChar[0];
                listUUIDChars[2] = strReqChar[0];


                // Create the checksums
                int iCSum1 = 0, iCSum2 = 0, iCSum3 = 0, iCSum4 = 0;
                int i;

                // Format 2 adds the character codes at positions offset, offset+4 … offset+28
                // (eight values) for each offset 0-3. For 32 '1' characters (code 49) with 'T'
                // (84) at positions 1 and 2, the sums are 392, 427, 427 and 392.
                if (iFormat == 2)
                {
                    for (i = 0; i < 8; ++i)
                        iCSum1 += listUUIDChars[i * 4 + 0];
                }
                else
                {
                    iCSum1 = listUUIDChars[28];
                }

                // The moduli give ranges 0-15, 0-9, 0-7 and 0-3. The example sums reduce to 8, 7,
                // 3 and 0.
                iCSum1 %= 16;

                if (iFormat == 2)
                {
                    for (i = 0; i < 8; ++i)
                        iCSum2 += listUUIDChars[i * 4 + 1];
                }
                else
                {
                    iCSum2 = listUUIDChars[29];
                }
                iCSum2 %= 10;

                if (iFormat == 2)
                {
                    for (i = 0; i < 8; ++i)
                        iCSum3 += listUUIDChars[i * 4 + 2];
                }
                else
                {
                    iCSum3 = listUUIDChars[30];
                }
                iCSum3 %= 8;

                if (iFormat == 2)
                {
                    for (i = 0; i < 8; ++i)
                        iCSum4 += listUUIDChars[i * 4 + 3];
                }
                else
                {
                    iCSum4 = listUUIDChars[31];
                }
                iCSum4 %= 4;



                // Format the registration number
                for (i = 0; i < 5; ++i)
                    strRegNum += listUUIDChars[i * 5].ToString();
                
                strRegNum += iCSum1.ToString("X");
                strRegNum += iCSum2.ToString();
                strRegNum += iCSum3.ToString();
                strRegNum += iCSum4.ToString();
                strRegNum += strReqChar;

                strRegNum = strRegNum.ToUpper();

                bResult = true;
            }
            catch
            {
            }

            return bResult;
        }

        //--------------------------------------------------------------------
        // Create the terminal pack registration code
        //--------------------------------------------------------------------
        public string CreateRegCodeFromRegNumber(string strRegNum)
        {
            // Needs at least eight characters in strRegNum; a shorter or empty input throws inside
            // the try and yields an empty code. The output is always seven characters long.
            Int64 iSum1, iSum2, iSum3;
            string strRegCode = "";
            string strXor = "";

            try
            {
                // Create checksums to fix the checksums specified in the registration number
                iSum1 = strRegNum[0] + strRegNum[5];
                iSum1 %= 15;

                // '1'(49) + '7'(55) = 104 gives 4, and '1'(49) + '3'(51) = 100 gives 0 % 5.
                iSum2 = strRegNum[1] + strRegNum[6];
                iSum2 %= 10;

                iSum3 = strRegNum[2] + strRegNum[7];
                iSum3 %= 5;


                // Take the odd members of the regnum
                strXor = strRegNum.Substring(1, 1) + strRegNum.Substring(3, 1) +
                    strRegNum.Substring(5, 1) + strRegNum.Substring(7, 1);


                // Change high nibble to hex value
                string strHN = "";
                // iSum1 is already reduced mod 15, so it lands in 0-14 and becomes a single
                // character 0-9 or A-E.
                if (iSum1 >= 0L && iSum1 <= 9L)
                {
                    strHN = iSum1.ToString(); ;
                }
                else if (iSum1 >= 10L && iSum1 <= 15L)
                {
                    strHN = "ABCDEF".Substring((int)(iSum1 - 10L), 1);
                }
                else
                {
                    strHN = "0";
                }

                // Create the code
                strRegCode = strXor + strHN + iSum2.ToString() + iSum3.ToString();

                strRegCode = strRegCode.ToUpper();
            }
            catch
            {
                strRegCode = "";
            }

            return strRegCode;
        }


        //--------------------------------------------------------------------
        // Create the registration number from the specified serial code
        //--------------------------------------------------------------------
        public string CreateRegNumber(string strSerial)
        {
            // Reads the GUID that CreateLicenseUUID stored for the first free pack and encodes it
            // with format 2. It returns an empty string when the type is unknown, the clsid key is
            // missing or the GUID is empty.
            string strRegCode = "";

            try
            {
                string strBase = "";
                string strLocal = "";
                string strReqChars = "";

                bool bSerialProduct = false;
                bool bSerialPack = false;

                // The type comes from the serial itself, so callers pass only the serial.
                clsRegistrationType.RegistrationTypes eType = clsRegistrationType.GetTypeFromSerial(strSerial);

                // Get the registry parameters -------------------------
                if (clsRegistrationType.GetRegistryParameters(eType,
                    ref strBase, ref strLocal, ref strReqChars, ref bSerialProduct, ref bSerialPack))
                { 
                    // First free pack number ------------------------------------
                    int iPack = GetFirstFreePack(eType, bSerialPack);


                    // make the registry registration key strings --------------------------
                    string strRegREPath = strBase;
                    if (bSerialProduct)
                        strRegREPath += @"\" + strSerial.Substring(15, 2) + strSerial.Substring(0, 1);

                    string strRegRLPath = strLocal;
                    if (bSerialProduct)
                        strRegRLPath += @"\" + strSerial.Substring(16, 1) + strSerial.Substring(14, 1) + strSerial.Substring(15, 1) + strSerial.Substring(0, 1);
                    string strRegRegCID = strRegRLPath + FormatPackID(bSerialPack, iPack) + @"\clsid";

                    RegistryKey rk = Registry.ClassesRoot;

                    RegistryKey rkRD = rk.OpenSubKey(strRegRegCID);
                    if (rkRD != null)
                    {
                        string strUUID = GlobalHelpers.SafeString(rkRD.GetValue(""));
                        if (strUUID.Length > 0)
                            EncodeRegNumberFromUUID(strUUID, strReqChars, out strRegCode, 2);

                        rkRD.Close();
                    }
                }
            }
            catch
            {
            }

            return strRegCode;
        }


        //--------------------------------------------------------------------
        // Create the device registration number from the specified serial code
        //--------------------------------------------------------------------
        public string CreateRegNumberDevice(string strSerial)
        {
            // Encodes a brand-new GUID on each call with required character "T", so two calls give
            // different numbers ending in "T". Nothing is stored, so the number cannot be
            // recomputed later.
            string strRegCode = "";

            try
            {
                string strReqChars = "T";
                clsRegistrationType.RegistrationTypes eType = clsRegistrationType.GetTypeFromSerial(strSerial);

                string strUUID = System.Guid.NewGuid().ToString();
                if (strUUID.Length > 0)
                    EncodeRegNumberFromUUID(strUUID, strReqChars, out strRegCode, 2);
            }
            catch
            {
            }

            return strRegCode;
        }

        /// <summary>
        /// Like CreateRegNumberDevice but takes the required characters from the type's registry
        /// parameters. It returns an empty string when GetRegistryParameters fails, and nothing is
        /// stored.
        /// </summary>
        public string CreateRegNumberFileBased(string strSerial)
        {
            string strRegCode = "";

            try
            {
                string strBase = "";
                string strLocal = "";
                string strReqChars = "";

                bool bSerialProduct = false;
                bool bSerialPack = false;

                clsRegistrationType.RegistrationTypes eType = clsRegistrationType.GetTypeFromSerial(strSerial);

                // Get the registry parameters -------------------------
                if (clsRegistrationType.GetRegistryParameters(eType,
                    ref strBase, ref strLocal, ref strReqChars, ref bSerialProduct, ref bSerialPack))
                {
                    string strUUID = System.Guid.NewGuid().ToString();
                    if (strUUID.Length > 0)
                        EncodeRegNumberFromUUID(strUUID, strReqChars, out strRegCode, 2);
                }
            }
            catch
            {
            }

            return strRegCode;
        }

        //--------------------------------------------------------------------
        // Perform the registration
        //--------------------------------------------------------------------
        public bool RegisterSerialNumber(string strSerial, string strRegNum, string strRegCode)
        {
            // Writes the regcode and format, then the quantity, then the serial, all for the first
            // free pack. It returns true only when both the regcode and quantity keys were
            // written; the serialnum write does not affect the result.
            bool bRetResult = false;

            try
            {
                string strBase = "";
                string strLocal = "";
                string strReqChars = "";

                bool bSerialProduct = false;
                bool bSerialPack = false;

                string strProductName;

                clsRegistrationType.RegistrationTypes eType = clsRegistrationType.GetTypeFromSerial(strSerial);

                // Get the registry parameters -------------------------
                if (clsRegistrationType.GetRegistryParameters(eType,
                    ref strBase, ref strLocal, ref strReqChars, ref bSerialProduct, ref bSerialPack))
                {
                    bool bResult = false;

                    // First free pack number ------------------------------------
                    int iPack = GetFirstFreePack(eType, bSerialPack);


                    // make the registry registration key strings --------------------------
                    string strRegREPath = strBase;
                    if (bSerialProduct)
                        strRegREPath += @"\" + strSerial.Substring(15, 2) + strSerial.Substring(0, 1);

                    string strRegRLPath = strLocal;
                    if (bSerialProduct)
                        strRegRLPath += @"\" + strSerial.Substring(16, 1) + strSerial.Substring(14, 1) + strSerial.Substring(15, 1) + strSerial.Substring(0, 1);
                    string strRegCLSID = strRegRLPath + FormatPackID(bSerialPack, iPack) + @"\clsid";
                    strProductName = @"Software\EVVEZA\" + strRegREPath +
                        FormatPackName(bSerialPack, iPack);
                    string strRegRegCode = strProductName + @"\regcode";
                    string strRegUILK = strRegRLPath + FormatPackID(bSerialPack, iPack) + @"\uilevel";
                    string strRegSerialNum = strProductName + @"\serialnum";
                    string strRegUILValue = @"Value";

                    RegistryKey rk = Registry.ClassesRoot;


                    // First create the register code
                    RegistryKey rkReg = rk.CreateSubKey(strRegRegCode);
                    if (rkReg != null)
                    {
                        // The code is stored as given; the match against the GUID is only checked
                        // later by IsSerialRegistered and CheckSerialPack.
                        rkReg.SetValue("", strRegCode, RegistryValueKind.String);

                        // Format 2 tells IsSerialRegistered to use the summed checksums.
                        rkReg.SetValue("format", 2, RegistryValueKind.DWord);

                        bResult = true;
                        rkReg.Close();
                    }


                    // Set the quantity level
                    if (bResult)
                    {
                        bResult = false;

                        // Set qty value
                        RegistryKey rkLevel = rk.CreateSubKey(strRegUILK);
                        if (rkLevel != null)
                        {
                            int iQty = clsRegistrationType.GetQtyCodeFromSerial(eType, strSerial);
                            // Stored tripled, so a serial coding for 10 devices writes 30 and
                            // CheckSerialPack reads it back as 30 / 3 = 10.
                            iQty *= 3;
                            rkLevel.SetValue(strRegUILValue, iQty, RegistryValueKind.DWord);

                            bResult = true;
                            rkLevel.Close();
                        }
                    }


                    // Set the serial number
                    RegistryKey rkSerial = rk.CreateSubKey(strRegSerialNum);
                    if (rkSerial != null)
                    {
                        rkSerial.SetValue("", strSerial, RegistryValueKind.String);
                        rkSerial.Close();
                    }

                    bRetResult = bResult;
                }
            }
            catch
            {
            }

            return bRetResult;
        }


        //--------------------------------------------------------------------
        // Perform the un-registration
        //--------------------------------------------------------------------
        public bool UnregisterSerialNumber(string strSerial)
        {
            // Deletes the clsid and regcode subtrees of the serial's pack. The uilevel and
            // serialnum keys stay, but the missing clsid makes CheckSerialPack fail, so
            // GetFirstFreePack treats the pack as free again.
            bool bResult = false;

            try
            {
                string strBase = "";
                string strLocal = "";
                string strReqChars = "";

                bool bSerialProduct = false;
                bool bSerialPack = false;

                // Get the registry parameters -------------------------
                clsRegistrationType.RegistrationTypes eType = clsRegistrationType.GetTypeFromSerial(strSerial);
                if (clsRegistrationType.GetRegistryParameters(eType,
                    ref strBase, ref strLocal, ref strReqChars, ref bSerialProduct, ref bSerialPack))
                {

                    // Find the registered pack number ------------------------------------
                    int iPack = FindRegisteredPack(eType, bSerialPack, strSerial);
                    if (iPack >= 0 || (!bSerialPack))
                    {
                        // make the registry registration key strings --------------------------
                        string strRegREPath = strBase;
                        if (bSerialProduct)
                            strRegREPath += @"\" + strSerial.Substring(15, 2) + strSerial.Substring(0, 1);

                        string strRegRLPath = strLocal;
                        if (bSerialProduct)
                            strRegRLPath += @"\" + strSerial.Substring(16, 1) + strSerial.Substring(14, 1) + strSerial.Substring(15, 1) + strSerial.Substring(0, 1);
                        string strRegCLSID = strRegRLPath + FormatPackID(bSerialPack, iPack) + @"\clsid";
                        string strProductName = @"Software\EVVEZA\" + strRegREPath +
                            FormatPackName(bSerialPack, iPack);
                        string strRegRegCode = strProductName + @"\regcode";


                        RegistryKey rk = Registry.ClassesRoot;

                        // With false as second argument, a missing key is not an error, so the
                        // method returns true even when nothing was registered.
                        rk.DeleteSubKeyTree(strRegCLSID, false);

                        rk.DeleteSubKeyTree(strRegRegCode, false);

                        bResult = true;
                    }
                }
            }
            catch
            {
            }

            return bResult;
        }

        //--------------------------------------------------------------------
        // Find a registered pack
        //--------------------------------------------------------------------
        int FindRegisteredPack(clsRegistrationType.RegistrationTypes eType, bool bSerialPack, string strSerial)
        {
            // Walks pack indices from 0 up to GetTerminalPacks() - 1, fully checking each with
            // CheckSerialPack. It returns the first whose serial matches ignoring case, or -1 for
            // non-pack types or when none match.
            int iRetPack = -1;

            if (bSerialPack)
            {
                for (int iPack = 0; iPack < clsRegistrationType.GetTerminalPacks(); ++iPack)
                {
                    string strSN;
                    int iQty;

                    if (CheckSerialPack(eType, iPack, out strSN, out iQty))
                    {
                        if (string.Compare(strSerial, strSN, true) == 0)
                        {
                            iRetPack = iPack;
                            break;
                        }
                    }
                }
            }

            return iRetPack;
        }

        //--------------------------------------------------------------------
        // Find the first free pack
        //--------------------------------------------------------------------
        int GetFirstFreePack(clsRegistrationType.RegistrationTypes eType, bool bSerialPack)
        {
            // Returns the first index whose CheckSerialPack fails; that includes packs with
            // leftover keys but an incomplete or mismatched registration. It returns -1 for
            // non-pack types or when every pack checks out.
            int iRetPack = -1;

            if (bSerialPack)
            {
                for (int iPack = 0; iPack < clsRegistrationType.GetTerminalPacks(); ++iPack)
                {
                    string strSN;
                    int iQty;

                    if (!CheckSerialPack(eType, iPack, out strSN, out iQty))
                    {
                        iRetPack = iPack;
                        break;
                    }
                }
            }

            return iRetPack;
        }

        //--------------------------------------------------------------------
        // Format the pack id
        //--------------------------------------------------------------------
        string FormatPackID(bool bSerialPack, int iPack)
        {
            // Pack-type keys are named by IndexToPack's value in lowercase hex; a value of 26, for
            // example, gives "\1a".
            string strRetPackID = "";
            if (bSerialPack)
            {
                strRetPackID = @"\" + clsRegistrationType.IndexToPack(iPack).ToString("x");
            }
            return strRetPackID;
        }

        string FormatPackName(bool bSerialPack, int iPack)
        {
            // Product names number packs from one, so index 2 gives "\Pack3".
            string strRetPackName = "";
            if (bSerialPack)
            {
                strRetPackName = @"\Pack" + (iPack + 1).ToString();
            }
            return strRetPackName;
        }

        //--------------------------------------------------------------------
        // Create and check the file based licenses
        //--------------------------------------------------------------------
        static string FileBasedPass1 = "<FILE_LICENSE_PASS_PART1>";

        string FileBasedPass2()
        {
            return "<FILE_LICENSE_PASS_PART2>";
        }


        /// <summary>
        /// One license record, flattened to a single tab-separated string before encryption and
        /// stored in the License column.
        /// </summary>
        class FileBasedLicense
        {
            public string RegNum = "";
            public string Serial = "";
            public string MachineName = "";
            public string RegCode = "";
            public int Quantity = 0;
            public DateTime LastContactUTC = DateTime.MinValue;

            public FileBasedLicense()
            {
            }

            public string FormatToString()
            {
                // Field order is fixed and must match ParseFromString. The contact time is written
                // as ticks, so an unset time (DateTime.MinValue) appears as 0, and a tab inside
                // any field would shift the later fields.
                return string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}",
                    RegNum, Serial, MachineName, RegCode, Quantity, LastContactUTC.Ticks);
            }

            /// <summary>
            /// Fields missing at the end keep their defaults; a four-field string leaves Quantity
            /// at 0 and LastContactUTC at DateTime.MinValue.
            /// </summary>
            public static FileBasedLicense ParseFromString(string strSource)
            {
                FileBasedLicense RetLicense = new FileBasedLicense();
                string[] strComponents = strSource.Split('\t');

                if (strComponents.Length > 0)
                    RetLicense.RegNum = strComponents[0];

                if (strComponents.Length > 1)
                    RetLicense.Serial = strComponents[1];

                if (strComponents.Length > 2)
                    RetLicense.MachineName = strComponents[2];

                if (strComponents.Length > 3)
                    RetLicense.RegCode = strComponents[3];

                if (strComponents.Length > 4)
                    RetLicense.Quantity = GlobalHelpers.SafeInt(strComponents[4]);

                if (strComponents.Length > 5)
                    RetLicense.LastContactUTC = new DateTime(GlobalHelpers.SafeLong(strComponents[5]));

                return RetLicense;
            }
        }
        
        /// <summary>
        /// Adds an encrypted record for the serial and rewrites the file. A missing or unreadable
        /// file starts an empty table, and no existing row is checked, so registering a serial
        /// twice leaves two rows; the other file methods then act on the first one.
        /// </summary>
        public bool RegisterSerialNumberFileBased(string strSerial, string strRegNum, string strRegCode, string strLicenseFileName, string strMachineName)
        {
            bool bResult = false;
            string strPassword2 = FileBasedPass2();

            try
            {
                DataTable LicenseTable = CreateFileBasedDataTable();

                // Read a stored file if it exists
                try
                {
                    LicenseTable.ReadXml(strLicenseFileName);
                }
                catch
                {
                }


                // Crate the file based license
                FileBasedLicense license = new FileBasedLicense();
                // Quantity stays 0 and LastContactUTC stays MinValue here, so
                // GetSerialTableFileBased reports 0 devices for a file-based type until
                // UpdateQuantityCodeFileBased records a contact.
                license.RegNum = strRegNum;
                license.Serial = strSerial;
                license.MachineName = strMachineName;
                license.RegCode = strRegCode;

                string sLicense = StringCipher.Encrypt(license.FormatToString(), FileBasedPass1 + strPassword2);

                // DataTable
                DataRow LicenseRow = LicenseTable.NewRow();
                LicenseRow["SerialNumber"] = strSerial;
                LicenseRow["License"] = sLicense;
                LicenseTable.Rows.Add(LicenseRow);


                // Create the license directory if it does not exist
                if (!Directory.Exists(Path.GetDirectoryName(strLicenseFileName)))
                {
                    try
                    {
                        // A directory failure is ignored here; if the directory is still missing,
                        // WriteXml throws and the method returns false.
                        Directory.CreateDirectory(Path.GetDirectoryName(strLicenseFileName));
                    }
                    catch
                    {
                    }
                }


                // Save the license
                LicenseTable.WriteXml(strLicenseFileName);

                bResult = true;
            }
            catch
            {
            }

            return bResult;
        }

        /// <summary>
        /// Replaces the quantity and contact time in the first row for the serial and rewrites the
        /// file. It returns false if no row exists, the row fails to decrypt, or the decrypted
        /// serial differs.
        /// </summary>
        public bool UpdateQuantityCodeFileBased(clsRegistrationType.RegistrationTypes eType, string strSerial, int iQty, string strLicenseFileName)
        {
            bool bResult = false;
            string strPassword2 = FileBasedPass2();

            try
            {
                DataTable LicenseTable = CreateFileBasedDataTable();

                // Read a stored file if it exists
                try
                {
                    LicenseTable.ReadXml(strLicenseFileName);
                }
                catch
                {
                }


                // Update the file based license
                DataRow[] dataRows = LicenseTable.Select("SerialNumber = '" + (strSerial ?? "").Replace("'", "''") + "'");
                if (dataRows.Length > 0)
                {
                    FileBasedLicense license = FileBasedLicense.ParseFromString(
                        StringCipher.Decrypt(dataRows[0]["License"].ToString(), FileBasedPass1 + strPassword2));
                    // DataTable.Select compares ignoring case by default, but this check is exact.
                    // A row stored as "abc" is found for "ABC" yet left unchanged.
                    if (license.Serial == strSerial)
                    {
                        license.Quantity = iQty;
                        // Stamping the current UTC time restarts the seven-day window in
                        // GetSerialTableFileBased.
                        license.LastContactUTC = DateTime.UtcNow;

                        string sLicense = StringCipher.Encrypt(
                            license.FormatToString(), FileBasedPass1 + strPassword2);
                        dataRows[0]["License"] = sLicense;

                        // Save the license
                        LicenseTable.WriteXml(strLicenseFileName);

                        bResult = true;
                    }
                }

                
            }
            catch
            {
            }

            return bResult;
        }

        /// <summary>
        /// Removes only the first row for the serial and rewrites the file. It returns false, and
        /// writes nothing, when no row matches.
        /// </summary>
        public bool UnregisterSerialNumberFileBased(string strSerial, string strLicenseFileName)
        {
            bool bResult = false;

            try
            {
                DataTable LicenseTable = CreateFileBasedDataTable();

                // Read a stored file if it exists
                try
                {
                    LicenseTable.ReadXml(strLicenseFileName);
                }
                catch
                {
                }


                // Remove the file based license
                DataRow[] dataRows = LicenseTable.Select("SerialNumber = '" + (strSerial ?? "").Replace("'", "''") + "'");
                if (dataRows.Length > 0)
                {
                    LicenseTable.Rows.Remove(dataRows[0]);

                    // Create the license directory if it does not exist
                    if (!Directory.Exists(Path.GetDirectoryName(strLicenseFileName)))
                    {
                        try
                        {
                            Directory.CreateDirectory(Path.GetDirectoryName(strLicenseFileName));
                        }
                        catch
                        {
                        }
                    }

                    // Save the license
                    LicenseTable.WriteXml(strLicenseFileName);

                    bResult = true;
                }                
            }
            catch
            {
            }

            return bResult;
        }

        /// <summary>
        /// Returns the file's rows with Count and Devices added. If the file cannot be read, the
        /// empty table comes back without those two columns. A row that fails to decrypt ends the
        /// loop, leaving later rows with empty Count and Devices.
        /// </summary>
        public DataTable GetSerialTableFileBased(string strLicenseFileName)
        {
            DataTable DataLicenseTable = CreateFileBasedDataTable();

            try
            {
                string strPassword2 = FileBasedPass2();

                // Read a stored file if it exists
                DataLicenseTable.ReadXml(strLicenseFileName);

                DataLicenseTable.Columns.Add("Count", typeof(System.Int32));
                DataLicenseTable.Columns.Add("Devices", typeof(System.String));

                foreach (DataRow dataRow in DataLicenseTable.Rows) 
                {
                    FileBasedLicense license = FileBasedLicense.ParseFromString(
                        StringCipher.Decrypt(dataRow["License"].ToString(), FileBasedPass1 + strPassword2));

                    bool bMachineValid = false;
                    // Under ASP.NET hosting any machine name is accepted; otherwise the record
                    // must name the local machine.
                    if (System.Web.Hosting.HostingEnvironment.IsHosted)
                        bMachineValid = true;
                    else if (license.MachineName == System.Environment.MachineName)
                        bMachineValid = true;

                    // The decrypted serial must equal the row's plain SerialNumber exactly, so a
                    // License cell copied onto another serial's row is reported as "Invalid
                    // Registration".
                    if (license.Serial == GlobalHelpers.SafeString(dataRow["SerialNumber"])
                        && bMachineValid)
                    {
                        clsRegistrationType.RegistrationTypes eType = clsRegistrationType.GetTypeFromSerial(license.Serial);
                        if (clsRegistrationType.IsTypeFileBased(eType))
                        {
                            int iQty = license.Quantity;
                            // A record that has never been contacted has LastContactUTC at
                            // MinValue, so its quantity counts as 0.
                            if ((DateTime.UtcNow - license.LastContactUTC).TotalDays >= _MaxCentralNonContactDays)
                                iQty = 0;

                            dataRow["Count"] = iQty;
                            dataRow["Devices"] = clsRegistrationType.GetRegistrationDescription(eType, iQty);
                        }
                        else
                        {
                            // Other types take the quantity coded in the serial itself rather than
                            // the stored value.
                            int iQty = clsRegistrationType.GetQtyCodeFromSerial(eType, dataRow["SerialNumber"].ToString());
                            dataRow["Count"] = iQty;
                            dataRow["Devices"] = clsRegistrationType.GetRegistrationDescription(eType, iQty);
                        }
                    }
                    else
                    {
                        dataRow["Count"] = 0;
                        dataRow["Devices"] = "Invalid Registration";
                    }
                }
            }
			catch     
			{
            }

            return DataLicenseTable;
        }

        /// <summary>
        /// Every file method builds the table through this. The name "License" and the column names
        /// must match what WriteXml wrote, or ReadXml finds no matching rows.
        /// </summary>
        private DataTable CreateFileBasedDataTable()
        {
            DataTable dataTable = new DataTable("License");

            dataTable.Columns.Add("SerialNumber", typeof(System.String));
            dataTable.Columns.Add("License", typeof(System.String));

            return dataTable;
        }
    }
}
