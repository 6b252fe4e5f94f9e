/*
 * Exposes the host name and the IP address list for binding, and loads both lazily the first time
 * IsExpanded is set to true. Each property setter raises its own change notification, and a flag
 * stops the lookup from repeating on later expansions.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.Prism.ViewModel;
using System.Net;

namespace DBSettings.ViewModels
{
    class ComputerInfoViewModel : NotificationObject
    {
        private string _CurrentComputerName;
        public string CurrentComputerName
        {
            get { return _CurrentComputerName; }
            private set
            {
                _CurrentComputerName = value;
                RaisePropertyChanged(() => CurrentComputerName);
            }
        }


        private List<IPAddress> _IpList;
        public List<IPAddress> IpList
        {
            get { return _IpList; }
            private set
            {
                _IpList = value;
                RaisePropertyChanged(() => IpList);
            }
        }

        private bool _IsExpanded;
        public bool IsExpanded
        {
            get { return _IsExpanded; }
            set
            {
                _IsExpanded = value;
                // Loading runs before the IsExpanded notification, so listeners already see the
                // name and list filled in. Collapsing never clears them.
                if (value && !_IsDataLoaded)
                    InitializeVM();
                RaisePropertyChanged(() => IsExpanded);
            }
        }


        /// <summary>
        /// This is set only after both lookups return. If either throws, it stays false and the
        /// next expansion tries again.
        /// </summary>
        private Boolean _IsDataLoaded = false;
        public ComputerInfoViewModel()
        {
        }

        private void InitializeVM()
        {
            CurrentComputerName = BaseLib.NetworkManager.GetHostName();
            IpList = BaseLib.NetworkManager.GetIPAddresses();

            _IsDataLoaded = true;
        }
    }
}
