/*
 * Code-behind for a page that shows an article in a WebView and turns string messages sent by the
 * page's script through ScriptNotify into actions on the ArticleDetailPage_Model found in
 * LayoutRoot's DataContext. Messages are dispatched by prefix: image taps select a picture in the
 * flip view, swipes open comments or close the view, scroll edges show or hide the ad, and
 * "bytedance:" links open a search or subscribe to a media account. The hardware back button
 * closes one open overlay per press before normal back navigation can happen. Event handlers are
 * attached in OnNavigatedTo and detached in OnNavigatedFrom, which also blanks the WebView and
 * removes it from the layout.
 */
using Brain.Animate;
using Coding4Fun.Toolkit.Controls;
using BrileRen.UAP.Toutiao.Common;
using BrileRen.UAP.Toutiao.UserControls;
using BrileRen.UAP.Toutiao.Views.ViewModels;
using BrileRen.UAP.Toutiao.Models;
using BrileRen.UAP.Toutiao.Models.Dto;
using BrileRen.UAP.Toutiao.Service;
using BrileRen.UAP.Toutiao.Utilities;
using MVVMSidekick.Services;
using MVVMSidekick.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using BrileRen.UAP.Common;
using BrileRen.UAP.Common.Utilities;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using Windows.Phone.UI.Input;
using Windows.Storage.Streams;
using System.Diagnostics;
namespace BrileRen.UAP.Toutiao.Views
{
    public sealed partial class ArticleDetailPage : MVVMPage
    {
        /// <summary>
        /// Created in the model-taking constructor; its LoadState and SaveState events are
        /// forwarded to MVVMPage so state handling goes through the base page.
        /// </summary>
        private NavigationHelper navigationHelper;

        /// <summary>
        /// Chains to the model constructor with a null model, so the NavigationHelper wiring is
        /// done on this path as well.
        /// </summary>
        public ArticleDetailPage()
            : this(null)
        {
            this.InitializeComponent();
        }

        public ArticleDetailPage(ArticleDetailPage_Model model)
            : base(model)
        {
            this.InitializeComponent();

            this.navigationHelper = new NavigationHelper(this);
            this.navigationHelper.LoadState += this.NavigationHelper_LoadState;
            this.navigationHelper.SaveState += this.NavigationHelper_SaveState;
        }

     
        public NavigationHelper NavigationHelper
        {
            get { return this.navigationHelper; }
        }
        #region NavigationHelper registration
        /// <summary>
        /// The methods provided in this section are simply used to allow
        /// NavigationHelper to respond to the page's navigation methods.
        /// <para>
        /// Page specific logic should be placed in event handlers for the  
        /// <see cref="NavigationHelper.LoadState"/>
        /// and <see cref="NavigationHelper.SaveState"/>.
        /// The navigation parameter is available in the LoadState method 
        /// in addition to page state preserved during an earlier session.
        /// </para>
        /// </summary>
        /// <param name="e">Provides data for navigation methods and event
        /// handlers that cannot cancel the navigation request.</param>
        private void NavigationHelper_LoadState(object sender, LoadStateEventArgs e)
        {
            // Passes the navigation parameter and any preserved page state on to MVVMPage.
            base.LoadState(e.NavigationParameter, e.PageState);
        }

        private void NavigationHelper_SaveState(object sender, SaveStateEventArgs e)
        {
            base.SaveState(e.PageState);
        }

        #region NavigationFrame

        /// <summary>
        /// Handlers attached here are detached in OnNavigatedFrom, so back presses and script
        /// messages are only handled while this page is the current one.
        /// </summary>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {

            base.OnNavigatedTo(e);

            navigationHelper.OnNavigatedTo(e);
            HardwareButtons.BackPressed += new EventHandler<BackPressedEventArgs>(HardwareButtonsOnBackPressed);
            
            webViewMain.ScriptNotify += webViewMain_ScriptNotify;
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            HardwareButtons.BackPressed -= HardwareButtonsOnBackPressed;
            webViewMain.ScriptNotify -= webViewMain_ScriptNotify;
            // Dark and Default themes both get the dark blank template and any other theme gets
            // the light one, so the WebView shows an empty page in the matching colours before it
            // is removed.
            if (CommonAppSettings.Instance.CurrentTheme == Windows.UI.Xaml.ElementTheme.Dark ||
                       CommonAppSettings.Instance.CurrentTheme == Windows.UI.Xaml.ElementTheme.Default)
            {
                webViewMain.NavigateToString(ContentHelper.DarkBlankTemplate);
            }
            else
            {
                webViewMain.NavigateToString(ContentHelper.LightBlankTemplate);
            }

            // After this the WebView is out of the visual tree and the field is null, so nothing
            // may use webViewMain after navigating away.
            LayoutRoot.Children.Remove(webViewMain);
            webViewMain = null;
            base.OnNavigatedFrom(e);

            UserDataHelper.ShowProgressBar(0, 0);

