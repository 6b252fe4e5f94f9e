using System;
using System.ServiceProcess;

namespace BaseLib
{
    /// <summary>
    /// Windows service helpers.
    /// </summary>
    public static class WindowsServiceManager
    {
        private static readonly TimeSpan ServiceTimeout = TimeSpan.FromSeconds(60);

        /// <summary>
        /// Stops the service (when it runs) and starts it again. Returns false when it could not be done.
        /// </summary>
        public static bool RestartService(string serviceName, bool throwOnError)
        {
            try
            {
                using (var service = new ServiceController(serviceName))
                {
                    if (service.Status != ServiceControllerStatus.Stopped)
                    {
                        service.Stop();
                        service.WaitForStatus(ServiceControllerStatus.Stopped, ServiceTimeout);
                    }

                    service.Start();
                    service.WaitForStatus(ServiceControllerStatus.Running, ServiceTimeout);
                }
                return true;
            }
            catch
            {
                if (throwOnError)
                    throw;
                return false;
            }
        }
    
        /// <summary>
        /// Restarts the service through the admin task program run as administrator.
        /// </summary>
        /// <param name="adminMethod">Job number of the admin task program (restart service).</param>
        /// <param name="adminExePath">Path of the admin task program.</param>
        public static bool RestartService_RunAsAdmin(string serviceName, int adminMethod, string adminExePath)
        {
            return AdminTaskStarter.Run(adminExePath, adminMethod, serviceName);
        }
    }
}
