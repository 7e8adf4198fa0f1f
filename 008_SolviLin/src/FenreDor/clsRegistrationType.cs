using System;

namespace FenreDor
{
    internal class clsRegistrationType
    {
        /// <summary>
        /// Supplies the fixed characters a serial must carry at given positions for a type; an
        /// empty string means that position is not checked. Only the product code is set for the
        /// three known types, so GetTypeFromSerial tells them apart by one character. For Unknown
        /// or any unlisted value it returns false and leaves all four ref strings untouched.
        /// </summary>
        internal static bool GetSerialNumberParameters(RegistrationTypes eType, ref string strRegExpectedFirstChar, ref string strRegProductCode, ref string strRegUpgradeCode, ref string strRegQtyCode)
        {
            bool blnResult = false;

            switch (eType)
            {
                case RegistrationTypes.PriroVo4TerminalPack:
                    strRegExpectedFirstChar = "";
                    strRegProductCode = "H";
                    strRegUpgradeCode = "";
                    strRegQtyCode = "";
                    blnResult = true;
                    break;
                case RegistrationTypes.PriroVoDesigner:
                    strRegExpectedFirstChar = "";
                    strRegProductCode = "K";
                    strRegUpgradeCode = "";
                    strRegQtyCode = "";
                    blnResult = true;
                    break;
                case RegistrationTypes.PriroVo4CentralizedTerminalPack:
                    strRegExpectedFirstChar = "";
                    strRegProductCode = "Q";
                    strRegUpgradeCode = "";
                    strRegQtyCode = "";
                    blnResult = true;
                    break;
            }

            return blnResult;
        }

        /// <summary>
        /// Returns the registry value name, key and product character for a type. bSaveSerialSubKey
        /// is cleared on every call, while the other ref values are assigned only for the three
        /// known types. For Unknown the method returns false and they keep whatever the caller
        /// passed in.
        /// </summary>
        internal static bool GetRegistryParameters(RegistrationTypes eType, ref string strRegName, ref string strRegKey, ref string strRegChar, ref bool bSaveSerialSubKey, ref bool bSerialPack)
        {
            bool blnResult = false;
            bSaveSerialSubKey = false;

            switch (eType)
            {

                case RegistrationTypes.PriroVo4TerminalPack:
                    strRegName = "V4TerminalPack";
                    strRegKey = "p0qws";
                    strRegChar = "H";
                    bSerialPack = true;
                    blnResult = true;
                    break;
                case RegistrationTypes.PriroVoDesigner:
                    strRegName = "V4Designer";
                    strRegKey = "s6vfg";
                    strRegChar = "K";
                    bSerialPack = false;
                    blnResult = true;
                    break;
                case RegistrationTypes.PriroVo4CentralizedTerminalPack:
                    strRegName = "V4CentralizedTerminalPack";
                    strRegKey = "b3doy";
                    strRegChar = "Q";
                    bSerialPack = true;
                    blnResult = true;
                    break;
            }

            return blnResult;
        }

        /// <summary>
        /// Builds display text from the type and the quantity returned by GetQtyCodeFromSerial. For
        /// example, a terminal pack with 5 gives "Client License Pack (Qty: 5)" and a centralized
        /// pack with 0 gives "Centralized Client License (Disabled)". The designer ignores iQty.
        /// </summary>
        internal static string GetRegistrationDescription(RegistrationTypes eType, int iQty)
        {
            string strResult = "";

            switch (eType)
            {

                case RegistrationTypes.PriroVo4TerminalPack:
                    strResult = "Client License Pack ";
                    // Positive counts are tested first, so the negative SiteLicenseQty sentinel
                    // reaches the next branch. For a plain terminal pack, 0 or any other negative
                    // leaves the text ending in a space.
                    if (iQty > 0)
                    {
                        strResult += "(Qty: " + iQty.ToString() + ")";
                    }
                    else if (iQty == SiteLicenseQty)
                    {
                        strResult += "(Unlimited)";

                    }
                    break;
                case RegistrationTypes.PriroVoDesigner:
                    strResult = "Program Designer";
                    break;
                case RegistrationTypes.PriroVo4CentralizedTerminalPack:
                    strResult = "Centralized Client License ";
                    if (iQty > 0)
                    {
                        strResult += "(Qty: " + iQty.ToString() + ")";
                    }
                    else if (iQty == SiteLicenseQty)
                    {
                        strResult += "(Unlimited)";

                    } else
                    {
                        strResult += "(Disabled)";
                    }
                    break;
            }

            return strResult;
        }


