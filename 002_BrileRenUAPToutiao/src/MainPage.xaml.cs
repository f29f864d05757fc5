/*
 * Main page that takes over the phone's hardware back key while it is shown. It subscribes on
 * arrival and unsubscribes on leaving. While the category selector is open, a back press first
 * leaves edit mode, then reorder mode, and only then runs the select-category command. Otherwise,
 * app settings decide whether to exit at once or to ask for a second press within two seconds.
 */
using System;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using Windows.Phone.UI.Input;
using BrileRen.UAP.Toutiao.Service;
using BrileRen.UAP.Toutiao.ViewModels;
using MVVMSidekick.Services;
using MVVMSidekick.Views;
using MVVMSidekick.Commands;
using BrileRen.UAP.Common;
using BrileRen.UAP.Common.Utilities;

namespace BrileRen.UAP.Toutiao
{
    public sealed partial class MainPage : MVVMPage
    {
        //记录第一次按返回键的时间
        DateTime dtBackTimeFirst;
        //记录第二次按返回键的时间
        DateTime dtBackTimeSecond;    

        public MainPage()
        {
            this.InitializeComponent();
            // Caching keeps the same page instance across navigations, so the two back-press
            // timestamps survive leaving and returning.
            this.NavigationCacheMode = NavigationCacheMode.Enabled;      
        }

        void MainPage_Loaded(object sender, RoutedEventArgs e)
        {
          
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {         
            base.OnNavigatedTo(e);

            // Subscribing here and removing the handler in OnNavigatedFrom limits back-key
            // handling to while this page is current and stops handlers from stacking on repeat
            // visits.
            HardwareButtons.BackPressed += HardwareButtonsOnBackPressed;
        }
        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e); 

            HardwareButtons.BackPressed -= HardwareButtonsOnBackPressed;
        }    

        private void HardwareButtonsOnBackPressed(object sender, BackPressedEventArgs e)
        {
            // If the DataContext is not a MainPage_Model, the press stays unhandled and the system
            // applies its default back behaviour.
            var model = LayoutRoot.DataContext as MainPage_Model;
            if (model != null)
            {

                if (model.IsShowSelectCategory)
                {
                    // Marking the press handled keeps the app from navigating away or closing
                    // while the category selector is open.
                    e.Handled = true;

                    if (model.IsEnabledEditCategory)
                    {
                        // Leaving edit mode also turns off reorder mode, so a single press clears
                        // both.
                        model.SetEditCategoryStatus(false);
                        if (model.IsEnabledReorderCategory)
                        {
                            model.SetReorderCategoryStatus(false);                          
                        }
                    }
                    else
                    {
                        if (model.IsEnabledReorderCategory)
                        {
                            if (model.IsEnabledEditCategory)
                            {
                                model.SetEditCategoryStatus(false);                            
                            }

                            model.SetReorderCategoryStatus(false);                            
                        }
                        else if (model.CommandSelectCategory.CanExecute(null))
                        {
                            // The command runs only when neither editing nor reordering is active.
                            model.CommandSelectCategory.Execute(null);                      
                        }

                       
                    }
                }
                else
                {
                    if (SingletonProvider<CommonAppSettings>.Instance.IsEnableDoubleBackKeyPressToExit)
                    {
                        // dtBackTimeFirst starts at DateTime's default value, so the first press
                        // always shows the prompt. For example, a press 1.5 s after the prompt
                        // exits the app, while a press 3 s later shows the prompt again and
                        // restarts the window.
                        dtBackTimeSecond = DateTime.Now;

                        //用第二次减第一次
                        var ts = dtBackTimeSecond - dtBackTimeFirst;

                        //如果差值大于等于设定的2秒
                        if (ts >= new TimeSpan(0, 0, 2))
                        {
                            e.Handled = true;

                            ServiceLocator.Instance.Resolve<UIService>().ShowToastPrompt("", "再按一次返回键退出程序 8-)");

                            // The prompt time becomes the start of the next two-second window.
                            dtBackTimeFirst = dtBackTimeSecond;
                        }
                        else//否则，差值小于设定
                        {
                            // When IsCompletelyExit is false, e.Handled stays false, so the
                            // system's own back handling takes over.
                            if (SingletonProvider<CommonAppSettings>.Instance.IsCompletelyExit)
                            {
                                App.Current.Exit();
                            }
                        }

                    }
                    else
                    {
                        //直接退出
                        if (SingletonProvider<CommonAppSettings>.Instance.IsCompletelyExit)
                        {
                            App.Current.Exit();
                        }
                    }
                }
            }
        }
    
      
    }
}
