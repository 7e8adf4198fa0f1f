using System.ServiceProcess;

namespace ConfigUtilityLib
{
    /// <summary>
    /// Reads the settings of an installed service.
    /// </summary>
    public class ServiceHelpers
    {
        /// <summary>
        /// The service's start mode as the service control manager keeps it.
        /// </summary>
        public static ServiceStartMode GetStartMode(ServiceController sc)
        {
            return sc.StartType;
        }
    }
}
