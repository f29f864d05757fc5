/*
 * Static helpers that report device, operating system, network and app identity details, plus
 * fixed ad sizes. A single shared EasClientDeviceInformation feeds the simple device queries. The
 * OS label comes from a chain of calls: SystemHardwareVersion and GetOSVersion call
 * GetSystemFirmwareVersion, which calls GetWindowsVersionAsync. That method reads a driver version
 * from the device GetHalDevice finds through a PnP query, and the result is then mapped to a
 * readable name. AppId and GetMacIP each try one source first and fall back to another when it
 * fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Store;
using Windows.Devices.Enumeration.Pnp;
using Windows.Foundation;
using Windows.Networking.Connectivity;
using Windows.Security.ExchangeActiveSyncProvisioning;
using Windows.Security.Cryptography;
using Windows.Security.Cryptography.Core;
using Windows.System.Profile;
using Windows.UI.Core;
using Windows.UI.ViewManagement;
using System.Xml.Linq;
using System.Xml;
using System.Threading.Tasks;

namespace LorveRio.Core
{
    static class Utility
    {
        public static string GetVersion()
        {
            Package package = Package.Current;
            PackageId packageId = package.Id;
            PackageVersion version = packageId.Version;
            return String.Format("{0}.{1}.{2}.{3}", version.Major,
                            version.Minor, version.Build, version.Revision);
        }

        /// <summary>
        /// Created once, when the class is first used, and shared by every device query below.
        /// </summary>
        private static EasClientDeviceInformation deviceInfo = new EasClientDeviceInformation();

        /// <summary>
        /// 是否为手机
        /// </summary>
        public static bool IsPhone()
        {
            // The match ignores case and looks for a substring, so an OS name such as
            // "WindowsPhone" counts as a phone.
            return deviceInfo.OperatingSystem.ToLower().Contains("phone");
        }

        public static bool IsEmulator
        {
            get
            {
                // This comparison is exact and case-sensitive.
                return deviceInfo.SystemProductName == "Virtual";
            }
        }


        public static bool HasNetworkConnection()
        {
            var connectionProfile = NetworkInformation.GetInternetConnectionProfile();
            if (connectionProfile == null)
            {
                return false;
            }

            // Local-only access also counts as connected, so only profiles at other connectivity
            // levels return false.
            if (connectionProfile.GetNetworkConnectivityLevel() == NetworkConnectivityLevel.InternetAccess
                || connectionProfile.GetNetworkConnectivityLevel() == NetworkConnectivityLevel.LocalAccess)
            {
                return true;
            }
            return false;
        }


        public static string GetSystemManufacturer()
        {
            return deviceInfo.SystemManufacturer;
        }

        public static string GetSystemProductName()
        {
            return deviceInfo.SystemProductName;
        }

        public static async Task<string> GetSystemFirmwareVersion()
        {
            // On the emulator this returns the fixed label at once, and no PnP query runs.
            if (Utility.IsEmulator)
            {
                return "模拟器";
            }

            String os = deviceInfo.OperatingSystem;

            string osVersion = "orther";
            string windowsVersion = await Utility.GetWindowsVersionAsync();
            // Starts from the raw two-part version, so a value no case below matches, such as
            // "6.2", is returned as it is, and so is null when no HAL device was found.
            osVersion = windowsVersion;
            if (os.ToLower().Contains("phone"))
            {

                switch (windowsVersion)
                {
                    case "6.3":
                        osVersion = "WP8.1";
                        break;
                    case "6.3*":
                        osVersion = "WP8.1";
                        break;
                    case "10.0":
                        osVersion = "Win10 for phone";
                        break;
                    case "10.0*":
                        osVersion = "Win10 for phone";
                        break;
                }
            }
            else
            {
                switch (windowsVersion)
                {
                    case "6.3":
                        osVersion = "Win8.1";
                        break;
                    case "6.3*":
                        osVersion = "Win8.1";
                        break;
                    case "10.0":
                        osVersion = "Win10";
                        break;
                    case "10.0*":
                        osVersion = "Win10";
                        break;
                }
            }
            return osVersion;
        }

        /// <summary>
        /// Property keys in the "{GUID},index" form that the PnP API takes. RootQuery limits the
        /// search to devices whose container id equals RootContainer.
        /// </summary>
        private static string DeviceClassKey = "{A45C254E-DF1C-4EFD-8020-67D146A850E0},10";
        private static string DeviceDriverVersionKey = "{A8B865DD-2E3D-4094-AD97-E593A70C75D6},3";
        private static string RootContainer = "{00000000-0000-0000-FFFF-FFFFFFFFFFFF}";
        private static string RootQuery = "System.Devices.ContainerId" + ":=" + "\"" + RootContainer + "\"";
        private static string HalDeviceClass = "4d36e966-e325-11ce-bfc1-08002be10318";

        private static async Task<string> GetWindowsVersionAsync()
        {
            PnpObject device = await GetHalDevice(DeviceDriverVersionKey);

            if (device != null && device.Properties.ContainsKey(DeviceDriverVersionKey))
            {
                // Keeps only the first two dot-separated parts, so a driver version of
                // "10.0.10586.0" becomes "10.0".
                return String.Join(".", device.Properties[DeviceDriverVersionKey].ToString().Split('.').Take(2).ToArray());
            }
            return null;
        }

        /// <summary>
        /// Gets the generic PnpDevice/Hardware Abstraction Layer PnP device to access additional properties
        /// </summary>
        /// <param name="properties">Property bag s to be retrieved from the device</param>
        private static async Task<PnpObject> GetHalDevice(params string[] properties)
        {
            // The class key is added after the caller's keys, so it is the last property
            // requested.
            IEnumerable<string> requestedProperties = properties.Concat(new string[] { DeviceClassKey });
            PnpObjectCollection all = await PnpObject.FindAllAsync(PnpObjectType.Device, requestedProperties, RootQuery);
            // Devices with no property bag, or an empty one, are skipped, so Last() below always
            // has an entry to read.
            IEnumerable<PnpObject> allWithProperties = all.Where((PnpObject d) => d.Properties != null && d.Properties.Any());
            foreach (PnpObject device in allWithProperties)
            {
                // The last property is expected to be the appended class key. The first device
                // whose value equals HalDeviceClass is returned, and null is returned if none
                // matches.
                var check = device.Properties.Last();
                if (check.Value != null && check.Value.ToString().Equals(HalDeviceClass))
                {
                    return device;
                }
            }
            return null;
        }

        public static async Task<string> SystemHardwareVersion()
        {
            return await Utility.GetSystemFirmwareVersion();
        }

        public static String OperatingSystem()
        {
            return deviceInfo.OperatingSystem;
        }

        public static String FriendlyName()
        {
            return deviceInfo.FriendlyName;
        }

        public static async Task<string> GetOSVersion()
        {
            return await Utility.GetSystemFirmwareVersion();
        }

        public static string AppId()
        {
            try
            {
                XDocument loaded = XDocument.Load("AppxManifest.xml");
                if (loaded != null)
                {
                    using (XmlReader xr = loaded.CreateReader())
                    {
                        // Moves to the first Identity element. If there is none, the reader is not
                        // left on a start element, and the check below fails.
                        xr.ReadToDescendant("Identity");
                        if (xr.IsStartElement())
                        {
                            string str = xr.GetAttribute("Name");
                            if (!string.IsNullOrEmpty(str))
                            {
                                // A manifest Name of "MyApp" gives "{MyApp}".
                                return "{" + xr.GetAttribute("Name") + "}";
                            }
                        }
                    }
                }
            }
            catch
            { }
            // Reached when the manifest has no usable Name or when loading or reading it throws,
            // since any exception is ignored. The store AppId is wrapped in the same braces.
            return "{" + CurrentApp.AppId.ToString() + "}";
        }

        public static Uri CurrentLink()
        {
            return CurrentApp.LinkUri;
        }

        // 获取横幅广告大小
        public static Size GetBannerSize()
        {
            // The ad sizes are constants and do not depend on the device or the screen.
            return new Size(400, 70);
        }

        public static Size GetInterstitialSize()
        {
            return new Size(280, 280);
        }

        public static Size GetVerticalScreenSize()
        {
            var currentOrientation = ApplicationView.GetForCurrentView().Orientation;

            return new Size(400, 667);
        }

        public static string GetMacIP()
        {
            if (Utility.IsEmulator)
            {
                return "模拟器";
            }
            try
            {
                IReadOnlyCollection<ConnectionProfile> Connections = NetworkInformation.GetConnectionProfiles();
                // Uses the adapter of the first connection profile. If there are no profiles,
                // reading NetworkAdapter throws, and the catch falls back to the hashed hardware
                // token.
                var anID = Connections.FirstOrDefault().NetworkAdapter;
                if (anID != null)
                {
                    var ID = anID.NetworkAdapterId.ToString();
                    return ID;
                }
                // An empty string means the profile has no adapter.
                return "";
            }
            catch
            {
                return GetDeviceANID2();
            }
        }

        public static string GetDeviceANID2()
        {
            if (Utility.IsEmulator)
            {
                return "模拟器";
            }
            var hi = HardwareIdentification.GetPackageSpecificToken(null);
            var hardwareId = hi.Id;
            // Hashes the package-specific hardware token with MD5. The hex encoding of the 16-byte
            // digest is 32 characters long.
            var hap = HashAlgorithmProvider.OpenAlgorithm("MD5");
            var b = hap.HashData(hardwareId);
            var veriHWID = CryptographicBuffer.EncodeToHexString(b);
            return veriHWID;
        }
    }
}
