/*
 * Fetches the app list and the latest notice from one fixed host, each parsed as a DtoResponseItem
 * envelope whose Item is returned only when IsSuccess is true. Both requests go through the shared
 * HttpClientHelper singleton and SerializerHelper. Every exception is swallowed, so callers get an
 * empty list or null instead of an error.
 */
namespace BrileRen.UAP.Common.Service
{
    using BrileRen.UAP.Common.Utilities;
    using System;
    using Newtonsoft.Json;



    using BrileRen.UAP.Common.Models.Dto;
    using System.Threading.Tasks;
    using System.Collections.Generic;

    public class AppConfigService : SingletonProvider<AppConfigService>
    {
        private const string ApiHost = "http://www.appconfig.example/AppConfig/api/";

        private JsonSerializerSettings jsonSettings = new JsonSerializerSettings();

        /// <summary>
        /// An exception, a null envelope or an unsuccessful one all end in an empty list, but a
        /// successful envelope with a null Item returns null.
        /// </summary>
        public async Task<List<DtoAppItem>> GetAppList()
        {
            List<DtoAppItem> appList = new List<DtoAppItem>();
            try
            {

                string url = ApiHost + $"App/GetAppList?type=0";
                var result = await SingletonProvider<HttpClientHelper>.Instance.CreateHttpClient().GetAsync(new Uri(url));
                var ret = SerializerHelper.Create().FromJson<DtoResponseItem<List<DtoAppItem>>>(result);

                if (ret != null)
                {
                    if (ret.IsSuccess)
                    {
                        appList = ret.Item;
                    }
                }
            }
            catch (Exception)
            {
                return new List<DtoAppItem>();
            }
            return appList;
        }


        /// <summary>
        /// Returns null for a null envelope, an unsuccessful one or any exception, so a null result
        /// can't tell these cases apart.
        /// </summary>
        public async Task<DtoNoticeItem> GetLatestNotice(string appCode)
        {
            try
            {

                string url = ApiHost + $"Notice/GetLatestNotice?app={appCode}";
                HttpClientHelper httpClientHelper = new HttpClientHelper();
                var result = await SingletonProvider<HttpClientHelper>.Instance.CreateHttpClient().GetAsync(url);
                var ret = SerializerHelper.Create().FromJson<DtoResponseItem<DtoNoticeItem>>(result);
                if (ret != null)
                {
                    if (ret.IsSuccess == true)
                    {
                        return ret.Item;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