            navigationHelper.OnNavigatedFrom(e);
        }
        /// <summary>
        /// Each script message is a plain string handled by prefix; if the DataContext is not an
        /// ArticleDetailPage_Model the message is ignored.
        /// </summary>
        private async void webViewMain_ScriptNotify(object sender, NotifyEventArgs e)
        {
            var _host = this.LayoutRoot.DataContext as ArticleDetailPage_Model;
            if (_host != null)
            {
                Debug.WriteLine(e.Value);
                if (e.Value.StartsWith("img"))
                {
                    _host.IsShowImages = true;

                    var imgUrl = e.Value.Replace("img:", "");

                    if (string.IsNullOrEmpty(imgUrl))
                        return;

                    var imgList = _host.ImageItemList;
                    // An unknown URL leaves the flip view on its current selection.
                    if (imgList.Count(x => x.Url == imgUrl) <= 0)
                    {
                        return;
                    }
                    // Selects the position of the first image whose Url equals the tapped URL.
                    flipViewImages.SelectedIndex = imgList.Select(x => x.Url).ToList().IndexOf(imgUrl);
                }
                else if (e.Value.StartsWith("swipe"))
                {
                    // "left" is tested first, so a message containing both words opens the
                    // comments.
                    if (e.Value.Contains("left"))
                    {
                        _host.IsShowComments = true;
                    }
                    else if (e.Value.Contains("right"))
                    {
                        _host.CloseViewAndDispose();
                    }

                }
                else if (e.Value.StartsWith("scroll"))
                {
                    // At either scroll edge the ad is given an automatic height (NaN) and faded
                    // in; anywhere else it fades out and is then shrunk to one pixel rather than
                    // removed.
                    if (e.Value.Contains("bottom") || e.Value.Contains("top"))
                    {
                        Debug.WriteLine("显示广告！");

                        commonAd.Height = double.NaN;

                        await commonAd.AnimateAsync(new FadeInUpAnimation());
                    }
                    else
                    {
                        Debug.WriteLine("隐藏广告！");

                        await commonAd.AnimateAsync(new FadeOutDownAnimation());
                        commonAd.Height = 1;
                    }
                }
                else if (e.Value.StartsWith("bytedance:"))
                {
                    if (e.Value.Contains("keywords"))
                    {
                        var value = e.Value.Replace("bytedance://keywords/?keyword=", "");
                        var index = value.IndexOf("&");
                        string key = index >= 0 ? value.Substring(0, index) : value;
                        await _host.StageManager.DefaultStage.Show(new SearchPage_Model(key));
                    }
                    else if (e.Value.Contains("media_account"))
                    {
                        // The media id is cut out the same way as the keyword: everything after
                        // "media_id=" up to the first '&'.
                        var value = e.Value.Replace("bytedance://media_account/?media_id=", "");
                        var index = value.IndexOf("&");
                        string id = index >= 0 ? value.Substring(0, index) : value;
                        var dialogComfire = await ServiceLocator.Instance.Resolve<UIService>()
                            .ShowMessageDialog("确认要订阅吗？",
                            "请确认", MessageBoxButton.OKCancel);

                        // Only OK goes on; Cancel ends the handler with no further action.
                        if (dialogComfire == MessageBoxResult.OK)
                        {
                            // An empty SessionID is treated as not logged in: the login page is
                            // shown and this subscribe request is dropped.
                            if (string.IsNullOrEmpty(AppSettings.Instance.SessionID))
                            {
                                await _host.StageManager.DefaultStage.Show(new UserLoginPage_Model());
                                return;
                            }
                            // The result's IsSuccess decides which toast is shown; either way the
                            // user gets a toast.
                            var item = await ServiceLocator.Instance.Resolve<ApiService>().SubscribeMedia(id);

                            if (item.IsSuccess())
                            {
                                ServiceLocator.Instance.Resolve<UIService>().ShowToastPrompt("8-)", "订阅成功！",
                                    null, null);
                            }
                            else
                            {
                                ServiceLocator.Instance.Resolve<UIService>().ShowToastPrompt("8-(", "订阅失败！请稍后再试",
                                   null, null);
                            }

                        }
                    }
                }

            }

        }
        /// <summary>
        /// Closes at most one overlay per press, in the order images, comments, share panel;
        /// e.Handled is set only when one was closed, so with none open the press keeps its default
        /// behaviour.
        /// </summary>
        private void HardwareButtonsOnBackPressed(object sender, BackPressedEventArgs e)
        {
            var _host = LayoutRoot.DataContext as ArticleDetailPage_Model;
            if (_host != null)
            {
                if (_host.IsShowImages)
                {
                    e.Handled = true;
                    _host.IsShowImages = false;
                }
                else if (_host.IsShowComments)
                {
                    e.Handled = true;
                    _host.IsShowComments = false;
                }
                else if (_host.IsShowSharePanel)
                {
                    e.Handled = true;
                    _host.IsShowSharePanel = false;
                }
            }
        }
        /// <summary>
        /// Marks the model busy while the WebView loads; NavigationCompleted clears the flag.
        /// </summary>
        private void WebView_NavigationStarting(WebView sender, WebViewNavigationStartingEventArgs args)
        {
            var _host = LayoutRoot.DataContext as ArticleDetailPage_Model;
            _host.IsUIBusy = true;
        }

        private void WebView_NavigationCompleted(WebView sender, WebViewNavigationCompletedEventArgs args)
        {
            var _host = LayoutRoot.DataContext as ArticleDetailPage_Model;
            _host.IsUIBusy = false;
        }
        #endregion
        #endregion
    }
}
