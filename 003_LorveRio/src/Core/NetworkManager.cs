/*
 * Requests ads from a remote HTTP service, reports the outcome through events, and posts click
 * notifications. LoadNewAd builds a signed query URI with GetAdRequestUri and posts it with no
 * body. It then reads the JSON reply into an Ad, fills null fields, and raises AdLoaded plus a
 * back-message code. Failures raise AdLoadingError and a code instead. AdClick posts a similarly
 * signed URI from GetClickRequestUri and returns a code string instead of raising events on
 * success. LoadAdImage downloads nothing; it only forwards the ad's image URI through ImageLoaded.
 */
using System;
using System.IO;
using System.Net.Http;
using Windows.Networking;
using LorveRio.Models;
using System.Runtime.Serialization.Json;
using System.Threading.Tasks;

namespace LorveRio.Core
{
    internal class NetworkManager
    {
        /// <summary>
        /// 广告图片加载完成
        /// </summary>
        public event EventHandler<ImageLoadedEventArgs> ImageLoaded;
        /// <summary>
        /// 广告消息
        /// </summary>
        public event EventHandler<AdLoadedEventArgs> AdLoaded;
        /// <summary>
        /// 广告报错
        /// </summary>
        public event EventHandler<AdLoadingErrorEventArgs> AdLoadingError;
        /// <summary>
        /// 广告返回消息
        /// </summary>
        public event EventHandler<AdBackMessageEventArgs> AdBackMessage;

        /// <summary>
        /// Every request URI is built on this fixed host over plain http.
        /// </summary>
        private string Host
        {
            get
            {
                string Host = "test.adhost.example";
                return Host;
            }
        }

        public bool IsTest { get; set; }

        public NetworkManager()
        {
        }

        /// <summary>
        /// All request data travels in the query string, because the POST carries no body. Adsize
        /// is the enum's underlying value plus one, so an AdType whose value is 0 is sent as "1".
        /// </summary>
        private Uri GetAdRequestUri(string applicationKey, AdType adType)
        {
            var uri = new UriBuilder("http", Host);
            uri.Path = "web/ComWPInFace.aspx";
            var args = new QueryStringBuilder();
            args.AddArgument("cmd", "GetWpAdAsync2");

            /*计算签名字符串*/
            var sign = MD5.GetMd5String(Utility.AppId().ToString() + "9u" + applicationKey + "ads" + Utility.GetMacIP());


            // The signature is an MD5 string over the app id, the application key, the device id
            // and fixed text, so changing any of these or their order changes the sign.
            args.AddArgument("sign", sign);
            args.AddArgument("RsDeviceID", Utility.GetMacIP());
            args.AddArgument("Rsversion", "2.36");
            args.AddArgument("RsProductID", Utility.AppId().ToString());
            args.AddArgument("Adsize", (Convert.ToInt32(adType) + 1).ToString());

            args.AddArgument("Machinemodel", Utility.GetSystemProductName());
            args.AddArgument("Coordinates", "");
            args.AddArgument("OEM", Utility.GetSystemManufacturer());
            args.AddArgument("OS", "8.1");
            args.AddArgument("RSAsign", applicationKey);

            uri.Query = args.ToString();
            return uri.Uri;
        }

        /// <summary>
        /// Builds the same parameters as the ad request, except that the version key is named
        /// Version and the ad's request and ad ids are added. The signature also covers fixed text
        /// and WpReqId, which ties the click to the request that produced the ad.
        /// </summary>
        private Uri GetClickRequestUri(Ad ad, string applicationKey, AdType adType)
        {
            var uri = new UriBuilder("http", Host);
            uri.Path = "web/ComWPInFace.aspx";
            var args = new QueryStringBuilder();

            args.AddArgument("cmd", "WpClickAsync2");

            /*计算签名字符串*/
            var sign = MD5.GetMd5String(Utility.AppId().ToString() + "9u" + applicationKey + "ads" + Utility.GetMacIP() + "click" + ad.WpReqId);

            object productId = Utility.AppId();
            object deviceId = Utility.GetMacIP();
            args.AddArgument("RsWpAd_Gid", ad.WpReqId);
            args.AddArgument("RsWpAd_Id", ad.WpAdId);

            args.AddArgument("sign", sign);
            args.AddArgument("RsDeviceID", Utility.GetMacIP());
            args.AddArgument("Version", "2.36");
            args.AddArgument("RsProductID", Utility.AppId().ToString());
            args.AddArgument("Adsize", (Convert.ToInt32(adType) + 1).ToString());
            args.AddArgument("Machinemodel", Utility.GetSystemProductName());
            args.AddArgument("Coordinates", "");
            args.AddArgument("OEM", Utility.GetSystemManufacturer());
            args.AddArgument("OS", "8.1");
            args.AddArgument("RSAsign", applicationKey);

            uri.Query = args.ToString();
            return uri.Uri;
        }

