/*
 * Drives the status bar progress indicator of the current view from a value and a maximum.
 */
using System;
using Windows.UI.ViewManagement;

namespace BrileRen.UAP.Toutiao.Utilities
{
    /// <summary>
    /// 状态栏进度条
    /// </summary>
    public static class UserDataHelper
    {
        /// <summary>
        /// 按当前值与最大值显示进度条；最大值为0时隐藏进度条
        /// </summary>
        public static async void ShowProgressBar(double value, double maximum)
        {
            var progressIndicator = StatusBar.GetForCurrentView().ProgressIndicator;
            // A maximum of zero or less hides the indicator, which also avoids dividing by zero.
            if (maximum <= 0)
            {
                await progressIndicator.HideAsync();
                return;
            }
            // ProgressValue is a fraction; for example, a value of 30 with a maximum of 120 gives
            // 0.25.
            progressIndicator.ProgressValue = value / maximum;
            await progressIndicator.ShowAsync();
        }
    }
}
