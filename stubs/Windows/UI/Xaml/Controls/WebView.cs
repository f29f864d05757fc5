// Stand-in for the phone platform: the web view. Navigate fetches the page over HTTP (an https
// address as http), keeps its cookies and history, and raises NavigationStarting and
// NavigationCompleted with the final address; nothing is rendered and no script runs, but
// eval("document.cookie;") answers with the page's script-readable cookies.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Web;

namespace Windows.UI.Xaml.Controls
{
    public sealed class WebView : FrameworkElement
    {
        public static readonly DependencyProperty SourceProperty = DependencyProperty.Register("Source", typeof(Uri), typeof(WebView), new PropertyMetadata(null));

        private readonly CookieContainer cookies = new CookieContainer();
        private readonly Stack<Uri> history = new Stack<Uri>();

        public Uri Source
        {
            get { return (Uri)GetValue(SourceProperty); }
            set { Navigate(value); }
        }

        /// <summary>What the view holds now: the fetched page or the string it was given.</summary>
        public string Html { get; private set; }

        public bool CanGoBack
        {
            get { return history.Count > 0; }
        }

        public event TypedEventHandler<WebView, WebViewNavigationStartingEventArgs> NavigationStarting;
        public event TypedEventHandler<WebView, WebViewNavigationCompletedEventArgs> NavigationCompleted;
        /// <summary>
        /// These four frame events, like FrameNavigationStarting here, are declared but never
        /// raised. The platform raises them as frames inside the page navigate and load.
        /// </summary>
        public event TypedEventHandler<WebView, WebViewNavigationStartingEventArgs> FrameNavigationStarting;
        public event TypedEventHandler<WebView, WebViewContentLoadingEventArgs> FrameContentLoading;
        public event TypedEventHandler<WebView, WebViewDOMContentLoadedEventArgs> FrameDOMContentLoaded;
        public event TypedEventHandler<WebView, WebViewNavigationCompletedEventArgs> FrameNavigationCompleted;
        public event WebViewNavigationFailedEventHandler NavigationFailed;
        public event NotifyEventHandler ScriptNotify;

        public void Navigate(Uri source)
        {
            if (source == null)
            {
                return;
            }
            if (Source != null)
            {
                history.Push(Source);
            }
            Load(source);
        }

        public void NavigateToString(string text)
        {
            var starting = new WebViewNavigationStartingEventArgs(null);
            NavigationStarting?.Invoke(this, starting);
            if (starting.Cancel)
            {
                return;
            }
            Html = text;
            SetValue(SourceProperty, null);
            NavigationCompleted?.Invoke(this, new WebViewNavigationCompletedEventArgs(null, true, WebErrorStatus.Unknown));
        }

        public void GoBack()
        {
            if (CanGoBack)
            {
                Load(history.Pop());
            }
        }

        private async void Load(Uri source)
        {
            var starting = new WebViewNavigationStartingEventArgs(source);
            NavigationStarting?.Invoke(this, starting);
            if (starting.Cancel)
            {
                return;
            }
            Uri final = source;
            var ok = false;
            try
            {
                var fetched = await Fetch(source);
                final = fetched.Item1;
                Html = fetched.Item2;
                ok = true;
            }
            catch (Exception)
            {
                NavigationFailed?.Invoke(this, new WebViewNavigationFailedEventArgs(source, WebErrorStatus.CannotConnect));
            }
            SetValue(SourceProperty, final);
            NavigationCompleted?.Invoke(this, new WebViewNavigationCompletedEventArgs(final, ok, ok ? WebErrorStatus.Unknown : WebErrorStatus.CannotConnect));
        }

