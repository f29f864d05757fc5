/*
 * Sends the ad library's requests through HttpConnect, each posting data built by
 * UrlMaker.GetPostData to one of UrlMaker's URL constants. Fetching a unit's ads, reporting a view
 * or click of one ad by its id, and sending a token all follow that same path. All callers share
 * one Instance, and the class keeps no state between calls.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ElviRix.Advertising
{
    /// <summary>
    /// 广告服务：获取广告单元，上报展示、点击与启动
    /// </summary>
    internal class AdvertisingService
    {
        public static AdvertisingService Instance { get; } = new AdvertisingService();

        public Task<AdsRequestResult> GetAds(string applicationId, string unitId)
        {
            return HttpConnect.GetRequestResult<AdsRequestResult>(UrlMaker.AD_ADS, postdata: UrlMaker.GetPostData(applicationId, unitId));
        }

        public Task<RequestResult> Show(Ad ad)
        {
            return Report(UrlMaker.AD_SHOW, ad);
        }

        public Task<RequestResult> Click(Ad ad)
        {
            return Report(UrlMaker.AD_CLICK, ad);
        }

        public Task<RequestResult> Action(string applicationId, string unitId, string token)
        {
            var extend = new Dictionary<string, string> { { "Token", token } };
            return HttpConnect.GetRequestResult<RequestResult>(UrlMaker.AD_ACTION, postdata: UrlMaker.GetPostData(applicationId, unitId, true, extend));
        }

        private Task<RequestResult> Report(string url, Ad ad)
        {
            var extend = new Dictionary<string, string> { { "AdId", ad.AdId } };
            // The application id comes from AdUnitManager.ApplicationId, not from the ad, so each
            // report carries whatever value that property holds when the report is sent.
            return HttpConnect.GetRequestResult<RequestResult>(url, postdata: UrlMaker.GetPostData(AdUnitManager.ApplicationId, ad.UnitId, true, extend));
        }
    }
}
