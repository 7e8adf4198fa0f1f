using System.Security.Principal;

namespace SolviLin
{
    /// <summary>
    /// Whether the console runs with administrative rights, which configuring and licensing the system need.
    /// </summary>
    static class SelfElevation
    {
        public static bool IsRunAsAdmin()
        {
            WindowsPrincipal principal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }
    }
}
