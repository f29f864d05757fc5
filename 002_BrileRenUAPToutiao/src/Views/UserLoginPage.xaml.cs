/*
 * Signs the user in by watching navigations in an embedded web view and harvesting the session
 * cookie once a login-result address loads. Each top-level navigation sets the view model's
 * IsUIBusy flag when it starts and clears it when it completes. When a completed address matches
 * the expected login result for the current LoginType, the page reads the document's cookies by
 * script and stores the sessionid value in AppSettings. It then calls ApiService.SetCookies, shows
 * a toast and goes back through NavigationHelper. Frame events and failures are only written to
 * debug output.
 */
using BrileRen.UAP.Toutiao.Common;
using BrileRen.UAP.Toutiao.Service;
using BrileRen.UAP.Toutiao.Utilities;
using BrileRen.UAP.Toutiao.Views.ViewModels;
using MVVMSidekick.Services;
using MVVMSidekick.Views;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Navigation;

namespace BrileRen.UAP.Toutiao.Views
{
    /// <summary>
    /// Page that signs the user in through an embedded web view.
    /// </summary>
    public sealed partial class UserLoginPage : MVVMPage
    {
        /// <summary>
        /// Created in the model-taking constructor; the navigation overrides forward to it, and the
        /// completion handler uses it to leave the page.
        /// </summary>
        private NavigationHelper navigationHelper;

        /// <summary>
        /// NavigationHelper is used on each page to aid in navigation and 
        /// process lifetime management
        /// </summary>
        public NavigationHelper NavigationHelper
        {
            get { return this.navigationHelper; }
        }

        public UserLoginPage()
            : this(null)
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The parameterless constructor chains here, so every instance builds the helper and hooks
        /// LoadState and SaveState before the first OnNavigatedTo forwards to it.
        /// </summary>
        public UserLoginPage(UserLoginPage_Model model)
            : base(model)
        {
            this.InitializeComponent();

            this.navigationHelper = new NavigationHelper(this);
            this.navigationHelper.LoadState += NavigationHelper_LoadState;
            this.navigationHelper.SaveState += NavigationHelper_SaveState;
        }

        /// <summary>
        /// Hands the navigation parameter and any saved page state to the page's own LoadState
        /// method.
        /// </summary>
        void NavigationHelper_LoadState(object sender, LoadStateEventArgs e)
        {
            this.LoadState(e.NavigationParameter, e.PageState);

        }

        void NavigationHelper_SaveState(object sender, SaveStateEventArgs e)
        {
             this.SaveState(e.PageState);
        }

        #region NavigationHelper registration

        /// <summary>
        /// The methods provided in this section are simply used to allow
        /// NavigationHelper to respond to the page's navigation methods.
        /// <para>
        /// Page specific logic should be placed in event handlers for the  
        /// <see cref="BrileRen.UAP.Toutiao.Common.NavigationHelper.LoadState"/>
        /// and <see cref="BrileRen.UAP.Toutiao.Common.NavigationHelper.SaveState"/>.
        /// The navigation parameter is available in the LoadState method 
        /// in addition to page state preserved during an earlier session.
        /// </para>
        /// </summary>
        /// <param name="e">Provides data for navigation methods and event
        /// handlers that cannot cancel the navigation request.</param>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            this.navigationHelper.OnNavigatedTo(e);
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);

