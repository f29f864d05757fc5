/*
 * Sends GET and POST requests through clients obtained from the shared HttpClientHelper instance
 * and turns the response text into an object of type T. Each request uses either a plain client or
 * one built from a cookie collection for a given domain, then optionally appends extra headers,
 * then sends nothing, a JSON string or form pairs. Every overload deserializes with the JSON
 * settings read from the shared CommonContext at call time, so changing those settings affects
 * later calls. When deserialization throws, the caller gets a freshly constructed T instead of an
 * exception, while errors from the request itself still propagate.
 */
using BrileRen.UAP.Common.Utilities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BrileRen.UAP.Common.Service
{
    /// <summary>
    /// Reached through SingletonProvider, like the helpers it uses; it declares no fields, and
    /// every overload asks the helper for a client on each call, so any state lives only in the
    /// shared helper and context.
    /// </summary>
    public class WebApiService : SingletonProvider<WebApiService>
    {
        /// <summary>
        /// 生成一个指定URL的GET请求并返回
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="url"></param>
        /// <param name="headers"></param>
        /// <returns></returns>
        public async Task<T> GetAsync<T>(string url, Dictionary<string, string> headers = null)
            where T : class, new()
        {
            // new Uri throws for a null or malformed string before any request is sent; with two
            // arguments this binds to the Uri overload that takes only headers, because the cookie
            // overload needs at least three arguments.
            return await GetAsync<T>(new Uri(url), headers);
        }

        /// <summary>
        /// 生成一个指定URI的GET请求并返回
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="uri"></param>
        /// <param name="headers"></param>
        /// <returns></returns>
        public async Task<T> GetAsync<T>(Uri uri, Dictionary<string, string> headers = null)
            where T : class, new()
        {
            // The response body is awaited as a string; an exception from creating the client or
            // sending the request happens outside the try below and reaches the caller unchanged.
            var jsonString = await SingletonProvider<HttpClientHelper>.Instance.CreateHttpClient().AppendHttpHeaders(headers).GetAsync(uri);
            T result;
            try
            {
                // FromJson parses the whole body as T; the new() constraint on T is what lets the
                // catch branch build a fallback.
                result = SerializerHelper.Create(SingletonProvider<CommonContext>.Instance.CurrentJsonSettings).FromJson<T>(jsonString);
            }
            catch
            {
                // Any exception from parsing yields an empty T with default member values, so from
                // the return value alone a caller cannot tell a parse failure from a response that
                // really held an empty object.
                result = new T();
            }
            return result;
        }

        /// <summary>
        /// 生成一个指定URI的GET请求并返回
        /// 带Cookie功能
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="uri"></param>
        /// <param name="cookies"></param>
        /// <param name="cookieDomain"></param>
        /// <param name="headers"></param>
        /// <returns></returns>
        public async Task<T> GetAsync<T>(Uri uri, Dictionary<string, string> cookies, string cookieDomain, Dictionary<string, string> headers = null)
            where T : class, new()
        {
            // Same flow as the header-only GET, except the client comes from
            // CreateHttpClientWithCookie with the given cookie names and values for cookieDomain;
            // headers are appended after that client is built.
            var jsonString = await SingletonProvider<HttpClientHelper>.Instance.CreateHttpClientWithCookie(cookies, cookieDomain).AppendHttpHeaders(headers).GetAsync(uri);
            T result;
            try
            {
                result = SerializerHelper.Create(SingletonProvider<CommonContext>.Instance.CurrentJsonSettings).FromJson<T>(jsonString);
            }
            catch
            {
                result = new T();
            }
            return result;
        }

        /// <summary>
        /// 生成一个指定URI的POST请求并返回
        /// content为json格式的字符串
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="uri"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public async Task<T> PostJsonAsync<T>(Uri uri, string content)
            where T : class, new()
        {
            // This overload has no headers parameter and posts straight from the new client
            // without calling AppendHttpHeaders; a two-argument call binds here rather than to the
            // next overload because it needs no optional parameter.
            var jsonString = await SingletonProvider<HttpClientHelper>.Instance.CreateHttpClient().PostJsonStringAndGetStringAsync(uri, content);
            T result;
            try
            {
                result = SerializerHelper.Create(SingletonProvider<CommonContext>.Instance.CurrentJsonSettings).FromJson<T>(jsonString);
            }
            catch
            {
                result = new T();
            }
            return result;
        }

        /// <summary>
        /// 生成一个指定URI的POST请求并返回
        /// content为json格式的字符串
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="uri"></param>
        /// <param name="content"></param>
        /// <param name="headers"></param>
        /// <returns></returns>
        public async Task<T> PostJsonAsync<T>(Uri uri, string content, Dictionary<string, string> headers = null)
            where T : class, new()
        {
            // A three-argument call reaches this overload; content is passed through as a string,
            // so it must already be JSON text.
            var jsonString = await SingletonProvider<HttpClientHelper>.Instance.CreateHttpClient().AppendHttpHeaders(headers).PostJsonStringAndGetStringAsync(uri, content);
            T result;
            try
            {
                result = SerializerHelper.Create(SingletonProvider<CommonContext>.Instance.CurrentJsonSettings).FromJson<T>(jsonString);
            }
            catch
            {
                result = new T();
            }
            return result;
        }

        /// <summary>
        /// 生成一个指定URI的POST请求并返回
        /// content为json格式的字符串
        /// 带Cookie功能
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="uri"></param>
        /// <param name="content"></param>
        /// <param name="cookies"></param>
        /// <param name="cookieDomain"></param>
        /// <param name="headers"></param>
        /// <returns></returns>
        public async Task<T> PostJsonAsync<T>(Uri uri, string content, Dictionary<string, string> cookies, string cookieDomain, Dictionary<string, string> headers = null)
            where T : class, new()
        {
            // Cookie client first, then headers, then the JSON post; the returned string is parsed
            // exactly as in the other overloads.
            var jsonString = await SingletonProvider<HttpClientHelper>.Instance.CreateHttpClientWithCookie(cookies, cookieDomain).AppendHttpHeaders(headers).PostJsonStringAndGetStringAsync(uri, content);
            T result;
            try
            {
                result = SerializerHelper.Create(SingletonProvider<CommonContext>.Instance.CurrentJsonSettings).FromJson<T>(jsonString);
            }
            catch
            {
                result = new T();
            }
            return result;
        }

        /// <summary>
        /// 生成一个指定URI的POST请求并返回
        /// content为FormUrlEncodedContent
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="uri"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public async Task<T> PostFormUrlEncodedAsync<T>(Uri uri, IEnumerable<KeyValuePair<string, string>> content)
            where T : class, new()
        {
            // Passing null as the third argument selects the headers overload, since the cookie
            // overload needs at least four arguments, so this is the same request with no extra
            // headers.
            return await PostFormUrlEncodedAsync<T>(uri, content, null);
        }

        /// <summary>
        /// 生成一个指定URI的POST请求并返回
        /// content为FormUrlEncodedContent
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="uri"></param>
        /// <param name="content"></param>
        /// <param name="headers"></param>
        /// <returns></returns>
        public async Task<T> PostFormUrlEncodedAsync<T>(Uri uri, IEnumerable<KeyValuePair<string, string>> content, Dictionary<string, string> headers = null)
            where T : class, new()
        {
            // Form pairs are sent in the order the sequence yields them;
            // ApiHelper.CreatePostContent and AddPostParam build such a list.
            var jsonString = await SingletonProvider<HttpClientHelper>.Instance.CreateHttpClient().AppendHttpHeaders(headers).PostFormUrlEncodedAsync(uri, content);
            T result;
            try
            {
                result = SerializerHelper.Create(SingletonProvider<CommonContext>.Instance.CurrentJsonSettings).FromJson<T>(jsonString);
            }
            catch
            {
                // As in the GET overloads, a failed parse returns new T() rather than throwing.
                result = new T();
            }
            return result;
        }

        /// <summary>
        /// 生成一个指定URI的POST请求并返回
        /// content为FormUrlEncodedContent
        /// 带Cookie功能
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="uri"></param>
        /// <param name="content"></param>
        /// <param name="cookies"></param>
        /// <param name="cookieDomain"></param>
        /// <param name="headers"></param>
        /// <returns></returns>
        public async Task<T> PostFormUrlEncodedAsync<T>(Uri uri, IEnumerable<KeyValuePair<string, string>> content, Dictionary<string, string> cookies, string cookieDomain, Dictionary<string, string> headers = null)
            where T : class, new()
        {
            // Combines the cookie client, optional headers and a form body; only the parsing step
            // below is guarded.
            var jsonString = await SingletonProvider<HttpClientHelper>.Instance.CreateHttpClientWithCookie(cookies, cookieDomain).AppendHttpHeaders(headers).PostFormUrlEncodedAsync(uri, content);
            T result;
            try
            {
                result = SerializerHelper.Create(SingletonProvider<CommonContext>.Instance.CurrentJsonSettings).FromJson<T>(jsonString);
            }
            catch
            {
                result = new T();
            }
            return result;
        }
    }
}
