/*
 * Builds the ad endpoint URLs and the form body for ad requests. ROOT is read once from an
 * environment variable with a built-in fallback, and the endpoint paths are appended to it during
 * static initialization. GetPostData gathers device, app and member fields and lets the caller
 * replace or add entries. It then flattens them with Utilities.GetPlainString, passes that string
 * and the ids to CallAdComponent.B, and wraps the result as postinfo next to SDKVersion.
 */
using System.Collections.Generic;
using System.Globalization;

namespace ElviRix.Advertising
{
    internal class UrlMaker
    {
        /// <summary>
        /// Because this is static readonly, changing the variable after the class is first used has
        /// no effect; a variable that is set but empty is used as is, since ?? only replaces null.
        /// </summary>
        private static readonly string ROOT = System.Environment.GetEnvironmentVariable("ELVIRIX_AD_ROOT") ?? "https://ad.adserver.example:443";
        #region API地址
        public static readonly string AD_CLICK = ROOT + "/ad/click";
        public static readonly string AD_SHOW = ROOT + "/ad/show";
        public static readonly string AD_ADS = ROOT + "/ad/ads";

        public static readonly string AD_ACTION = ROOT + "/ad/action";
        #endregion

        private static Dictionary<string, string> BasicParamsDictionary(string applicationId, string unitId)
        {
            var param = new Dictionary<string, string>();
            // Numbers use the invariant culture, so decimals are written with a dot whatever the
            // device locale.
            param.Add("OSWidth", DeviceInformation.OSWidth.ToString(CultureInfo.InvariantCulture));
            param.Add("OSHeight", DeviceInformation.OSHeight.ToString(CultureInfo.InvariantCulture));
            param.Add("OSName", DeviceInformation.OSName);
            param.Add("OSVersion", DeviceInformation.OSVersion);
            param.Add("SDKVersion", SDKInfomation.SDKVersion);
            param.Add("ipaddress", DeviceInformation.IP);
            param.Add("AppId", applicationId);
            param.Add("UnitId", unitId);
            param.Add("StoreId", DeviceInformation.StoreId);
            param.Add("MemberId", ElviRixInfomation.MemberId);
            param.Add("IsAnonymous", ElviRixInfomation.IsAnonymous.ToString());
            param.Add("DeviceId", DeviceInformation.DeviceUniqueId);
            param.Add("AdvertisingId", DeviceInformation.AdvertisingId);
            // IsDebug is the negation of ApplicationState, written by bool.ToString as True or
            // False.
            param.Add("IsDebug", (!DeviceInformation.ApplicationState).ToString());
            var latitude = DeviceInformation.Latitude;
            // NaN coordinates are sent as "0" rather than as "NaN".
            param.Add("Latitude", double.IsNaN(latitude) ? "0" : latitude.ToString(CultureInfo.InvariantCulture));
            var longitude = DeviceInformation.Longitude;
            param.Add("Longitude", double.IsNaN(longitude) ? "0" : longitude.ToString(CultureInfo.InvariantCulture));
            return param;
        }

        /// <summary>
        /// When b is false, or an id is null, B receives an empty string in place of that id; the
        /// id still goes into the flattened data as AppId or UnitId.
        /// </summary>
        public static string GetPostData(string applicationId, string unitId, bool b = true, Dictionary<string, string> extendParams = null)
        {
            var param = BasicParamsDictionary(applicationId, unitId);
            if (extendParams != null)
            {
                if (extendParams.Count > 0)
                {
                    foreach (var key in extendParams.Keys)
                    {
                        // Removing first lets an extension key replace a basic one. For example,
                        // passing IsDebug=False overrides the computed value, where Add alone
                        // would throw on the duplicate key.
                        if (param.ContainsKey(key))
                        {
                            param.Remove(key);
                        }
                        param.Add(key, extendParams[key]);
                    }
                }
            }

            var data = Utilities.GetPlainString(param, true);

            // If B returns null, as CallAdComponent does when the component is unavailable,
            // postinfo is added with a null value.
            var postinfo = CallAdComponent.B(data ?? "", b && applicationId != null ? applicationId : "",
                b && unitId != null ? unitId : "");

            var post = new Dictionary<string, string>();
            post.Add("SDKVersion", SDKInfomation.SDKVersion);
            post.Add("postinfo", postinfo);
            return Utilities.GetPlainString(post, true);
        }
    }
}
