/*
 * Builds the request parameters for calls to the snssdk news API. Extension methods add query
 * parameters to a UriBuilder, or form fields to a list of key/value pairs. A GET request typically
 * starts with InitQueryParams, which adds the device identity and client description, and then
 * chains feed- or item-specific parameters. A POST body starts with InitPostParams and then chains
 * group, text, comment, media or action fields. Each method changes the instance it receives and
 * returns that same instance, which is what lets the calls chain.
 */
using BrileRen.UAP.Common;
using BrileRen.UAP.Common.Utilities;
using BrileRen.UAP.Toutiao.Utilities;
using System;
using System.Collections.Generic;
using System.Net;

namespace BrileRen.UAP.Toutiao.Service
{
    public static class ApiBuilder
    {
        /// <summary>
        /// Base address for content endpoints. CookieDomain has a leading dot, so cookies set under
        /// it match both the ic. and isub. subdomains.
        /// </summary>
        public const string OriginalApiUri = "http://ic.snssdk.com/";
        public const string CookieDomain = ".snssdk.com";

        /// <summary>
        /// Separate host used for user-related endpoints. It shares CookieDomain with
        /// OriginalApiUri.
        /// </summary>
        public const string OriginalUserApiUri = "http://isub.snssdk.com/";


        /// <summary>
        /// Reads the AppSettings singleton on each call, so the identifiers always reflect the
        /// current settings rather than values cached at startup. The client description here does
        /// not match InitPostParams: version_code is 497 here and 429 there, and device_type comes
        /// from settings here but is fixed there. Editing one method leaves the other unchanged.
        /// </summary>
        public static UriBuilder InitQueryParams(this UriBuilder ub)
        {
            // InstallID, DeviceID, UUID and OpenUDID are passed through exactly as stored in
            // AppSettings.
            ub.AddQueryParam("iid", SingletonProvider<AppSettings>.Instance.InstallID);
            ub.AddQueryParam("device_id", SingletonProvider<AppSettings>.Instance.DeviceID);
            ub.AddQueryParam("ac", "wifi");
            ub.AddQueryParam("channel", "app_download");
            ub.AddQueryParam("aid", "13");
            ub.AddQueryParam("app_name", "news_article");
            ub.AddQueryParam("version_code", "497");
            ub.AddQueryParam("device_platform", "Android");
            ub.AddQueryParam("device_type",SingletonProvider<AppSettings>.Instance.DeviceModel);
            ub.AddQueryParam("os_api", "21");
            ub.AddQueryParam("os_version", "5.0.2");
            ub.AddQueryParam("uuid", SingletonProvider<AppSettings>.Instance.UUID);
            ub.AddQueryParam("openudid", SingletonProvider<AppSettings>.Instance.OpenUDID);
            ub.AddQueryParam("manifest_version_code", "497");

            return ub;
        }

        public static UriBuilder AddQueryCategoryParam(this UriBuilder ub, string value)
        {
            ub.AddQueryParam("category", value);

            return ub;
        }

        public static UriBuilder AddQueryLocModeParam(this UriBuilder ub, string value)
        {
            ub.AddQueryParam("loc_mode", value);

            return ub;
        }

        /// <summary>
        /// When the caller omits the argument, this sends count=20.
        /// </summary>
        public static UriBuilder AddQueryCountParam(this UriBuilder ub, string value = "20")
        {
            ub.AddQueryParam("count", value);

            return ub;
        }

        /// <summary>
        /// The value is a string passed through unchanged. The caller formats it before calling.
        /// </summary>
        public static UriBuilder AddQueryMaxBehotTimeParam(this UriBuilder ub, string value)
        {
            ub.AddQueryParam("max_behot_time", value);
            
            return ub;
        }

        public static UriBuilder AddQueryMinBehotTimeParam(this UriBuilder ub, string value)
        {
            ub.AddQueryParam("min_behot_time", value);

            return ub;
        }


        /// <summary>
        /// This is the only query helper that applies WebUtility.UrlEncode itself, so callers pass
        /// raw city text. For example, a space in the name becomes "+" before it reaches
        /// AddQueryParam.
        /// </summary>
        public static UriBuilder AddQueryUserCityParam(this UriBuilder ub, string value)
        {
            ub.AddQueryParam("user_city", WebUtility.UrlEncode(value));

            return ub;
        }

        public static UriBuilder AddQueryKeywordParam(this UriBuilder ub, string value)
        {
            ub.AddQueryParam("keyword", value);

            return ub;
        }

        public static UriBuilder AddQueryOffsetParam(this UriBuilder ub, string value)
        {
            ub.AddQueryParam("offset", value);

            return ub;
        }

        public static UriBuilder AddQueryGroupIdParam(this UriBuilder ub, string value)
        {
            ub.AddQueryParam("group_id", value);

            return ub;
        }

        public static UriBuilder AddQueryContextParam(this UriBuilder ub, string value)
        {
            ub.AddQueryParam("context", value);

            return ub;
        }

        public static UriBuilder AddQuerySortParam(this UriBuilder ub, string value)
        {
            ub.AddQueryParam("sort", value);

            return ub;
        }

