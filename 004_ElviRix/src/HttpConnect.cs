/*
 * Sends form-encoded POST requests through HttpWebRequest's Begin/End callback pattern and turns
 * the reply into either response text or an error code and message. Start writes the body first
 * when there is one, then reads the response. Each step waits on one shared AutoResetEvent that
 * its callback sets, and the callbacks pass their outcome back through the captured result
 * variable. The GetRequestResult methods wrap Start: they build the body or query string and
 * optionally pass the raw text through a caller's converter. They then initialize a new T either
 * from that text or from the error code and message.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;
using System.Threading.Tasks;
using System.IO;
using System.Threading;

namespace ElviRix
{
    static class HttpConnect
    {
        public static async Task<HttpConnectResult> Start(string url, string postdata)
        {
            if (string.IsNullOrWhiteSpace(url) ||
                (!url.ToLower().StartsWith("http://") && !url.ToLower().StartsWith("https://")))
            {
                return HttpConnectResult.CreateError("Invalid url");
            }
            Utilities.ShowDebugMsg(url);
            Utilities.ShowDebugMsg(postdata);


            // Create request.
            HttpConnectResult result = null;
            using EventWaitHandle waitHandle = new AutoResetEvent(false);
            // The method is set to POST on every call, whichever public wrapper started it.
            var request = WebRequest.Create(url) as HttpWebRequest;
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";

            // Set send data.
            if (!string.IsNullOrWhiteSpace(postdata))
            {
                // The write step is skipped for null or whitespace postdata, so the request goes
                // straight to reading the response.
                request.BeginGetRequestStream(new AsyncCallback((asyncResult) =>
                {
                    try
                    {
                        using Stream s = request.EndGetRequestStream(asyncResult);
                        byte[] stream = System.Text.Encoding.UTF8.GetBytes(postdata);

                        s.Write(stream, 0, stream.Length);
                        s.Dispose();
                    }
                    catch
                    {
                        // Any failure while opening or writing the request stream becomes error
                        // code 1; the null check after the wait returns it and skips the response
                        // step.
                        result = HttpConnectResult.CreateError(1);
                    }
                    // Set runs after both the success and the failure path, so the awaiting task
                    // below is released either way.
                    waitHandle.Set();
                }), request);
                // The blocking WaitOne runs on a thread-pool thread so the caller is not blocked.
                // AutoResetEvent resets itself after releasing this waiter, which lets the same
                // handle be reused for the response step.
                await Task.Run(() =>
                {
                    waitHandle.WaitOne();
                });
                if (result != null)
                {
                    return result;
                }
            }


            // Get response text.
            request.BeginGetResponse(new AsyncCallback((asyncResult) =>
            {
                // These are declared outside the try so the finally block can dispose them whether
                // reading succeeded or threw.
                HttpWebResponse httpWebResponse = null;
                Stream stream = null;
                try
                {
                    httpWebResponse = request.EndGetResponse(asyncResult) as HttpWebResponse;
                    if (httpWebResponse != null)
                    {
                        byte[] respBuffer;

                        using (stream = httpWebResponse.GetResponseStream())
                        using (var memory = new MemoryStream())
                        {
                            stream.CopyTo(memory);
                            respBuffer = memory.ToArray();
                        }
                        // The whole body is buffered in memory and then decoded as UTF-8.
                        var ret = System.Text.Encoding.UTF8.GetString(respBuffer, 0, respBuffer.Length);


                        result = HttpConnectResult.CreateResult(ret);
                    }
                }
                catch (WebException e)
                {
                    // A WebException that carries an HTTP response, such as a 404, yields that
                    // status code and the exception message. One without a response, such as a
                    // connection failure, yields code 1.
                    var httpResponse = e.Response as HttpWebResponse;

                    if (httpResponse != null)
                    {
                        result = HttpConnectResult.CreateError((int)httpResponse.StatusCode, e.Message);
                    }
                    else
                    {
                        result = HttpConnectResult.CreateError(1);
                    }
                }
                catch
                {
                    result = HttpConnectResult.CreateError(1);
                }
                finally
                {
                    if (httpWebResponse != null)
                    {
                        httpWebResponse.Dispose();
                    }
                    if (stream != null)
                    {
                        stream.Dispose();
                    }
                }

                waitHandle.Set();
            }), request);
            await Task.Run(() =>
            {
                waitHandle.WaitOne();
            });


            // result is still null only when EndGetResponse returned something that is not an
            // HttpWebResponse; a fixed fallback error code is used then.
            if (result == null)
            {
                result = HttpConnectResult.CreateError(16777215);
            }
            return result;
        }

        /// <summary>
        /// Get request and convert string to T type by parsing its string.
        /// </summary>
        /// <typeparam name="T">The class have to extend RequestResult_Base.</typeparam>
        public static async Task<T> GetRequestResult<T>(string url, string postdata = null, StringConvertEvent stringConvertBeforeParser = null) where T : RequestResult_Base, new ()
        {
            // postdata is sent unchanged; T is built with its parameterless constructor before the
            // outcome is known.
            var httpRet = await Start(url, postdata);
            T result = new T();


            if (httpRet.IsSucceed)
            {
                // succeed
                var str = httpRet.Result;
                if (stringConvertBeforeParser != null)
                {
                    var eventArgs = new StringConvertEventArgs()
                    {
                        BeforeConvert = str
                    };
                    // The handler receives a null sender and the raw text in BeforeConvert.
                    // Whatever it leaves in AfterConvert replaces the text that gets parsed, so
                    // the handler has to set it.
                    stringConvertBeforeParser(null, eventArgs);
                    str = eventArgs.AfterConvert;
                }
                // In the base class this only stores the text and leaves Code at its default of 0,
                // which ReturnValue reads as success unless T changes Code.
                result.Init(str);
            }
            else
            {
                // error
                result.Init(httpRet.Error.Code, httpRet.Error.Message);
            }


            return result;
        }

        /// <summary>
        /// Get request, convert params to a plain string, convert string to T type by parsing its string.
        /// </summary>
        /// <typeparam name="T">The class have to extend RequestResult_Base.</typeparam>
        public static async Task<T> GetRequestResult<T>(string url, ResponseParams_Base postParams = null, StringConvertEvent stringConvertBeforeParser = null) where T : RequestResult_Base, new ()
        {
            string p = null;
            if (postParams != null)
            {
                // The parameters are flattened into one string by Utilities.GetPlainString and
                // sent as the body.
                p = Utilities.GetPlainString(postParams.ToDictionary(), true);
            }
            var httpRet = await Start(url, p);
            T result = new T();


            if (httpRet.IsSucceed)
            {
                // succeed
                var str = httpRet.Result;
                if (stringConvertBeforeParser != null)
                {
                    var eventArgs = new StringConvertEventArgs()
                    {
                        BeforeConvert = str
                    };
                    stringConvertBeforeParser(null, eventArgs);
                    str = eventArgs.AfterConvert;
                }
                result.Init(str);
            }
            else
            {
                // error
                result.Init(httpRet.Error.Code, httpRet.Error.Message);
            }


            return result;
        }

        public static async Task<T> GetRequestResult_Get<T>(string url, ResponseParams_Base postParams = null, StringConvertEvent stringConvertBeforeParser = null) where T : RequestResult_Base, new()
        {
            string p = null;
            if (postParams != null)
            {
                // With null postParams, p stays null and url + p is just url, so no '?' is added.
                p = '?' + Utilities.GetPlainString(postParams.ToDictionary(), true);
            }
            // Passing null postdata means no body is written, and the parameters travel only in
            // the url.
            var httpRet = await Start(url + p, null);
            T result = new T();


            if (httpRet.IsSucceed)
            {
                // succeed
                var str = httpRet.Result;
                if (stringConvertBeforeParser != null)
                {
                    var eventArgs = new StringConvertEventArgs()
                    {
                        BeforeConvert = str
                    };
                    stringConvertBeforeParser(null, eventArgs);
                    str = eventArgs.AfterConvert;
                }
                result.Init(str);
            }
            else
            {
                // error
                result.Init(httpRet.Error.Code, httpRet.Error.Message);
            }


            return result;
        }
    }
}
