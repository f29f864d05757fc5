/*
 * Wraps one server reply for an ad unit. AdUnit copies the unit's settings and turns each returned
 * ad entry into an Ad tagged with the unit's id. Before ShowContent is read, CheckShowContent must
 * be awaited, because it fills the content through AdCache and records whether that worked. Shown
 * and Clicked send their reports through the shared AdvertisingService, and Clicked then opens the
 * ad's target.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Windows.System;

namespace ElviRix.Advertising
{
    /// <summary>
    /// 广告单元：服务器返回的设置与广告
    /// </summary>
    internal class AdUnit
    {
        public AdUnit(Ads_Request request)
        {
            UnitId = request.UnitId;
            AdType = request.AdType;
            IsAutoCollapse = request.IsAutoCollapse;
            IsAutoRefresh = request.IsAutoRefresh;
            AutoRefreshInterval = request.AutoRefreshInterval;
            // A reply with no ads gives an empty list, but a null Ads collection makes Select
            // throw here.
            Ads = request.Ads.Select(a => new Ad(request.UnitId, a)).ToList();
        }

        public string UnitId { get; private set; }
        public AdType AdType { get; private set; }
        public bool IsAutoCollapse { get; private set; }
        public bool IsAutoRefresh { get; private set; }

        /// <summary>
        /// 秒
        /// </summary>
        public int AutoRefreshInterval { get; private set; }

        public List<Ad> Ads { get; private set; }
    }

    /// <summary>
    /// 一条广告：显示内容、展示与点击上报
    /// </summary>
    internal class Ad
    {
        private readonly Ad_Request request;

        public Ad(string unitId, Ad_Request request)
        {
            UnitId = unitId;
            this.request = request;
        }

        public string UnitId { get; private set; }
        public string AdId { get { return request.AdId; } }
        public double Width { get { return request.Width; } }
        public double Height { get { return request.Height; } }

        /// <summary>
        /// 可显示的 html（图片广告为缓存后的页面）
        /// </summary>
        public string ShowContent { get; private set; }

        public AdShowContentState ShowContentState { get; private set; }

        public async Task<bool> CheckShowContent()
        {
            ShowContent = await AdCache.GetContent(request.Content, request.ContentType);
            // Only a null result from the cache counts as failure; any non-null string is treated
            // as showable.
            ShowContentState = ShowContent == null ? AdShowContentState.Failed : AdShowContentState.Succeed;
            return ShowContent != null;
        }

        /// <summary>
        /// The method is async void, so it returns to the caller at the first await, and the
        /// report's result is dropped.
        /// </summary>
        public async void Shown()
        {
            await AdvertisingService.Instance.Show(this);
        }

        /// <summary>
        /// 上报点击，然后打开网页或商店页
        /// </summary>
        public async void Clicked()
        {
            await AdvertisingService.Instance.Click(this);
            // The click is reported before the target opens. For a StorePage ad, Click holds an
            // app id that is appended to the store URI, so Click "abc" gives
            // ms-windows-store:navigate?appid=abc. Any other method needs Click to be an absolute
            // URI, or new Uri throws.
            var target = request.Method == AdClickMethod.StorePage
                ? new System.Uri("ms-windows-store:navigate?appid=" + request.Click)
                : new System.Uri(request.Click);
            await Launcher.LaunchUriAsync(target);
        }
    }
}