        private async Task<Tuple<Uri, string>> Fetch(Uri source)
        {
            var handler = new global::System.Net.Http.HttpClientHandler { CookieContainer = cookies, AllowAutoRedirect = false };
            using (var client = new global::System.Net.Http.HttpClient(handler))
            {
                var address = source;
                for (var hops = 0; hops < 10; hops++)
                {
                    var response = await client.GetAsync(AsHttp(address));
                    if ((int)response.StatusCode >= 300 && (int)response.StatusCode < 400 && response.Headers.Location != null)
                    {
                        address = new Uri(address, response.Headers.Location);
                        continue;
                    }
                    response.EnsureSuccessStatusCode();
                    return Tuple.Create(address, await response.Content.ReadAsStringAsync());
                }
                throw new InvalidOperationException("Too many redirects.");
            }
        }

        private static Uri AsHttp(Uri address)
        {
            return address.Scheme == Uri.UriSchemeHttps ? new UriBuilder(address) { Scheme = Uri.UriSchemeHttp, Port = -1 }.Uri : address;
        }

        /// <summary>The page's script side: window.external.notify(value).</summary>
        public void NotifyFromScript(string value)
        {
            // The calling address is not checked. The platform raises ScriptNotify only for pages
            // whose address the app manifest's content URI rules allow.
            Dispatcher.RunFromDevice(() => ScriptNotify?.Invoke(this, new NotifyEventArgs(value, Source)));
        }

        /// <summary>Only eval("document.cookie;") is understood: the current page's script-readable cookies.</summary>
        public IAsyncOperation<string> InvokeScriptAsync(string scriptName, IEnumerable<string> arguments)
        {
            var script = string.Join(";", arguments ?? new string[0]).Trim().TrimEnd(';').Trim();
            if (scriptName != "eval" || script != "document.cookie" || Source == null)
            {
                // Any other call, or a call with no page loaded, completes at once with an empty
                // string. The platform runs the named function in the page and fails the operation
                // when the script fails.
                return Task.FromResult("").AsAsyncOperation();
            }
            var readable = cookies.GetCookies(AsHttp(Source)).Cast<Cookie>().Where(c => !c.HttpOnly);
            return Task.FromResult(string.Join("; ", readable.Select(c => c.Name + "=" + c.Value))).AsAsyncOperation();
        }
    }

    public sealed class WebViewNavigationStartingEventArgs
    {
        internal WebViewNavigationStartingEventArgs(Uri uri) { Uri = uri; }
        public Uri Uri { get; private set; }
        public bool Cancel { get; set; }
    }

    public sealed class WebViewNavigationCompletedEventArgs
    {
        internal WebViewNavigationCompletedEventArgs(Uri uri, bool isSuccess, WebErrorStatus status)
        {
            Uri = uri;
            IsSuccess = isSuccess;
            WebErrorStatus = status;
        }

        public Uri Uri { get; private set; }
        public bool IsSuccess { get; private set; }
        public WebErrorStatus WebErrorStatus { get; private set; }
    }

    public sealed class WebViewContentLoadingEventArgs
    {
        public Uri Uri { get; internal set; }
    }

    public sealed class WebViewDOMContentLoadedEventArgs
    {
        public Uri Uri { get; internal set; }
    }

    public sealed class WebViewNavigationFailedEventArgs
    {
        internal WebViewNavigationFailedEventArgs(Uri uri, WebErrorStatus status)
        {
            Uri = uri;
            WebErrorStatus = status;
        }

        public Uri Uri { get; private set; }
        public WebErrorStatus WebErrorStatus { get; private set; }
    }

    public delegate void WebViewNavigationFailedEventHandler(object sender, WebViewNavigationFailedEventArgs e);

    public sealed class NotifyEventArgs
    {
        internal NotifyEventArgs(string value, Uri callingUri)
        {
            Value = value;
            CallingUri = callingUri;
        }

        public string Value { get; private set; }
        public Uri CallingUri { get; private set; }
    }

    public delegate void NotifyEventHandler(object sender, NotifyEventArgs e);
}

namespace Windows.Web
{
    public enum WebErrorStatus
    {
        Unknown = 0,
        CannotConnect = 14,
    }
}
