// Stand-in for the phone platform: network information. AirplaneMode is the device side (a user
// switching the network off).
using System;
using System.Collections.Generic;

namespace Windows.Networking.Connectivity
{
    public enum NetworkConnectivityLevel
    {
        None = 0,
        LocalAccess = 1,
        ConstrainedInternetAccess = 2,
        InternetAccess = 3,
    }

    public sealed class NetworkAdapter
    {
        /// <summary>
        /// The adapter ID is a fixed value, the same on every run, whereas the platform gives the
        /// device's own adapter ID.
        /// </summary>
        public Guid NetworkAdapterId { get; } = new Guid("3f2a6c1e-8d4b-4e5a-9c7d-1b2e3f4a5b6c");
    }

    public sealed class ConnectionProfile
    {
        public NetworkAdapter NetworkAdapter { get; } = new NetworkAdapter();

        public NetworkConnectivityLevel GetNetworkConnectivityLevel()
        {
            return NetworkInformation.AirplaneMode ? NetworkConnectivityLevel.None : NetworkConnectivityLevel.InternetAccess;
        }
    }

    public static class NetworkInformation
    {
        private static readonly ConnectionProfile profile = new ConnectionProfile();

        /// <summary>The device side: the network is switched off.</summary>
        public static bool AirplaneMode { get; set; }

        public static ConnectionProfile GetInternetConnectionProfile()
        {
            return AirplaneMode ? null : profile;
        }

        public static IReadOnlyList<ConnectionProfile> GetConnectionProfiles()
        {
            return AirplaneMode ? new ConnectionProfile[0] : new[] { profile };
        }
    }
}
