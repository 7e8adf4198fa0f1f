using System;
using System.Security.Policy;

/// <summary>
/// Creates the application domain the designer runs in and remembers it, so code running later
/// (script debug output) can hand work back to that domain. It lives in the global namespace
/// because both the designer's start (ValsaRio.Program) and the script logger (ZalnoLor.Debug)
/// use it.
/// </summary>
public static class PrimaryAppDomainManager
{
    private static AppDomain _PrimaryDomain = null;

    /// <summary>
    /// The domain that CreateInitialDomain made. Until a primary domain is known, the current
    /// domain stands for it.
    /// </summary>
    public static AppDomain PrimaryDomain
    {
        get
        {
            if (_PrimaryDomain == null)
                return AppDomain.CurrentDomain;
            return _PrimaryDomain;
        }
    }

    /// <summary>
    /// Called once from the default domain and once again from inside the new domain. From the
    /// default domain it creates the domain named strFriendlyName (with the setup and evidence of
    /// the current domain unless others are passed) and returns it. Inside that domain it records
    /// the domain as the primary one and returns null.
    /// </summary>
    public static AppDomain CreateInitialDomain(string strFriendlyName, Evidence securityInfo, AppDomainSetup info)
    {
        if (AppDomain.CurrentDomain.FriendlyName == strFriendlyName)
        {
            _PrimaryDomain = AppDomain.CurrentDomain;
            return null;
        }

        if (info == null)
            info = AppDomain.CurrentDomain.SetupInformation;
        if (securityInfo == null)
            securityInfo = AppDomain.CurrentDomain.Evidence;

        _PrimaryDomain = AppDomain.CreateDomain(strFriendlyName, securityInfo, info);
        return _PrimaryDomain;
    }
}
