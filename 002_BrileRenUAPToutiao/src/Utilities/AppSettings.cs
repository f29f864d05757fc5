/*
 * Keeps device identifiers and login values in LocalSettings, so they survive restarts, and each
 * property uses its own name as its key. Construction runs Init, which fills only the local
 * identifiers that are still empty and leaves stored ones alone, so a device keeps the same values
 * after its first run. DeviceID, InstallID, SessionID, UserCity and UserID are never filled here.
 */
using System;
using BrileRen.UAP.Common;
using Windows.Security.ExchangeActiveSyncProvisioning;
using Windows.Storage;

namespace BrileRen.UAP.Toutiao.Utilities
{
    /// <summary>
    /// 设备标识与登录信息，保存在LocalSettings中
    /// </summary>
    public class AppSettings : SingletonProvider<AppSettings>
    {
        public AppSettings()
        {
            Init();
        }

        /// <summary>
        /// Returns null when the key is missing or holds a value that is not a string, because of
        /// the as cast.
        /// </summary>
        private static string GetValue(string key)
        {
            return ApplicationData.Current.LocalSettings.Values[key] as string;
        }

        private static void SetValue(string key, string value)
        {
            ApplicationData.Current.LocalSettings.Values[key] = value;
        }

        /// <summary>
        /// The key is nameof(InstallID), so renaming a property changes its key and leaves the
        /// value already stored unreachable.
        /// </summary>
        public string InstallID { get { return GetValue(nameof(InstallID)); } set { SetValue(nameof(InstallID), value); } }
        public string DeviceID { get { return GetValue(nameof(DeviceID)); } set { SetValue(nameof(DeviceID), value); } }
        public string DeviceModel { get { return GetValue(nameof(DeviceModel)); } set { SetValue(nameof(DeviceModel), value); } }
        public string UUID { get { return GetValue(nameof(UUID)); } set { SetValue(nameof(UUID), value); } }
        public string OpenUDID { get { return GetValue(nameof(OpenUDID)); } set { SetValue(nameof(OpenUDID), value); } }
        public string ClientUDID { get { return GetValue(nameof(ClientUDID)); } set { SetValue(nameof(ClientUDID), value); } }
        public string SystemSku { get { return GetValue(nameof(SystemSku)); } set { SetValue(nameof(SystemSku), value); } }
        public string SessionID { get { return GetValue(nameof(SessionID)); } set { SetValue(nameof(SessionID), value); } }
        public string UserCity { get { return GetValue(nameof(UserCity)); } set { SetValue(nameof(UserCity), value); } }
        public string UserID { get { return GetValue(nameof(UserID)); } set { SetValue(nameof(UserID), value); } }

        /// <summary>
        /// 补齐本地生成的设备标识（设备ID与安装ID由服务器注册时分配）
        /// </summary>
        public void Init()
        {
            var random = SingletonProvider<CommonContext>.Instance.RandomSeed;
            if (string.IsNullOrEmpty(UUID))
            {
                // Joins two random numbers as text: 9 digits from [100000000, 999999999) and 6
                // from [100000, 999999). For example, 123456789 and 654321 give 123456789654321.
                UUID = random.Next(100000000, 999999999).ToString() + random.Next(100000, 999999).ToString();
            }
            if (string.IsNullOrEmpty(OpenUDID))
            {
                // The N format gives 32 hex digits without hyphens, and only the first 16 are
                // kept.
                OpenUDID = Guid.NewGuid().ToString("N").Substring(0, 16);
            }
            if (string.IsNullOrEmpty(ClientUDID))
            {
                // Uses the default format with hyphens, unlike OpenUDID.
                ClientUDID = Guid.NewGuid().ToString();
            }
            var info = new EasClientDeviceInformation();
            if (string.IsNullOrEmpty(DeviceModel))
            {
                DeviceModel = info.SystemProductName;
            }
            if (string.IsNullOrEmpty(SystemSku))
            {
                SystemSku = info.SystemSku;
            }
        }
    }
}
