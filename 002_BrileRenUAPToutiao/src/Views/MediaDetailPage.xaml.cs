/*
 * Hosts a web view for media details and routes back navigation through that view's history. The
 * page hands its model to the MVVMPage base and creates a NavigationHelper. The helper's LoadState
 * and SaveState events forward the navigation parameter and page state back to the base class.
 * While the page is current it listens to the phone's hardware back button; both that button and
 * btnBack step back through the web view's history when there is any. The web view's navigation
 * start and completion events set and clear the model's IsUIBusy flag, so the model reports busy
 * while content loads.
 */
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using BrileRen.UAP.Toutiao.Views.ViewModels;
using MVVMSidekick.Views;
using MVVMSidekick.ViewModels;
using MVVMSidekick.Commands;
using MVVMSidekick.Reactive;
using MVVMSidekick.Services;
using Windows.Phone.UI.Input;

namespace BrileRen.UAP.Toutiao.Views
{
    /// <summary>
    /// A basic page that provides characteristics common to most applications.
    /// </summary>
    public sealed partial class MediaDetailPage : MVVMPage
    {
        /// <summary>
        /// Used when the page is created without a model. It chains to the model constructor with
        /// null, so the base receives no model.
        /// </summary>
        public MediaDetailPage()
            : this(null)
        {
            InitializeComponent();
        }
        public MediaDetailPage(MediaDetailPage_Model model)
            :  base(model)
        {
            this.InitializeComponent();

            // 有关将 Page 作为目标的 NavigationHelper 的详细信息，请参阅 http://go.microsoft.com/fwlink/p/?LinkId=232506
            this.navigationHelper = new BrileRen.UAP.Toutiao.Common.NavigationHelper(this);
            // Both handlers only forward to the MVVMPage base, so the helper decides when the base
            // loads and saves state.
            this.navigationHelper.LoadState += NavigationHelper_LoadState;
            this.navigationHelper.SaveState += NavigationHelper_SaveState;            
        }

        /// <summary>
        /// Gets the <see cref="NavigationHelper"/> associated with this <see cref="Page"/>.
        /// </summary>
        public BrileRen.UAP.Toutiao.Common.NavigationHelper NavigationHelper
        {
            get { return this.navigationHelper; }
        }

        #region Support 

        private BrileRen.UAP.Toutiao.Common.NavigationHelper navigationHelper;

        /// <summary>
        /// 使用在导航过程中传递的内容填充页。  在从以前的会话
        /// 重新创建页时，也会提供任何已保存状态。
        /// </summary>
        /// <param name="sender">
        /// 事件的来源; 通常为 <see cref="NavigationHelper"/>
        /// </param>
        /// <param name="e">事件数据，其中既提供在最初请求此页时传递给
        /// <see cref="BrileRen.UAP.Toutiao.Common.NavigationHelper.LoadState"/>
        /// 的导航参数，又提供
        /// 此页在以前会话期间保留的状态的
        /// 字典。  首次访问页面时，该状态将为 null。</param>
        private void NavigationHelper_LoadState(object sender, BrileRen.UAP.Toutiao.Common.LoadStateEventArgs e)
        {
            // Passes the navigation parameter and any saved page state to the base so it can set
            // up the model.
            base.LoadState(e.NavigationParameter, e.PageState);
        }

        /// <summary>
        /// 保留与此页关联的状态，在应用程序被挂起或
        /// 从导航缓存中放出此页时，将会进行保留。值必须符合
        /// <see cref="SuspensionManager.SessionState"/>的序列化要求。
        /// </summary>
        /// <param name="sender">事件的来源; 通常为 <see cref="NavigationHelper"/></param>
        /// <param name="e">提供要使用可序列化状态填充的空字典
        /// 的事件数据。</param>
        private void NavigationHelper_SaveState(object sender, BrileRen.UAP.Toutiao.Common.SaveStateEventArgs e)
        {
            base.SaveState(e.PageState);
        }

        #region NavigationHelper 注册

        /// <summary>
        /// 此部分中提供的方法简单地由 <see cref="NavigationHelper"/> 用来
        /// 使页能够响应导航请求。
        /// <para>
        /// 页特定的逻辑不应放在此处。
        /// </para>
        /// </summary>
        /// <param name="e">提供导航方法数据和
        /// 无法取消导航请求的事件处理程序。</param>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            
            base.OnNavigatedTo(e);                                                
            // Subscribed on each arrival and removed in OnNavigatedFrom, so the handler is
            // attached only while this page is current and does not pile up across repeated
            // visits.
            HardwareButtons.BackPressed +=HardwareButtonsOnBackPressed;            
            this.NavigationHelper.OnNavigatedTo(e);            
        }

        /// <summary>
        /// 离开此页时进行调用。
        /// </summary>
        /// <param name="e">提供有关导航的信息的事件数据。</param>
        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);            
            // Unsubscribing here stops the back button from steering this page's web view after
            // the user has left the page.
            HardwareButtons.BackPressed -= HardwareButtonsOnBackPressed;            
            this.NavigationHelper.OnNavigatedFrom(e);
        }
        #endregion

        #endregion

        private void WebView_NavigationStarting(WebView sender, WebViewNavigationStartingEventArgs args)
        {
            // Requires the layout root's DataContext to be a MediaDetailPage_Model. The as cast
            // yields null otherwise, and the next line would throw.
            var model = LayoutRoot.DataContext as MediaDetailPage_Model;
            model.IsUIBusy = true;
        }

        private void WebView_NavigationCompleted(WebView sender, WebViewNavigationCompletedEventArgs args)
        {
            // Paired with NavigationStarting, this clears the busy flag once loading ends. The
            // result in args is not checked, so the flag is cleared whether the load succeeded or
            // failed.
            var model = LayoutRoot.DataContext as MediaDetailPage_Model;
            model.IsUIBusy = false;
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            // Moves back only within the web view's own history; with no history, the button does
            // nothing.
            if (webViewMain.CanGoBack)
            {
                webViewMain.GoBack();

            }
        }


        private void HardwareButtonsOnBackPressed(object sender, BackPressedEventArgs e)
        {
            if (webViewMain.CanGoBack)
            {
                // Marking the event handled suppresses the system's default back action, so only
                // the web view moves back. When the web view has no history, the event stays
                // unhandled and the default back behavior applies.
                e.Handled = true;
                webViewMain.GoBack();
            }
        }
    }
}