        /// <summary>
        /// Does nothing, and raises no event, while AdControl.requestEnable is false. Otherwise it
        /// clears the flag and starts AdControl.requestTimer before the network call, so further
        /// calls are dropped while the flag stays false. Back-message codes are "1" when an ad is
        /// loaded, "2" for an empty reply or ArgumentOutOfRangeException, and "3" for any other
        /// exception.
        /// </summary>
        public async void LoadNewAd(string applicationKey, AdType adType)
        {
            try
            {
                //防止点击过快
                if (AdControl.requestEnable)
                {

                    AdControl.requestEnable = false;
                    AdControl.requestTimer.Start();

                    /*http请求客户端*/
                    using HttpClient httpclient = new HttpClient();
                    // The timeout is five seconds; a slower reply ends in TaskCanceledException,
                    // which the general catch reports as code "3".
                    httpclient.Timeout = new TimeSpan(0, 0, 5);

                    /*服务请求的url*/
                    var uri = GetAdRequestUri(applicationKey, adType);
                    using HttpResponseMessage retval = await httpclient.PostAsync(uri, null);

                    /*返回服务器回复的信息*/
                    var responseStream = await retval.Content.ReadAsStreamAsync();

                    /*json->对象*/
                    DataContractJsonSerializer deseralizer = new DataContractJsonSerializer(typeof(Ad));
                    // ReadObject throws on malformed JSON, which lands in the general catch. The
                    // as-cast gives null when the result is not an Ad, which leads to code "2".
                    var newAd = deseralizer.ReadObject(responseStream) as Ad;

                    if (newAd != null)
                    {
                        OnAdLoaded(newAd);
                        OnAdBackMessage("1");
                    }
                    else
                    {
                        OnAdBackMessage("2");
                    }
                }

            }
            catch (ArgumentOutOfRangeException ex)
            {
                // This catch sits before the general one, so out-of-range errors report "2"
                // instead of "3".
                OnAdLoadingError(ex);
                OnAdBackMessage("2");
            }
            catch (Exception ex)
            {
                OnAdLoadingError(ex);
                OnAdBackMessage("3");
            }


        }

        /// <summary>
        /// Uses HttpClient's default timeout. The reply text must parse as a boolean: true returns
        /// "2" and false returns "1". Text such as "yes" makes Convert.ToBoolean throw; that, a
        /// null reply or any other exception returns "3", and only the exception cases also raise
        /// AdLoadingError.
        /// </summary>
        public async Task<string> AdClick(Ad ad, string applicationKey, AdType adType)
        {
            try
            {
                using HttpClient httpclient = new HttpClient();

                using var retval = await httpclient.PostAsync(GetClickRequestUri(ad, applicationKey, adType), null);

                string wsMessage = await retval.Content.ReadAsStringAsync();

                if (wsMessage != null)
                {
                    bool webResult = Convert.ToBoolean(wsMessage);

                    if (webResult)
                    {
                        return "2";
                    }
                    else
                    {
                        return "1";
                    }
                }
                else
                {
                    return "3";
                }
            }
            catch (Exception ex)
            {
                OnAdLoadingError(ex);
                return "3";
            }
        }



        /// <summary>
        /// Only hands the ad's existing image URI to ImageLoaded. A null WpAdImgUri is passed on
        /// unchanged unless OnAdLoaded already replaced it.
        /// </summary>
        public async void LoadAdImage(Ad ad)
        {
            try
            {
                Uri imageData = ad.WpAdImgUri;
                OnImageLoaded(imageData);

            }
            catch (ArgumentOutOfRangeException ex)
            {
                OnAdLoadingError(ex);
            }
            catch (Exception ex)
            {
                OnAdLoadingError(ex);
            }
        }


        private void OnImageLoaded(Uri imageData)
        {
            if (ImageLoaded != null)
                ImageLoaded(this, new ImageLoadedEventArgs(imageData));
        }

        /// <summary>
        /// EliminateNullStrings changes this same Ad object before subscribers see it.
        /// </summary>
        private void OnAdLoaded(Ad newAd)
        {
            newAd = EliminateNullStrings(newAd);
            if (AdLoaded != null)
                AdLoaded(this, new AdLoadedEventArgs(newAd));
        }

        private void OnAdLoadingError(Exception error)
        {
            if (AdLoadingError != null)
                AdLoadingError(this, new AdLoadingErrorEventArgs(error));
        }
        private void OnAdBackMessage(string adBackMessage)
        {
            if (AdBackMessage != null)
                AdBackMessage(this, new AdBackMessageEventArgs(adBackMessage));
        }

        /// <summary>
        /// Mutates the given Ad in place and returns it, so the caller's reference sees the changes
        /// too. Null strings become empty, and a null WpAdImgUri becomes an empty relative Uri, so
        /// subscribers can read these members without null checks.
        /// </summary>
        private Ad EliminateNullStrings(Ad ad)
        {
            ad.WpAdUri = ad.WpAdUri != null ? ad.WpAdUri : string.Empty;
            ad.WpAdImgUri = ad.WpAdImgUri != null ? ad.WpAdImgUri : new Uri("", UriKind.Relative);
            ad.WpTitle = ad.WpTitle != null ? ad.WpTitle : string.Empty;
            ad.WpContent = ad.WpContent != null ? ad.WpContent : string.Empty;
            ad.AdName = ad.AdName != null ? ad.AdName : string.Empty;
            ad.Adsize = ad.Adsize != null ? ad.Adsize : string.Empty;
            ad.WpExtensionType = ad.WpExtensionType != null ? ad.WpExtensionType : string.Empty;
            ad.WpAdPayType = ad.WpAdPayType != null ? ad.WpAdPayType : string.Empty;
            ad.WpAdKey = ad.WpAdKey != null ? ad.WpAdKey : string.Empty;
            ad.WpAdId = ad.WpAdId != null ? ad.WpAdId : string.Empty;


            return ad;
        }
    }
}
