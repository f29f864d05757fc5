// Stand-in for the phone platform: Windows.Web.Http, handing on to global::System.Net.Http.
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Web.Http.Filters;
using Windows.Web.Http.Headers;

namespace Windows.Web.Http
{
    /// <summary>
    /// Empty in this stub, unlike the platform's progress struct with its stage and byte counts; no
    /// progress is ever reported here.
    /// </summary>
    public struct HttpProgress { }

    public enum HttpStatusCode
    {
        None = 0,
        Ok = 200,
        BadRequest = 400,
        NotFound = 404,
        InternalServerError = 500,
    }

    public interface IHttpContent : IDisposable
    {
        HttpContentHeaderCollection Headers { get; }
        IAsyncOperationWithProgress<string, ulong> ReadAsStringAsync();
        IAsyncOperationWithProgress<Windows.Storage.Streams.IInputStream, ulong> ReadAsInputStreamAsync();
        IAsyncOperationWithProgress<ulong, ulong> WriteToStreamAsync(Windows.Storage.Streams.IOutputStream outputStream);
    }

    public sealed class HttpClient : IDisposable
    {
        private readonly global::System.Net.Http.HttpClient client;

        public HttpClient() : this(new HttpBaseProtocolFilter()) { }

        public HttpClient(IHttpFilter filter)
        {
            var handler = new global::System.Net.Http.HttpClientHandler
            {
                // Only an HttpBaseProtocolFilter works here, because any other IHttpFilter fails
                // this cast, whereas the platform accepts any filter chain.
                CookieContainer = ((HttpBaseProtocolFilter)filter).CookieManager.Container,
                UseCookies = true,
            };
            client = new global::System.Net.Http.HttpClient(handler);
            DefaultRequestHeaders = new HttpRequestHeaderCollection(client.DefaultRequestHeaders);
        }

        public HttpRequestHeaderCollection DefaultRequestHeaders { get; private set; }

        public IAsyncOperationWithProgress<HttpResponseMessage, HttpProgress> GetAsync(Uri uri)
        {
            return SendAsync(new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, uri)).AsAsyncOperationWithProgress<HttpResponseMessage, HttpProgress>();
        }

        public IAsyncOperationWithProgress<Windows.Storage.Streams.IInputStream, HttpProgress> GetInputStreamAsync(Uri uri)
        {
            return ReadStream(uri).AsAsyncOperationWithProgress<Windows.Storage.Streams.IInputStream, HttpProgress>();
        }