        /// <summary>
        /// Classifies a serial by layout and product character and returns Unknown on any mismatch.
        /// A null serial throws inside the try block, and the empty catch turns that into Unknown.
        /// </summary>
        internal static RegistrationTypes GetTypeFromSerial(string strSerial)
        {
            RegistrationTypes eResult = RegistrationTypes.Unknown;

            string strRegExpectedFirstChar = "";

            string strRegProductCode = "";
            string strRegUpgradeCode = "";
            string strRegQtyCode = "";


            try
            {

                // Upper-casing lets a lower-case product letter such as "h" match the upper-case
                // codes. Trimming lets surrounding spaces pass the length check.
                strSerial = strSerial.ToUpper().Trim();

                // Layout is eight characters, a dash, four characters, a dash, then four
                // characters. That makes 8 + 1 + 4 + 1 + 4 = 18, with the dashes at indexes 8 and
                // 13.
                if (strSerial.Trim().Length == 18)
                {

                    // Enum.GetValues yields the members in ascending value order, so
                    // PriroVo4TerminalPack is tried first and the first match wins. Unknown never
                    // matches because GetSerialNumberParameters returns false for it.
                    foreach (RegistrationTypes eType in Enum.GetValues(typeof(RegistrationTypes)))
                    {

                        bool blnTestResult = false;

                        if (GetSerialNumberParameters(eType, ref strRegExpectedFirstChar, ref strRegProductCode, ref strRegUpgradeCode, ref strRegQtyCode))
                        {

                            blnTestResult = true;

                            if (strRegExpectedFirstChar.Length > 0)
                            {

                                if (strSerial[0] != strRegExpectedFirstChar[0])
                                {

                                    blnTestResult = false;

                                }

                            }

                            if (blnTestResult)
                            {
                                if (strRegProductCode.Length > 0)
                                {

                                    // Index 14 is the first character after the second dash. For
                                    // example, a serial whose last block starts with "Q"
                                    // classifies as PriroVo4CentralizedTerminalPack.
                                    if (strSerial[14] != strRegProductCode[0])
                                    {

                                        blnTestResult = false;

                                    }

                                }

                            }

                            if (blnTestResult)
                            {
                                if (strRegUpgradeCode.Length > 0)
                                {

                                    // Indexes 15 and 16 are the same two characters
                                    // GetQtyCodeFromSerial reads as the quantity.
                                    if (strSerial[15] != strRegUpgradeCode[0])
                                    {

                                        blnTestResult = false;

                                    }

                                }

                            }

                            if (blnTestResult)
                            {
                                if (strRegQtyCode.Length > 0)
                                {

                                    if (strSerial[16] != strRegQtyCode[0])
                                    {

                                        blnTestResult = false;

                                    }

                                }

                            }

                            if (blnTestResult)
                            {
                                // Every non-dash position must be a letter or digit, so a space
                                // left inside the serial rejects it.
                                for (int i = 0; i < strSerial.Length; i++)
                                {
                                    if ((i == 8) || (i == 13))
                                    {
                                        if (strSerial[i] != '-')
                                        {
                                            blnTestResult = false;
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        if ((!char.IsDigit(strSerial[i])) && (!char.IsLetter(strSerial[i])))
                                        {
                                            blnTestResult = false;
                                            break;
                                        }
                                    }
                                }
                            }

                        }

                        if (blnTestResult)
                        {
                            eResult = eType;
                            break;
                        }

                    }

                }

            }
            catch
            {
            }




            return eResult;
        }


        /// <summary>
        /// Maps a stored number back to the enum by its underlying value, which is implicit here
        /// (Unknown is 0, PriroVoDesigner is 2). Any number with no matching member gives Unknown.
        /// </summary>
        internal static RegistrationTypes GetTypeFromInteger(int iLicenseType)
        {
            RegistrationTypes eResult = RegistrationTypes.Unknown;
            foreach (RegistrationTypes eType in Enum.GetValues(typeof(RegistrationTypes)))
            {
                if (iLicenseType == (int)eType)
                {
                    eResult = eType;
                    break;
                }
            }
            return eResult;
        }

        /// <summary>
        /// Returns -1 for Unknown, and also when the serial is null or too short, because that
        /// exception is swallowed. The serial's layout is not checked, so callers are expected to
        /// have classified it with GetTypeFromSerial first.
        /// </summary>
        internal static Int32 GetQtyCodeFromSerial(RegistrationTypes eType, string strSerial)
        {

            Int32 iResult = -1;

            try
            {
                strSerial = strSerial.ToUpper().Trim();

                switch (eType)
                {

                    case RegistrationTypes.PriroVo4TerminalPack:
                    case RegistrationTypes.PriroVo4CentralizedTerminalPack:

                        char chrQty1 = strSerial[15];
                        char chrQty2 = strSerial[16];

                        // The pair "Z0" is tested before the letter arithmetic, because '0' would
                        // otherwise fall outside the letter range and be replaced.
                        if (chrQty1 == 'Z' && chrQty2 == '0')
                        {
                            // Site License
                            iResult = SiteLicenseQty;
                        }
                        else
                        {
                            
                            // Normal Client License Pack: N = A1 x 26 + A2
                            int A1 = chrQty1 - 65;
                            // Letters map A=0 through Z=25 by subtracting the code of 'A' (65).
                            // For example, "BC" gives A1 = 1 and A2 = 2, so the quantity is 1 × 26
                            // + 2 = 28.
                            int A2 = chrQty2 - 65;
                            // A character outside A to Z gives a negative or too-large offset and
                            // is replaced. A digit in the first place makes A1 0, and a digit in
                            // the second place makes A2 1, so "B5" gives 27.
                            if (A1 > 26 || A1 < 0)
                            {
                                A1 = 0;
                            }
                            if (A2 > 26 || A2 < 0)
                            {
                                A2 = 1;
                                // At least 1 !!!
                            }


                            iResult = A1 * 26 + A2;
                        }
                        break;


                    // The designer counts as a single licence whatever the serial holds.
                    case RegistrationTypes.PriroVoDesigner:
                        iResult = 1;
                        break;


                }

            } catch { }

            return iResult;

        }


        /// <summary>
        /// Only the centralized terminal pack is reported as file based; every other type, Unknown
        /// included, gives false.
        /// </summary>
        internal static bool IsTypeFileBased(RegistrationTypes eType)
        {
            bool blnResult = false;
            switch (eType)
            {
                case RegistrationTypes.PriroVo4CentralizedTerminalPack:
                    blnResult = true;
                    break;
            }
            return blnResult;
        }

        internal static bool IsSerialFileBased(string strSerialNumber)
        {
            // A serial that fails classification becomes Unknown, so this returns false rather
            // than throwing.
            return IsTypeFileBased(GetTypeFromSerial(strSerialNumber));
        }






        internal static Int32 IndexToPack(int i)
        {
            // Linear in i with step 57 and offset 5079 + 57 = 5136. For example, i = 0 gives 5136
            // and i = 2 gives 5250.
            return (i * 57 + 5079 + 57);
        }


        internal static Int32 GetTerminalPacks()
        {
            return 100;
        }

        /// <summary>
        /// Sentinel quantity shared by GetQtyCodeFromSerial, which produces it for "Z0", and
        /// GetRegistrationDescription, which shows it as "(Unlimited)". It is a public,
        /// non-readonly static field, so both methods read its current value rather than a fixed
        /// constant.
        /// </summary>
        public static Int32 SiteLicenseQty = -999;

        public static string LicenseFileName = "License.xml";

        /// <summary>
        /// Unknown is the first member, so it has the value 0 and is the enum's default.
        /// </summary>
        public enum RegistrationTypes
        {
            Unknown,
            PriroVo4TerminalPack,
            PriroVoDesigner,
            PriroVo4CentralizedTerminalPack,
        }

    }
}
