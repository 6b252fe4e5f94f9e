/*
 * Creates a WCF client for the update service listening on localhost, at the port taken from the
 * current SUS_Settings, using a basic HTTP binding. When settings are unavailable it logs and
 * returns null, and callers check for null before calling Install or Ping.
 */
using System;
using System.ServiceModel;

using BaseLib;
using BaseLib.Project_features.ProgramUpdates;
using BaseApplicationClasses.SUS;

namespace BaseApplicationClasses.Helpers.UpdateProgram
{
    class SUS_Proxy
    {
        #region METHODS
        public static SolbeniaUpdateServiceClient CreateProxy()
        {
            var settings = SUS_Settings.GetCurrentSettings();
            if (settings == null)
            {
                AppManager.WriteLog("Failed get settings for update program service!");
                return null;
            }

            // Only the port comes from settings; the host and the "/SUS/" path are fixed.
            var ep = new EndpointAddress($"http://localhost:{settings.Port}/SUS/");
            var client = new SolbeniaUpdateServiceClient(GetBinding(), ep);
            return client;
        }

        static BasicHttpBinding GetBinding()
        {
            BasicHttpBinding binding = new BasicHttpBinding();
            // The message size and array quotas are raised to Int32.MaxValue so large replies are
            // not rejected by the WCF defaults of 65536 bytes and 16384 array elements.
            binding.MaxReceivedMessageSize = Int32.MaxValue;
            // Bypasses the system proxy, so calls go straight to the local endpoint.
            binding.UseDefaultWebProxy = false;
            binding.ReaderQuotas.MaxArrayLength = Int32.MaxValue;
            // Each phase of a call may take up to five minutes before WCF raises a timeout.
            binding.SendTimeout = new TimeSpan(0, 5, 0);
            binding.OpenTimeout = new TimeSpan(0, 5, 0);
            binding.CloseTimeout = new TimeSpan(0, 5, 0);
            binding.ReceiveTimeout = new TimeSpan(0, 5, 0);
            return binding;
        }
        #endregion
    }
}
