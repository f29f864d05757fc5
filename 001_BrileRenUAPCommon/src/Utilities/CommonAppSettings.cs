/*
 * Keeps user options in the app's local settings, one entry per property, keyed by the property's
 * name. Each getter returns the stored value or, when there is none, a built-in default, and
 * writes nothing. Two values are stored in another form: the theme as an int and the click time as
 * a DateTimeOffset. Each is converted back on read.
 */
using System;
using Windows.Storage;
using Windows.UI.Xaml;

namespace BrileRen.UAP.Common.Utilities
{
    /// <summary>
    /// 通用设置，保存在LocalSettings中
    /// </summary>
    public class CommonAppSettings : SingletonProvider<CommonAppSettings>
    {
        /// <summary>
        /// Any non-null stored value is cast straight to T, so it must have been saved as that
        /// type; null, as for an unset key, gives the default.
        /// </summary>
        private T GetValue<T>(string key, T defaultValue)
        {
            var value = ApplicationData.Current.LocalSettings.Values[key];
            return value == null ? defaultValue : (T)value;
        }

        private void SetValue(string key, object value)
        {
            ApplicationData.Current.LocalSettings.Values[key] = value;
        }

        /// <summary>
        /// 当前主题
        /// </summary>
        public ElementTheme CurrentTheme
        {
            // The theme is stored as an int, so the default is passed as an int and the read value
            // is unboxed as an int before the enum cast.
            get { return (ElementTheme)GetValue(nameof(CurrentTheme), (int)ElementTheme.Default); }
            set { SetValue(nameof(CurrentTheme), (int)value); }
        }

        /// <summary>
        /// 省流量模式
        /// </summary>
        public bool IsEnableSaveTrafficMode
        {
            get { return GetValue(nameof(IsEnableSaveTrafficMode), false); }
            set { SetValue(nameof(IsEnableSaveTrafficMode), value); }
        }

        /// <summary>
        /// 显示状态栏
        /// </summary>
        public bool IsShowStatusBar
        {
            get { return GetValue(nameof(IsShowStatusBar), true); }
            set { SetValue(nameof(IsShowStatusBar), value); }
        }

        /// <summary>
        /// 连按两次返回键退出
        /// </summary>
        public bool IsEnableDoubleBackKeyPressToExit
        {
            get { return GetValue(nameof(IsEnableDoubleBackKeyPressToExit), true); }
            set { SetValue(nameof(IsEnableDoubleBackKeyPressToExit), value); }
        }

        /// <summary>
        /// 完全退出
        /// </summary>
        public bool IsCompletelyExit
        {
            get { return GetValue(nameof(IsCompletelyExit), true); }
            set { SetValue(nameof(IsCompletelyExit), value); }
        }

        /// <summary>
        /// 显示广告
        /// </summary>
        public bool IsEnableAd
        {
            get { return GetValue(nameof(IsEnableAd), true); }
            set { SetValue(nameof(IsEnableAd), value); }
        }

        /// <summary>
        /// 最近一次点击广告的时间
        /// </summary>
        public DateTime AdClickDateTime
        {
            get { return GetValue(nameof(AdClickDateTime), DateTimeOffset.MinValue).LocalDateTime; }
            set { SetValue(nameof(AdClickDateTime), new DateTimeOffset(value)); }
        }
    }
}
