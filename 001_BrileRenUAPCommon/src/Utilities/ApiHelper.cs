/*
 * Builds request addresses and form bodies by chaining: CreateUri wraps a URL in a UriBuilder,
 * AddPath and AddQueryParam change that builder in place and return it, and CreatePostContent with
 * AddPostParam grows a list of name/value pairs for form posts.
 */
using System;
using System.Collections.Generic;

namespace BrileRen.UAP.Common.Utilities
{
    public static class ApiHelper
    {
        /// <summary>
        /// 创建一远程URL构造对象
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static UriBuilder CreateUri(string url)
        {
            // A relative or malformed string makes the UriBuilder constructor throw.
            var ub = new UriBuilder(url);
            return ub;
        }

        /// <summary>
        /// ApiUrl上追加路径
        /// </summary>
        /// <param name="ub"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public static UriBuilder AddPath(this UriBuilder ub, string path)
        {
            // UriBuilder reports Path "/" for a URL with no path, so no slash is added there; for
            // Path "/api" and path "/v1/users" the result is "/api/v1/users". Only one leading
            // slash is removed, so "//x" still produces a double slash.
            if (!ub.Path.EndsWith("/"))
            {
                ub.Path += "/";
            }
            if (path.StartsWith("/"))
            {
                path = path.Substring(1);
            }
            ub.Path += path;
            return ub;
        }

        /// <summary>
        /// ApiUrl上追加QueryString值
        /// </summary>
        /// <param name="ub"></param>
        /// <param name="paramName"></param>
        /// <param name="paramValue"></param>
        /// <returns></returns>
        public static UriBuilder AddQueryParam(this UriBuilder ub, string paramName, string paramValue)
        {
            // Name and value are inserted as given, with no URL escaping here; a repeated name is
            // appended again rather than replaced.
            var queryParam = string.Format("{0}={1}", paramName, paramValue);
            // The Query getter includes the leading "?", so Length > 1 means there is text after
            // it, and Substring(1) drops the "?" before appending. Example: Query "?a=1" plus
            // ("b","2") becomes "a=1&b=2", read back as "?a=1&b=2".
            if (ub.Query != null && ub.Query.Length > 1)
            {
                ub.Query = ub.Query.Substring(1) + "&" + queryParam;
            }
            else
            {
                ub.Query = queryParam;
            }
            return ub;
        }

        /// <summary>
        /// 创建Post请求里的Content
        /// </summary>
        /// <returns></returns>
        public static List<KeyValuePair<string, string>> CreatePostContent()
        {
            return new List<KeyValuePair<string, string>>();
        }

        /// <summary>
        /// 在POST的Content上追加参数
        /// </summary>
        /// <param name="content"></param>
        /// <param name="paramName"></param>
        /// <param name="paramValue"></param>
        /// <returns></returns>
        public static List<KeyValuePair<string, string>> AddPostParam(this List<KeyValuePair<string, string>> content, string paramName, string paramValue)
        {
            // Mutates and returns the same list, so duplicate names become separate pairs and
            // their order follows the calls.
            content.Add(new KeyValuePair<string, string>(paramName, paramValue));
            return content;
        }
    }
}
