/*
 * Collects device and app values that are sent with requests. Each value is read again on every
 * access, from the current window, the system's EAS device information or the store app id. The
 * exceptions are a few fixed values and the location, which callers set.
 */
using System;
using Windows.Networking.Connectivity;
using Windows.Security.ExchangeActiveSyncProvisioning;
using Windows.UI.Xaml;

namespace ElviRix
{
    /// <summary>
    /// 设备信息（随请求发送）
    /// </summary>
    internal static class DeviceInformation
    {
        private static readonly EasClientDeviceInformation info = new EasClientDeviceInformation();

        public static double OSWidth
        {
            // Window.Current is null on a thread that has no window, so reading this property from
            // such a thread throws.
            get { return Window.Current.Bounds.Width; }
        }

        public static double OSHeight
        {
            get { return Window.Current.Bounds.Height; }
        }

        public static string OSName
        {
            get { return info.OperatingSystem; }
        }

        public static string OSVersion
        {
            get { return "8.1"; }
        }

        public static string IP
        {
            get { return string.Empty; }
        }

        public static string StoreId
        {
            get { return Windows.ApplicationModel.Store.CurrentApp.AppId.ToString(); }
        }

        public static string DeviceUniqueId
        {
            get { return info.Id.ToString(); }
        }

        public static string AdvertisingId
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// 应用是否为正式发布（非调试）
        /// </summary>
        public static bool ApplicationState
        {
            // True whenever no debugger is attached, so a debug build started without a debugger
            // also counts as a release.
            get { return !System.Diagnostics.Debugger.IsAttached; }
        }

        /// <summary>
        /// 位置未知时为 NaN
        /// </summary>
        public static double Latitude { get; set; } = double.NaN;

        /// <summary>
        /// Both stay NaN until a caller sets them. Readers must test with double.IsNaN, because NaN
        /// never equals itself.
        /// </summary>
        public static double Longitude { get; set; } = double.NaN;
    }
}
