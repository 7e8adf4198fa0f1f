/*
 * Public static, writable name strings for license storage; any code can reassign them.
 */
namespace ConfigUtilityLib
{
    public class LicenseUtils
    {
        public static string LicenseFolder = "ITSNLicensing";
        public static string LicenseFile = "Terminals.lic";
        public static string LicensePP = "TermLicPP";
    }

}