        public static UriBuilder AddQueryOrderParam(this UriBuilder ub, string value)
        {
            ub.AddQueryParam("order", value);

            return ub;
        }

        public static UriBuilder AddQueryMaxRepinTimeParam(this UriBuilder ub, string value)
        {
            ub.AddQueryParam("max_repin_time", value);

            return ub;
        }

        public static UriBuilder AddQueryEntryIdParam(this UriBuilder ub, string value)
        {
            ub.AddQueryParam("entry_id", value);

            return ub;
        }


        /// <summary>
        /// Like the other single-key helpers, this adds one parameter and returns the same builder
        /// for chaining.
        /// </summary>
        public static UriBuilder AddQueryReqTypeParam(this UriBuilder ub, string value)
        {
            ub.AddQueryParam("req_type", value);

            return ub;
        }

        public static UriBuilder AddQueryUserIdParam(this UriBuilder ub, string value)
        {
            ub.AddQueryParam("user_id", value);

            return ub;
        }

        public static UriBuilder AddQueryMaxCursorParam(this UriBuilder ub, string value)
        {
            ub.AddQueryParam("max_cursor", value);

            return ub;
        }

        /// <summary>
        /// This is the POST counterpart of InitQueryParams and likewise reads identifiers from the
        /// AppSettings singleton on each call. device_platform is lowercase "android" here, whereas
        /// the query version sends "Android". The list must already exist, because the method adds
        /// to it rather than creating one.
        /// </summary>
        public static List<KeyValuePair<string, string>> InitPostParams(this List<KeyValuePair<string, string>> content)
        {
            content.AddPostParam("iid", SingletonProvider<AppSettings>.Instance.InstallID);
            content.AddPostParam("device_id", SingletonProvider<AppSettings>.Instance.DeviceID);
            content.AddPostParam("ac", "wifi");
            content.AddPostParam("app_name", "news_article");
            content.AddPostParam("version_code", "429");
            content.AddPostParam("device_platform", "android");
            content.AddPostParam("device_type", "Coolpad+8720L");
            content.AddPostParam("os_api", "18");
            content.AddPostParam("os_version", "4.3");
            content.AddPostParam("uuid", SingletonProvider<AppSettings>.Instance.UUID);
            content.AddPostParam("openudid", SingletonProvider<AppSettings>.Instance.OpenUDID);

            return content;
        }

        /// <summary>
        /// Adds group_id to the form body. A typical body chains this after InitPostParams with an
        /// action or text field.
        /// </summary>
        public static List<KeyValuePair<string, string>> AddPostGroupIdParam(this List<KeyValuePair<string, string>> content, string  value)
        {
            content.AddPostParam("group_id", value);

            return content;
        }

        public static List<KeyValuePair<string, string>> AddPostTextParam(this List<KeyValuePair<string, string>> content, string value)
        {
            content.AddPostParam("text", value);

            return content;
        }

        public static List<KeyValuePair<string, string>> AddPostCommentIdParam(this List<KeyValuePair<string, string>> content, string value)
        {
            content.AddPostParam("comment_id", value);

            return content;
        }

        /// <summary>
        /// Generic action setter that the fixed-action helpers below delegate to. Passing any
        /// string here sends it as the action unchanged.
        /// </summary>
        public static List<KeyValuePair<string, string>> AddPostActionParam(this List<KeyValuePair<string, string>> content, string value)
        {
            content.AddPostParam("action", value);

            return content;
        }

        /// <summary>
        /// Delegates to AddPostActionParam, so it adds action=digg. Each wrapper below adds a
        /// different fixed action value in the same way.
        /// </summary>
        public static List<KeyValuePair<string, string>> AddPostActionDiggParam(this List<KeyValuePair<string, string>> content)
        {
            content.AddPostActionParam("digg");

            return content;
        }

        /// <summary>
        /// Adds action=bury through the same generic setter.
        /// </summary>
        public static List<KeyValuePair<string, string>> AddPostActionBuryParam(this List<KeyValuePair<string, string>> content)
        {
            content.AddPostActionParam("bury");

            return content;
        }

        /// <summary>
        /// Adds action=repin. AddPostActionUnRepinParam sends the opposite value, unrepin.
        /// </summary>
        public static List<KeyValuePair<string, string>> AddPostActionRepinParam(this List<KeyValuePair<string, string>> content)
        {
            content.AddPostActionParam("repin");

            return content;
        }

        public static List<KeyValuePair<string, string>> AddPostActionUnRepinParam(this List<KeyValuePair<string, string>> content)
        {
            content.AddPostActionParam("unrepin");

            return content;
        }

        /// <summary>
        /// Adds action=dislike through the same generic setter.
        /// </summary>
        public static List<KeyValuePair<string, string>> AddPostActionDislikeParam(this List<KeyValuePair<string, string>> content)
        {
            content.AddPostActionParam("dislike");

            return content;
        }

        /// <summary>
        /// Adds media_id to the form body, passing the value through unchanged like the other POST
        /// helpers.
        /// </summary>
        public static List<KeyValuePair<string, string>> AddPostMediaIdParam(this List<KeyValuePair<string, string>> content, string value)
        {
            content.AddPostParam("media_id", value);

            return content;
        }

    }
}
