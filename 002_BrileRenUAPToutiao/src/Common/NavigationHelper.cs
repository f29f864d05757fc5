/*
 * Gives a page a back action through its Frame and turns the page's navigation overrides into
 * LoadState and SaveState events. The page must call OnNavigatedTo and OnNavigatedFrom itself.
 * LoadState gets the navigation parameter with PageState set to null. SaveState gets a new empty
 * dictionary that nothing keeps afterwards.
 */
using System;
using System.Collections.Generic;
using Windows.Phone.UI.Input;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace BrileRen.UAP.Toutiao.Common
{
    /// <summary>
    /// 页面导航帮助类：转发页面的导航事件（LoadState/SaveState），并处理返回键
    /// </summary>
    public class NavigationHelper : DependencyObject
    {
        private Page Page { get; set; }
        /// <summary>
        /// Read from the page each time, so it is null while the page is not in a frame.
        /// </summary>
        private Frame Frame { get { return this.Page.Frame; } }

        /// <summary>
        /// 页面加载后才处理返回键（页面卸载时取消），页面自己的返回键处理先看到按键
        /// </summary>
        public NavigationHelper(Page page)
        {
            this.Page = page;
            // BackPressed is a static event; removing the handler on Unloaded stops a page that
            // has left the screen from reacting to the key.
            page.Loaded += (sender, e) => HardwareButtons.BackPressed += HardwareButtons_BackPressed;
            page.Unloaded += (sender, e) => HardwareButtons.BackPressed -= HardwareButtons_BackPressed;
        }

        public event LoadStateEventHandler LoadState;
        public event SaveStateEventHandler SaveState;

        public bool CanGoBack()
        {
            return this.Frame != null && this.Frame.CanGoBack;
        }

        public void GoBack()
        {
            if (this.CanGoBack())
            {
                this.Frame.GoBack();
            }
        }

        /// <summary>
        /// 页面已处理的返回键（e.Handled）不再导航
        /// </summary>
        private void HardwareButtons_BackPressed(object sender, BackPressedEventArgs e)
        {
            // When the frame cannot go back, the press stays unhandled and is left to the system.
            if (!e.Handled && this.CanGoBack())
            {
                e.Handled = true;
                this.GoBack();
            }
        }

        public void OnNavigatedTo(NavigationEventArgs e)
        {
            // PageState is always null here, so handlers can only use the navigation parameter.
            this.LoadState?.Invoke(this, new LoadStateEventArgs(e.Parameter, null));
        }

        public void OnNavigatedFrom(NavigationEventArgs e)
        {
            this.SaveState?.Invoke(this, new SaveStateEventArgs(new Dictionary<string, object>()));
        }
    }

    public delegate void LoadStateEventHandler(object sender, LoadStateEventArgs e);

    public delegate void SaveStateEventHandler(object sender, SaveStateEventArgs e);

    public class LoadStateEventArgs : EventArgs
    {
        public object NavigationParameter { get; private set; }
        public Dictionary<string, object> PageState { get; private set; }

        public LoadStateEventArgs(object navigationParameter, Dictionary<string, object> pageState)
        {
            this.NavigationParameter = navigationParameter;
            this.PageState = pageState;
        }
    }

    public class SaveStateEventArgs : EventArgs
    {
        public Dictionary<string, object> PageState { get; private set; }

        public SaveStateEventArgs(Dictionary<string, object> pageState)
        {
            this.PageState = pageState;
        }
    }
}
