/*
 * Wraps the Windows.Web.Http client for simple string-returning GET and POST calls. The caller
 * first sets CurrentHttpClient with CreateHttpClient or CreateHttpClientWithCookie, optionally
 * adds default headers with AppendHttpHeaders, and then issues one request method. That method
 * reads the shared client, sends the request, checks the status and returns the body text.
 * PostJsonAndGetStringAsync builds on PostJsonAsync, which serializes the object with the JSON
 * settings held by the CommonContext singleton.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Windows.Web.Http;
using Windows.Web.Http.Filters;

namespace BrileRen.UAP.Common.Utilities
{
    /// <summary>
    /// Shared singleton holding one HttpClient; every request method disposes that client, so each
    /// one must follow a fresh CreateHttpClient or CreateHttpClientWithCookie call. A failed request
    /// gives null, an empty body an empty string.
    /// </summary>
    public class HttpClientHelper : SingletonProvider<HttpClientHelper>
    {
        /// <summary>
        /// This is the state shared by every method: the Create methods replace it, and each
        /// request method reads it. Its setter is public, so a caller can also assign a configured
        /// client directly.
        /// </summary>
        public HttpClient CurrentHttpClient { get; set; }

        public HttpClientHelper CreateHttpClient()
        {
            // Returning this lets the calls chain, as in CreateHttpClient().GetAsync(uri).
            this.CurrentHttpClient = new HttpClient();
            return this;
        }

        /// <summary>
        /// 通过一个关键词集合,来创建一个带有的Cookies的HttpClient
        /// HttpClient只能创建一个实例，所以每次只能用一个Cookie
        /// </summary>
        /// <param name="cookies">Cookie集合</param>
        /// <param name="cookieDomain">Cookie所属的域</param>
        public HttpClientHelper CreateHttpClientWithCookie(Dictionary<string, string> cookies, string cookieDomain)
        {
            // A null or empty dictionary, or an empty domain, still yields a plain client rather
            // than an error, so the chained call after it has something to use.
            if (cookies != null && cookies.Count > 0 && !string.IsNullOrEmpty(cookieDomain))
            {
                var httpBaseProtocolFilter = new HttpBaseProtocolFilter();
                foreach (var pair in cookies)
                {
                    // Pairs with a null or empty value are skipped, and keys are not checked. For
                    // example, {"sid":"abc","lang":""} with a given domain stores one cookie,
                    // sid=abc.
                    if (!string.IsNullOrEmpty(pair.Value))
                    {
                        // The cookie takes the caller's domain and an empty path argument.
                        var cookie = new HttpCookie(pair.Key, cookieDomain, "");
                        cookie.Value = pair.Value;
                        httpBaseProtocolFilter.CookieManager.SetCookie(cookie);
                    }
                }
                // The cookies live in this filter's cookie manager, so they are sent only by
                // requests made through the client built on it.
                this.CurrentHttpClient = new HttpClient(httpBaseProtocolFilter);
            }
            else
            {
                this.CurrentHttpClient = new HttpClient();
            }
            return this;
        }

        /// <summary>
        /// 特意创建的一个可以添加HttpHeader的方法
        /// </summary>
        /// <param name="dicHeaders"></param>
        public HttpClientHelper AppendHttpHeaders(Dictionary<string, string> dicHeaders)
        {
            // Headers are stored on the client itself, so a client must exist before any header
            // can be added.
            if (this.CurrentHttpClient == null)
            {
                throw new Exception("AddHttpHeaders方法必须在CreateHttpClient或CreateHttpClientWithCookie方法后调用");
            }

            // A null or empty dictionary leaves the headers unchanged, which lets GetAsync pass
            // its optional null argument straight through.
            if (dicHeaders != null && dicHeaders.Any())
            {
                foreach (var pair in dicHeaders)
                {
                    this.CurrentHttpClient.DefaultRequestHeaders.Add(pair.Key, pair.Value);
                }
            }
            return this;
        }

        /// <summary>
        /// 根据指定的Uri，得到返回的字符串
        /// </summary>
        /// <param name="uri">目标Uri</param>
        public async Task<string> GetAsync(Uri uri, Dictionary<string, string> headers = null)
        {
            // Null is the failure result. It stays null unless the whole request and the body read
            // succeed.
            string strReturn = null;
            try
            {
                // The using disposes CurrentHttpClient when this call ends, but the property keeps
                // the reference, so a second request on the same instance lands in the catch and
                // returns null; create a new client before each request.
                using (var client = this.CurrentHttpClient)
                {
                    if (client == null)
                    {
                        throw new Exception("请先调用CreateHttpClient或CreateHttpClientWithCookie方法");
                    }
                    // The headers go into the client's default headers, not into this one request,
                    // so they stay on the client for any later request made with it.
                    this.AppendHttpHeaders(headers);
                    var response = await this.CurrentHttpClient.GetAsync(uri);
                    // A non-success status throws and is swallowed below, so any failure,
                    // including a missing client, yields null rather than a body.
                    response.EnsureSuccessStatusCode();

                    strReturn = await response.Content.ReadAsStringAsync();
                }
            }
            catch (Exception ex)
            {

            }

            return strReturn;
        }

        /// <summary>
        /// 根据指定的Uri，得到返回的字符串
        /// </summary>
        /// <param name="uri">目标Uri字符串</param>
        public async Task<string> GetAsync(string uri, Dictionary<string, string> headers = null)
        {
            // The Uri is built before the other overload's try block. A null or malformed string
            // therefore faults the returned task with its exception instead of producing null.
            return await this.GetAsync(new Uri(uri), headers);
        }

        /// <summary>
        /// 根据指定的Uri，把一个键值对提交过去（FormUrlEncodedContent）
        /// </summary>
        /// <param name="uri">目标uri</param>
        /// <param name="content">包含一个或多个键值对的集合</param>
        public async Task<string> PostFormUrlEncodedAsync(Uri uri, IEnumerable<KeyValuePair<string, string>> content)
        {
            string strReturn = null;
            try
            {
                using (var client = this.CurrentHttpClient)
                {
                    if (client == null)
                    {
                        throw new Exception("请先调用CreateHttpClient或CreateHttpClientWithCookie方法");
                    }
                    // HttpFormUrlEncodedContent encodes the pairs itself and sets the form content
                    // type, so pairs ("a","1") and ("b","2") are sent as a=1&b=2.
                    var postContent = new HttpFormUrlEncodedContent(content);
                    var response = await this.CurrentHttpClient.PostAsync(uri, postContent);
                    response.EnsureSuccessStatusCode();

                    strReturn = await response.Content.ReadAsStringAsync();
                }
            }
            catch (Exception)
            {
            }
            // This returns null when the client was missing, the request failed or the status was
            // not a success.
            return strReturn;
        }

        /// <summary>
        /// 根据指定的Uri，把一个字符串提交过去
        /// </summary>
        /// <param name="uri">目标uri</param>
        /// <param name="content">form格式的字符串，需要提前按格式生成</param>
        public async Task<string> PostFormUrlEncodedAsync(Uri uri, string content)
        {
            string strReturn = null;
            try
            {
                using (var client = this.CurrentHttpClient)
                {
                    if (client == null)
                    {
                        throw new Exception("请先调用CreateHttpClient或CreateHttpClientWithCookie方法");
                    }
                    // The string is sent exactly as given, so the caller must already have encoded
                    // it. The next line replaces the content's default media type with the form
                    // type.
                    var postContent = new HttpStringContent(content);
                    postContent.Headers.ContentType = new Windows.Web.Http.Headers.HttpMediaTypeHeaderValue("application/x-www-form-urlencoded");
                    var response = await this.CurrentHttpClient.PostAsync(uri, postContent);
                    response.EnsureSuccessStatusCode();

                    strReturn = await response.Content.ReadAsStringAsync();
                }
            }
            catch (Exception)
            {
            }
            return strReturn;
        }

        /// <summary>
        /// 根据指定的Uri，把一个字符串(满足Json格式)提交过去，且获得返回的string
        /// </summary>
        /// <param name="uri">目标uri</param>
        /// <param name="content">Json格式的字符串</param>
        public async Task<string> PostJsonStringAndGetStringAsync(Uri uri, string content)
        {
            string strReturn = null;
            try
            {
                using (var client = this.CurrentHttpClient)
                {
                    if (client == null)
                    {
                        throw new Exception("请先调用CreateHttpClient或CreateHttpClientWithCookie方法");
                    }
                    // The string is not validated as JSON. It is sent as-is under an
                    // application/json content type set on the next line.
                    var postContent = new HttpStringContent(content);
                    postContent.Headers.ContentType = new Windows.Web.Http.Headers.HttpMediaTypeHeaderValue("application/json");
                    var response = await this.CurrentHttpClient.PostAsync(uri, postContent);
                    response.EnsureSuccessStatusCode();

                    strReturn = await response.Content.ReadAsStringAsync();
                }
            }
            catch (Exception ex)
            {
            }
            // As in the other string methods, null here covers every failure, including an error
            // status.
            return strReturn;
        }

        /// <summary>
        /// 根据指定的Uri，把一个字符串(满足Json格式)提交过去，使用时一定要保证服务端并未做json数据解响应
        /// </summary>
        /// <param name="uri">目标uri</param>
        /// <param name="obj">要序列化为Json提交的对象</param>
        public async Task<HttpResponseMessage> PostJsonAsync<T>(Uri uri, T obj)
        {
            // The message starts as a 400 placeholder, so any exception still gives the caller a
            // response object with a failure status instead of null.
            HttpResponseMessage msg = new HttpResponseMessage(HttpStatusCode.BadRequest);
            try
            {
                using (var client = this.CurrentHttpClient)
                {
                    if (client == null)
                    {
                        throw new Exception("请先调用CreateHttpClient或CreateHttpClientWithCookie方法");
                    }
                    // Serialization uses whatever settings CommonContext currently holds, so
                    // changing those settings changes the JSON sent by every later call.
                    var postContent = new HttpStringContent(SerializerHelper.Create(SingletonProvider<CommonContext>.Instance.CurrentJsonSettings).ToJson<T>(obj));
                    postContent.Headers.ContentType = new Windows.Web.Http.Headers.HttpMediaTypeHeaderValue("application/json");
                    // No EnsureSuccessStatusCode call is made here, so a real server error
                    // response is returned to the caller as it is and not replaced by the
                    // placeholder.
                    msg = await this.CurrentHttpClient.PostAsync(uri, postContent);
                }
            }
            catch (Exception)
            {
            }
            return msg;
        }

        /// <summary>
        /// 根据指定的Uri，把一个字符串(满足Json格式)提交过去，并且把得到的字符串返回
        /// </summary>
        /// <param name="uri">目标uri</param>
        /// <param name="obj">要序列化为Json提交的对象</param>
        public async Task<string> PostJsonAndGetStringAsync<T>(Uri uri, T obj)
        {
            string strReturn = null;

            try
            {
                // PostJsonAsync catches its own exceptions, so this call gets either the server's
                // response or the 400 placeholder.
                var response = await this.PostJsonAsync<T>(uri, obj);
                // A 400 placeholder or a real error status throws here and ends as null.
                response.EnsureSuccessStatusCode();

                // Only a success status reaches this line. The whole body is then read as text and
                // returned.
                strReturn = await response.Content.ReadAsStringAsync();
            }
            catch (Exception ex)
            {
            }
            // Both PostJsonAsync and this method catch failures, so callers see either the body
            // text or null.
            return strReturn;
        }
    }
}