            this.navigationHelper.OnNavigatedFrom(e);
        }
        #endregion

        /// <summary>
        /// Reads the view model from LayoutRoot's DataContext, the same source the completed
        /// handler uses to clear the flag again.
        /// </summary>
        private void webLogin_NavigationStarting(WebView sender, WebViewNavigationStartingEventArgs args)
        {
            UserLoginPage_Model model = this.LayoutRoot.DataContext as UserLoginPage_Model;
            model.IsUIBusy = true;
            string url = args.Uri.AbsoluteUri;

            Debug.WriteLine("NavigationStarting: " + url);
        }

        /// <summary>
        /// Clears the busy flag first, so it is reset even when the completed address is not a
        /// login result. Login counts as finished only on a matching address. For QQ that is an
        /// address beginning with the snssdk login_success prefix. For other types it is that
        /// prefix or exactly the Weibo authorize address.
        /// </summary>
        private async void webLogin_NavigationCompleted(WebView sender, WebViewNavigationCompletedEventArgs args)
        {
            UserLoginPage_Model model = this.LayoutRoot.DataContext as UserLoginPage_Model;
            model.IsUIBusy = false;
            string url = args.Uri.AbsoluteUri;

            Debug.WriteLine("NavigationComplete:" + url);

            if (model.CurrentLoginType == LoginType.QQ)
            {
                // A prefix test, so an address such as the success path followed by a query string
                // still matches.
                if (url.StartsWith("http://api.snssdk.com/auth/login_success"))
                {
                    // Awaited, so the cookies are read only after the user dismisses this dialog.
                    await ServiceLocator.Instance.Resolve<UIService>().ShowMessageDialog("请在稍后弹出的对话框中选择“否”或“No”", "提示", MessageBoxButton.OK);
                    // Evaluates document.cookie in the loaded page, which returns all
                    // script-visible cookies as one semicolon-separated string.
                    string cookie = await webLogin.InvokeScriptAsync("eval", new string[] { "document.cookie;" });

                    string userCookie = cookie;

                    // For "a=1; sessionid=abc" the split gives "a=1" and " sessionid=abc".
                    // Contains still matches the second entry despite its leading space, and the
                    // text between the first and second '=' yields "abc". Every matching entry
                    // overwrites SessionID and repeats the cookie refresh and toast, so the last
                    // match wins.
                    List<string> values = cookie.Split(';').ToList();
                    if (values.Count > 0)
                    {
                        foreach (var str in values)
                        {
                            if (str.Contains("sessionid"))
                            {
                                AppSettings.Instance.SessionID = str.Split('=')[1];
                                // Called only after SessionID holds the newly read value.
                                ServiceLocator.Instance.Resolve<ApiService>().SetCookies();
                                ServiceLocator.Instance.Resolve<UIService>().ShowToastPrompt("8-)", "登陆成功！", null, null);
                            }

                        }
                    }
                    await Task.Delay(500);
                    // Runs after the half-second pause whether or not a sessionid entry was found.
                    this.navigationHelper.GoBack();
                }
            }
            else
            {
                // Repeats the QQ steps but also accepts the Weibo authorize address. That
                // comparison is exact, so a query string or trailing slash on that address does
                // not match.
                if (url.StartsWith("http://api.snssdk.com/auth/login_success") || url == "https://api.weibo.com/oauth2/authorize")
                {
                    await ServiceLocator.Instance.Resolve<UIService>().ShowMessageDialog("请在稍后弹出的对话框中选择否", "提示", MessageBoxButton.OK);

                    string cookie = await webLogin.InvokeScriptAsync("eval", new string[] { "document.cookie;" });
                    string userCookie = cookie;
                    List<string> values = cookie.Split(';').ToList();
                    if (values.Count > 0)
                    {
                        foreach (var str in values)
                        {
                            if (str.Contains("sessionid"))
                            {
                                AppSettings.Instance.SessionID = str.Split('=')[1];
                                ServiceLocator.Instance.Resolve<ApiService>().SetCookies();
                                ServiceLocator.Instance.Resolve<UIService>().ShowToastPrompt("8-)", "登陆成功！", null, null);
                            }

                        }
                    }
                    await Task.Delay(500);

                    this.navigationHelper.GoBack();
                }
            }

        }

        /// <summary>
        /// This and the frame handlers below only log the address; they neither change IsUIBusy nor
        /// check for a login result.
        /// </summary>
        private void webLogin_FrameNavigationStarting(WebView sender, WebViewNavigationStartingEventArgs args)
        {

            string url = args.Uri.AbsoluteUri;

            Debug.WriteLine("FrameNavigationStarting: " + url);
        }

        private void webLogin_FrameNavigationCompleted(WebView sender, WebViewNavigationCompletedEventArgs args)
        {

            string url = args.Uri.AbsoluteUri;

            Debug.WriteLine("FrameNavigationCompleted: " + url);
        }

        private void webLogin_FrameContentLoading(WebView sender, WebViewContentLoadingEventArgs args)
        {

            string url = args.Uri.AbsoluteUri;

            Debug.WriteLine("FrameContentLoading: " + url);
        }

        private void webLogin_FrameDOMContentLoaded(WebView sender, WebViewDOMContentLoadedEventArgs args)
        {

            string url = args.Uri.AbsoluteUri;

            Debug.WriteLine("FrameDOMContentLoaded: " + url);
        }

        /// <summary>
        /// Logs the failed address only; the view model is not touched here.
        /// </summary>
        private void webLogin_NavigationFailed(object sender, WebViewNavigationFailedEventArgs e)
        {

            string url = e.Uri.AbsoluteUri;

            Debug.WriteLine("NavigationFailed: " + url);
        }
    }
}
