// Stand-in for the CRM SDK's DeviceIdManager helper, which registers this machine with the
// Windows Live ID sign-in service and loads the device's credentials. No sign-in service runs
// here and no device is registered, so there are no device credentials to load.
using System;
using System.ServiceModel.Description;

namespace SolutionImporter
{
    public static class DeviceIdManager
    {
        /// <summary>
        /// Loads the credentials of the registered device
        /// </summary>
        /// <param name="issuerUri">the sign-in service URI</param>
        /// <returns>null: no device is registered, and the service proxies take null device credentials</returns>
        public static ClientCredentials LoadDeviceCredentials(Uri issuerUri)
        {
            return null;
        }
    }
}