        private async Task<Windows.Storage.Streams.IInputStream> ReadStream(Uri uri)
        {
            var response = await SendAsync(new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Get, uri));
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadAsInputStreamAsync();
        }

        public IAsyncOperationWithProgress<HttpResponseMessage, HttpProgress> PostAsync(Uri uri, IHttpContent content)
        {
            var request = new global::System.Net.Http.HttpRequestMessage(global::System.Net.Http.HttpMethod.Post, uri) { Content = HttpContentBase.ToNet(content) };
            return SendAsync(request).AsAsyncOperationWithProgress<HttpResponseMessage, HttpProgress>();
        }

        private async Task<HttpResponseMessage> SendAsync(global::System.Net.Http.HttpRequestMessage request)
        {
            // The stand-in has no TLS: an https address is fetched as http.
            if (request.RequestUri.Scheme == Uri.UriSchemeHttps)
            {
                request.RequestUri = new UriBuilder(request.RequestUri) { Scheme = Uri.UriSchemeHttp, Port = -1 }.Uri;
            }
            var response = await client.SendAsync(request);
            var bytes = await response.Content.ReadAsByteArrayAsync();
            return new HttpResponseMessage((HttpStatusCode)(int)response.StatusCode)
            {
                Content = new HttpBufferContent(bytes, response.Content.Headers.ContentType?.ToString()),
                RequestMessage = request,
            };
        }

        public void Dispose()
        {
            client.Dispose();
        }
    }

    public sealed class HttpResponseMessage : IDisposable
    {
        public HttpResponseMessage(HttpStatusCode statusCode)
        {
            StatusCode = statusCode;
            Content = new HttpBufferContent(new byte[0], null);
        }

        public HttpStatusCode StatusCode { get; set; }
        public IHttpContent Content { get; set; }
        internal global::System.Net.Http.HttpRequestMessage RequestMessage { get; set; }

        public bool IsSuccessStatusCode
        {
            get { return (int)StatusCode >= 200 && (int)StatusCode <= 299; }
        }

        public HttpResponseMessage EnsureSuccessStatusCode()
        {
            if (!IsSuccessStatusCode)
            {
                throw new Exception("Response status code does not indicate success: " + (int)StatusCode + ".");
            }
            return this;
        }

        public void Dispose() { }
    }

    public sealed class HttpCookie
    {
        public HttpCookie(string name, string domain, string path)
        {
            Name = name;
            Domain = domain;
            Path = path;
        }

        public string Name { get; private set; }
        public string Domain { get; private set; }
        public string Path { get; private set; }
        public string Value { get; set; }
    }

    public abstract class HttpContentBase : IHttpContent
    {
        protected HttpContentBase(string mediaType)
        {
            Headers = new HttpContentHeaderCollection();
            if (mediaType != null)
            {
                Headers.ContentType = new HttpMediaTypeHeaderValue(mediaType);
            }
        }

        public HttpContentHeaderCollection Headers { get; private set; }

        internal abstract byte[] Bytes { get; }

        public IAsyncOperationWithProgress<string, ulong> ReadAsStringAsync()
        {
            // Always decodes as UTF-8, whatever charset the Content-Type names, unlike the
            // platform, which honours that charset.
            return Task.FromResult(global::System.Text.Encoding.UTF8.GetString(Bytes)).AsAsyncOperationWithProgress<string, ulong>();
        }

        public IAsyncOperationWithProgress<Windows.Storage.Streams.IInputStream, ulong> ReadAsInputStreamAsync()
        {
            return Task.FromResult(global::System.IO.WindowsRuntimeStreamExtensions.AsInputStream(new global::System.IO.MemoryStream(Bytes))).AsAsyncOperationWithProgress<Windows.Storage.Streams.IInputStream, ulong>();
        }

        public IAsyncOperationWithProgress<ulong, ulong> WriteToStreamAsync(Windows.Storage.Streams.IOutputStream outputStream)
        {
            global::System.IO.WindowsRuntimeStreamExtensions.AsStreamForWrite(outputStream).Write(Bytes, 0, Bytes.Length);
            return Task.FromResult((ulong)Bytes.Length).AsAsyncOperationWithProgress<ulong, ulong>();
        }

        internal static global::System.Net.Http.HttpContent ToNet(IHttpContent content)
        {
            var source = (HttpContentBase)content;
            var net = new global::System.Net.Http.ByteArrayContent(source.Bytes);
            if (source.Headers.ContentType != null)
            {
                net.Headers.ContentType = global::System.Net.Http.Headers.MediaTypeHeaderValue.Parse(source.Headers.ContentType.ToString());
            }
            return net;
        }

        public void Dispose() { }
    }

    public sealed class HttpStringContent : HttpContentBase
    {
        private readonly string content;

        public HttpStringContent(string content) : base("text/plain; charset=UTF-8")
        {
            this.content = content;
        }

        internal override byte[] Bytes
        {
            get { return global::System.Text.Encoding.UTF8.GetBytes(content); }
        }
    }

    public sealed class HttpFormUrlEncodedContent : HttpContentBase
    {
        private readonly byte[] bytes;

        public HttpFormUrlEncodedContent(IEnumerable<KeyValuePair<string, string>> content) : base("application/x-www-form-urlencoded")
        {
            bytes = new global::System.Net.Http.FormUrlEncodedContent(content).ReadAsByteArrayAsync().Result;
        }

        internal override byte[] Bytes
        {
            get { return bytes; }
        }
    }

    public sealed class HttpBufferContent : HttpContentBase
    {
        private readonly byte[] bytes;

        internal HttpBufferContent(byte[] bytes, string mediaType) : base(mediaType)
        {
            this.bytes = bytes;
        }

        internal override byte[] Bytes
        {
            get { return bytes; }
        }
    }
}

namespace Windows.Web.Http.Filters
{
    public interface IHttpFilter : IDisposable { }

    public sealed class HttpBaseProtocolFilter : IHttpFilter
    {
        public HttpBaseProtocolFilter()
        {
            CookieManager = new HttpCookieManager();
        }

        public HttpCookieManager CookieManager { get; private set; }

        public void Dispose() { }
    }

    public sealed class HttpCookieManager
    {
        internal CookieContainer Container { get; } = new CookieContainer();

        public bool SetCookie(HttpCookie cookie)
        {
            var path = string.IsNullOrEmpty(cookie.Path) ? "/" : cookie.Path;
            Container.Add(new Cookie(cookie.Name, cookie.Value, path, cookie.Domain));
            // Always false here, unlike the platform, which returns true when the cookie replaced
            // an existing one.
            return false;
        }
    }
}

namespace Windows.Web.Http.Headers
{
    public sealed class HttpMediaTypeHeaderValue
    {
        public HttpMediaTypeHeaderValue(string mediaType)
        {
            MediaType = mediaType;
        }

        public string MediaType { get; set; }

        public override string ToString()
        {
            return MediaType;
        }
    }

    public sealed class HttpContentHeaderCollection
    {
        public HttpMediaTypeHeaderValue ContentType { get; set; }
    }

    public sealed class HttpRequestHeaderCollection
    {
        private readonly global::System.Net.Http.Headers.HttpRequestHeaders headers;

        internal HttpRequestHeaderCollection(global::System.Net.Http.Headers.HttpRequestHeaders headers)
        {
            this.headers = headers;
        }

        public void Add(string key, string value)
        {
            headers.Add(key, value);
        }
    }
}
