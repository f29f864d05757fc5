/*
 * Shows ads from an ad unit inside WebView controls, either as a single view or, for banners, as
 * two views that take turns sliding up through a clipped area. On Loaded the control fetches the
 * ad unit, checks it and calls ShowAd to start display. HideAd tears down the views and
 * storyboards when the control unloads, collapses or fades to zero opacity, and ShowAd rebuilds
 * them when it comes back. For banners, SwitchBrowser loads the next ad into the hidden view,
 * waits for its NavigationCompleted and the refresh interval, then starts a storyboard whose
 * Completed handler calls SwitchBrowser again in the other direction, which forms a refresh loop.
 * The fields isSwitching, autoRefresh and autoCollapse, and the IsSuspend property, are read by
 * that loop and by Refresh, Suspend and Resume, which start, stop or redirect it.
 */
using System;
using System.Threading.Tasks;
using Windows.UI;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Markup;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Shapes;
using System.Linq;
using System.Threading;
using Windows.Foundation;

namespace ElviRix.Advertising
{
    /// <summary>
    /// The controlled used to display ads.
    /// </summary>
    public sealed class AdControl : AdControlBase
    {
        /// <summary>
        /// The end translation time of ad switching animation, in milliseconds.
        /// </summary>
        private const double BannerSwitchAnimationTime = 400;
        /// <summary>
        /// Built by InitUI. In the design tool only LayoutRoot is created and the others stay null.
        /// In the running app RunningGrid holds BackGrid, BrowserGrid, HitAreaGrid and CloseIcon in
        /// that order, and later children are drawn above earlier ones.
        /// </summary>
        private Grid LayoutRoot;
        private Grid RunningGrid;
        private Grid BackGrid;
        private Grid BrowserGrid;
        private Grid HitAreaGrid;
        private Grid CloseIcon;

        /// <summary>
        /// If type is Banner, it directly used to display banner.
        /// </summary>
        private WebView browser1;
        /// <summary>
        /// If type is Banner, it used to switch between two WebViews.
        /// </summary>
        private WebView browser2;

        /// <summary>
        /// Set when a banner storyboard is started and cleared by its Completed handler, HideAd and
        /// Suspend. While it is set, taps are ignored, Refresh reports an error, and a pending
        /// SwitchBrowser drops its switch.
        /// </summary>
        private bool isSwitching;
        /// <summary>
        /// Created by a SwitchBrowser call with needDelay false and then kept, so later switches
        /// also wait on it. NavigationCompleted of either view sets it. As an AutoResetEvent it
        /// stays signaled until one wait consumes it, so a navigation that finished before the wait
        /// lets WaitOne return at once.
        /// </summary>
        private EventWaitHandle waitBrowserLoad;
        /// <summary>
        /// Decides whether the banner loop continues after each switch. It comes from
        /// AutoRefreshEnabled, or from the ad unit when that property is ByOnline.
        /// </summary>
        private bool autoRefresh;
        /// <summary>
        /// Decides whether errors and Suspend collapse the control. It is set the same way from
        /// AutoCollapseEnabled or the ad unit.
        /// </summary>
        private bool autoCollapse;
        /// <summary>
        /// Each storyboard slides one view in and the other out. ShowAd builds them lazily from the
        /// current views and HideAd clears them, so a pair always targets the views that exist at
        /// that time.
        /// </summary>
        private Storyboard ShowBrowser1Storyboard;
        private Storyboard ShowBrowser2Storyboard;
        /// <summary>
        /// Each monitor watches one of this control's properties by name and raises Changed with
        /// the old and new values. The handlers below turn those changes into ShowAd, HideAd or
        /// background updates.
        /// </summary>
        private PropertyMonitor<Visibility> visibilityMonitor;
        private PropertyMonitor<double> opacityMonitor;
        private PropertyMonitor<Brush> backgroundMonitor;

        /// <summary>
        /// The visual tree is built first because the handlers below attach to LayoutRoot and
        /// HitAreaGrid. HitAreaGrid is null in the design tool, so the tap handler is attached only
        /// at run time.
        /// </summary>
        public AdControl()
        {
            InitUI();
            this.Loaded += AdControl_Loaded;
            this.Unloaded += AdControl_Unloaded;
            LayoutRoot.SizeChanged += LayoutRoot_SizeChanged;
            if (HitAreaGrid != null)
            {
                HitAreaGrid.Tapped += AdClicked;
            }

            visibilityMonitor = new PropertyMonitor<Visibility>(this, "Visibility");
            visibilityMonitor.Changed += PropertyMonitor_VisibilityChanged;
            opacityMonitor = new PropertyMonitor<double>(this, "Opacity");
            opacityMonitor.Changed += PropertyMonitor_OpacityChanged;
            backgroundMonitor = new PropertyMonitor<Brush>(this, "Background");
            backgroundMonitor.Changed += propertyMonitor_BackgroundChanged;
        }

        /// <summary>
        /// In the design tool, a fixed 400 by 67 preview banner with a gradient, a vector icon and
        /// the text ElviRix stands in for any ad. Otherwise the running layers are built, and no ad
        /// content loads until ShowAd runs.
        /// </summary>
        private void InitUI()
        {
            LayoutRoot = new Grid();
            if (Utilities.IsInDesignTool)
            {
                var fakeBanner = new Grid() { Width = 400, Height = 67 };
                var bg = new LinearGradientBrush()
                {
                    StartPoint = new Point(0.0, 0.5),
                    EndPoint = new Point(1, 0.5),
                };
                var gradient1 = new GradientStop()
                {
                    Color = new Color()
                        {
                            A = 0xff,
                            R = 0x40,
                            G = 0xb6,
                            B = 0x7e
                        },
                    Offset = 0.0
                };
                bg.GradientStops.Add(gradient1);
                var gradient2 = new GradientStop()
                {
                    Color = new Color()
                        {
                            A = 0xff,
                            R = 0x7c,
                            G = 0x70,
                            B = 0xaf,
                        },
                    Offset = 1
                };
                bg.GradientStops.Add(gradient2);
                var gradient3 = new GradientStop()
                {
                    Color = new Color()
                        {
                            A = 0xff,
                            R = 0x31,
                            G = 0xa5,
                            B = 0xcf
                        },
                    Offset = 0.5
                };
                bg.GradientStops.Add(gradient3);

                var fakeBannerContent = new Grid()
                {
                    HorizontalAlignment = Windows.UI.Xaml.HorizontalAlignment.Center,
                    VerticalAlignment = Windows.UI.Xaml.VerticalAlignment.Center
                };
                fakeBannerContent.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });
                fakeBannerContent.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });
                // XamlReader.Load parses the inline markup into a Path. The Path goes in the first
                // Auto column and the text in the second, and the pair is centred in the preview.
                var icon = XamlReader.Load(@"<Path xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation' Fill='White' Data='M42.722,29.3486 C43.022,36.3486 40.622,42.3486 35.622,45.2486 C32.222,47.2486 28.122,47.4486 23.922,46.1486 L23.822,46.0486 C23.9158,46.0673 24.0088,46.0845 24.101,46.1001 L24.1673,46.1102 L23.859,46.0407 C23.6471,45.9876 23.4346,45.9236 23.2221,45.8486 C23.2221,45.8486 27.7924,46.3759 30.3412,41.4156 L30.3536,41.3906 L30.4099,41.0902 C30.4595,40.7876 30.497,40.4736 30.522,40.1486 C32.822,39.0486 39.722,35.1486 42.722,29.3486 z M5.27956,24.15 L5.17176,24.2619 C4.00982,25.488 3.02486,26.7211 2.24409,27.9314 L2.02925,28.2764 L2.19209,28.4461 C3.39675,29.6381 5.29309,30.2795 7.64002,30.3948 L7.97714,30.4075 L7.77342,30.0158 C6.7826,28.0835 5.9658,26.1587 5.3283,24.2954 z M35.3221,3.64856 C37.122,4.04856 38.8221,4.74856 40.3221,5.64856 C39.9221,6.64856 39.4221,8.44855 38.8221,9.74856 C39.022,8.34856 38.9221,7.14856 38.3221,6.14856 C37.7221,5.04856 36.622,4.24856 35.2221,3.74856 z M17.4946,0.00141 C20.6468,0.044597 23.9622,1.07925 27.1321,2.95103 L27.5232,3.18712 L27.6394,3.16941 C28.7571,3.00993 29.8221,2.93476 30.8175,2.94511 C34.1379,2.97961 36.683,3.96574 37.8221,5.94855 C38.8221,7.54856 38.622,9.74856 37.4221,12.1486 C37.1846,12.0298 36.9346,11.9216 36.6728,11.8239 L36.518,11.7704 L36.5862,11.8652 C36.6992,12.0249 36.8111,12.1861 36.9221,12.3486 C35.2221,14.3486 30.9221,18.4486 24.622,20.5486 C23.172,18.2236 21.5908,16.1423 19.9642,14.3689 L19.764,14.1532 L19.3221,14.3486 C19.0877,13.8329 18.8167,13.3588 18.5201,12.9231 L18.44,12.8093 L18.4287,12.7984 C14.827,9.35353 11.137,7.47739 8.25818,7.84055 L8.2291,7.8449 L8.25457,8.19266 C8.34072,9.23691 8.49881,10.3366 8.72986,11.4782 L8.80383,11.8297 L9.43434,11.323 C10.1617,10.7519 10.9252,10.1923 11.7221,9.64855 C15.3221,10.3486 17.2221,13.1486 18.1221,14.9486 C17.1221,15.4486 16.0221,16.0486 15.0221,16.6486 C13.7096,17.4142 12.4593,18.2181 11.2816,19.0488 L11.1735,19.1261 L11.2308,19.26 C11.9361,20.8781 12.7658,22.5173 13.722,24.1486 C14.5658,25.6298 15.4623,27.0302 16.3944,28.3372 L16.7814,28.8702 L17.158,28.7423 C19.6096,27.8923 22.1721,26.7236 24.7221,25.2486 C25.3221,24.9017 25.908,24.5451 26.4789,24.1803 L26.6908,24.0427 L26.5359,23.7374 C26.2455,23.1744 25.9408,22.6111 25.6221,22.0486 C25.5221,21.9486 25.4221,21.7486 25.4221,21.6486 C27.0846,21.1236 31.1971,19.6032 35.9508,15.6808 L36.061,15.5882 L36.2202,15.3731 C36.9131,14.4148 37.4846,13.4673 37.9221,12.5486 C38.1221,12.3486 39.6221,11.0486 41.3221,6.24856 C42.8221,7.34856 44.0221,8.64856 44.9221,10.2486 C49.7221,18.7486 44.022,31.2486 32.122,38.1486 C31.5642,38.4767 31.0027,38.7866 30.4385,39.0783 L30.1147,39.2421 L30.122,39.2486 L30.1019,39.2486 L29.9147,39.3432 L29.9119,39.3827 C29.8299,40.3548 29.0971,44.0736 22.6221,45.6486 C21.6221,45.2486 20.6221,44.7486 19.5221,44.0486 C22.8033,43.4861 27.8424,42.1325 29.613,39.6584 L29.7766,39.4108 L29.3068,39.6378 C28.7395,39.9055 28.1703,40.1551 27.6002,40.3868 L27.3102,40.5016 L27.161,40.6028 C25.2959,41.8392 22.4471,43.1111 18.3221,43.2486 C18.1158,43.0923 17.9092,42.9302 17.7023,42.7624 L17.5617,42.6465 L17.4745,42.6508 C10.6079,42.9205 4.63143,40.4361 1.72205,35.4486 C0.034551,32.4954 -0.371504,29.1152 0.323684,25.6081 L0.346679,25.4983 L0.33295,25.4 C0.063602,23.013 1.30375,20.0124 3.69731,16.9595 L3.71638,16.9355 L3.71344,16.9006 C3.40625,12.8177 4.34549,9.65637 6.62205,8.34855 L6.7222,8.29103 L6.63546,8.33252 C6.5635,8.36926 6.49236,8.40793 6.42205,8.44855 C5.32205,9.04856 4.52205,10.1486 4.02205,11.6486 L4.02205,11.4486 C5.02205,7.24855 7.22205,3.74856 10.6221,1.74856 C12.7205,0.52668 15.0588,-0.031962 17.4946,0.00141 z'/>") as Path;
                Grid.SetColumn(icon, 0);
                fakeBannerContent.Children.Add(icon);
                var text = new TextBlock()
                {
                    Text = "ElviRix",
                    VerticalAlignment = Windows.UI.Xaml.VerticalAlignment.Center,
                    FontSize = 36.0,
                    Margin = new Thickness(18, 0, 0, 0)
                };
                Grid.SetColumn(text, 1);
                fakeBannerContent.Children.Add(text);

                fakeBanner.Children.Add(fakeBannerContent);
                fakeBanner.Background = bg;

                LayoutRoot.Children.Add(fakeBanner);
            }
            else
            {
                RunningGrid = new Grid();

                // BackGrid is used to provide a background
                BackGrid = new Grid()
                {
                    Visibility = Visibility.Collapsed
                };
                RunningGrid.Children.Add(BackGrid);

                // ShowAd adds the WebViews to this grid and HideAd removes them.
                BrowserGrid = new Grid();
                RunningGrid.Children.Add(BrowserGrid);
                // HitAreaGrid is used to provide a hit area with transparent background
                HitAreaGrid = new Grid()
                {
                    Background = new SolidColorBrush(Colors.Transparent),
                };
                // Added after BrowserGrid, so it lies above the WebViews. Those views are not
                // hit-test visible, so this area receives the taps that AdClicked handles.
                RunningGrid.Children.Add(HitAreaGrid);

                // CloseIcon
                CloseIcon = new Grid
                {
                    Margin = new Thickness(0, 4, 4, 0),
                    Width = 32,
                    Height = 32,
                    VerticalAlignment = VerticalAlignment.Top,
                    HorizontalAlignment = HorizontalAlignment.Right,
                    Background = new SolidColorBrush(Colors.Transparent),
                    Visibility = Visibility.Collapsed
                };

                // Two copies of the same glyph are stacked: a black one at 26 pixels under a white
                // one at 24. The white icon gets a dark edge that keeps it visible on light ads.
                var black = XamlReader.Load(@"<Path xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation' Data='M8.17982,7.54267 L11.8986,11.2615 L15.6175,7.54267 L16.5597,8.48486 L12.8408,12.2037 L16.5597,15.9225 L15.6175,16.8647 L11.8986,13.1459 L8.17982,16.8647 L7.23763,15.9225 L10.9565,12.2037 L7.23763,8.48486 z M12,1 C5.92487,1 1,5.92487 1,12 C1,18.0751 5.92487,23 12,23 C18.0751,23 23,18.0751 23,12 C23,5.92487 18.0751,1 12,1 z M12,0 C18.6274,0 24,5.37259 24,12 C24,18.6274 18.6274,24 12,24 C5.37259,24 0,18.6274 0,12 C0,5.37259 5.37259,0 12,0 z' Fill='Black' HorizontalAlignment='Center' Height='26' Stretch='Fill' UseLayoutRounding='False' VerticalAlignment='Center' Width='26' StrokeThickness='0'/>") as Path;
                CloseIcon.Children.Add(black);
                var white = XamlReader.Load(@"<Path xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation' Data='M8.17982,7.54267 L11.8986,11.2615 L15.6175,7.54267 L16.5597,8.48486 L12.8408,12.2037 L16.5597,15.9225 L15.6175,16.8647 L11.8986,13.1459 L8.17982,16.8647 L7.23763,15.9225 L10.9565,12.2037 L7.23763,8.48486 z M12,1 C5.92487,1 1,5.92487 1,12 C1,18.0751 5.92487,23 12,23 C18.0751,23 23,18.0751 23,12 C23,5.92487 18.0751,1 12,1 z M12,0 C18.6274,0 24,5.37259 24,12 C24,18.6274 18.6274,24 12,24 C5.37259,24 0,18.6274 0,12 C0,5.37259 5.37259,0 12,0 z' Fill='White' HorizontalAlignment='Center' Height='24' Stretch='Fill' UseLayoutRounding='False' VerticalAlignment='Center' Width='24' StrokeThickness='0'/>") as Path;
                CloseIcon.Children.Add(white);
                // Tapping collapses the control, and the visibility monitor turns that into
                // HideAd. CloseIcon is added last, so it sits above the hit area and its taps do
                // not reach AdClicked.
                CloseIcon.Tapped += CloseIcon_Tapped;

                RunningGrid.Children.Add(CloseIcon);

                LayoutRoot.Children.Add(RunningGrid);
            }

            this.Content = LayoutRoot;
        }

        /// <summary>
        /// Ad Control loaded event handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void AdControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The checks run in order, and each failure raises a numbered error and stops. An ad
            // unit held from an earlier load is reused, so only the first load fetches one. At the
            // end an ad is shown only if the control is both visible and not fully transparent,
            // the same conditions the property monitors apply later.
            if (Utilities.IsInDesignTool) return;
            if (!CallAdComponent.CheckAdComponentReferenced())
            {
                RaiseErrorOccurredEvent(ElviRix.Advertising.AdError.GetError(10010));
                return;
            }
            // BackGrid copies the control's Background here, and the Background monitor keeps it
            // in step afterwards.
            BackGrid.Background = Background;
            if (CurrentAdUnit == null)
            {
                CurrentAdUnit = await AdUnitManager.Instance.GetAdUnitData(ApplicationId, AdUnitId);
                // AdIndex is reset to -1 only after a fresh fetch, so a reload that keeps an
                // existing unit also keeps its AdIndex.
                AdIndex = -1;
            }
            if (CurrentAdUnit == null)
            {
                RaiseErrorOccurredEvent(ElviRix.Advertising.AdError.GetError(10000));
                return;
            }
            if (CurrentAdUnit.AdType != this.Type)
            {
                RaiseErrorOccurredEvent(ElviRix.Advertising.AdError.GetError(10006));
                return;
            }
            // A null or empty ad list is rejected before any WebView is created.
            if (CurrentAdUnit.Ads == null || CurrentAdUnit.Ads.Count == 0)
            {
                RaiseErrorOccurredEvent(ElviRix.Advertising.AdError.GetError(10007));
                return;
            }
            ActionService.Instance.AutoAction(ApplicationId, AdUnitId);
            // For ByOnline the flags are read from the unit now that it is loaded. Other values
            // are applied by the property-changed overrides further down.
            if (this.AutoCollapseEnabled == AutoCollapseEnable.ByOnline)
            {
                autoCollapse = CurrentAdUnit.IsAutoCollapse;
            }
            if (this.AutoRefreshEnabled == AutoRefreshEnable.ByOnline)
            {
                autoRefresh = CurrentAdUnit.IsAutoRefresh;
            }
            if (this.Visibility == Visibility.Visible && this.Opacity > 0)
            {
                ShowAd();
            }
        }
        /// <summary>
        /// Ad Control unloaded event handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AdControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // Unloading releases both WebViews and the storyboards. A later Loaded on a visible
            // control rebuilds them through ShowAd.
            HideAd();
        }
        /// <summary>
        /// Banners keep a 6:1 width-to-height ratio. A side with no size is derived from the other:
        /// width 600 with no height gives height 100. An area wider than 6:1, such as 900 by 100,
        /// gets a 900 by 150 banner when Height is unset, else 600 by 100. A narrower area, such as
        /// 300 by 100, gets a 300 by 50 banner pinned to the top.
        /// </summary>
        private void LayoutRoot_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            double width = LayoutRoot.ActualWidth;
            double height = LayoutRoot.ActualHeight;
            if (Type == AdType.Banner)
            {
                if (height == 0 && double.IsNaN(LayoutRoot.Height) && width > 0)
                {
                    LayoutRoot.Height = height = width / 6;
                }
                if (width == 0 && double.IsNaN(LayoutRoot.Width) && height > 0)
                {
                    LayoutRoot.Width = width = height * 6;
                }

                if (width > height * 6)
                {
                    if (double.IsNaN(LayoutRoot.Height))
                    {
                        RunningGrid.Height = width / 6;
                        RunningGrid.Width = width;
                    }
                    else
                    {
                        RunningGrid.Height = height;
                        RunningGrid.Width = height * 6;
                    }
                }
                else
                {
                    RunningGrid.Width = width;
                    RunningGrid.Height = width / 6;
                    RunningGrid.VerticalAlignment = Windows.UI.Xaml.VerticalAlignment.Top;
                }
            }
            // The clip hides the WebViews while their TranslateY carries them above or below the
            // banner during a switch. It uses the explicit size when one is set and the rendered
            // size otherwise.
            var rectangle = new RectangleGeometry();
            rectangle.Rect = new Rect(0, 0, double.IsNaN(RunningGrid.Width) ? RunningGrid.ActualWidth : RunningGrid.Width,
                double.IsNaN(RunningGrid.Height) ? RunningGrid.ActualHeight : RunningGrid.Height);
            RunningGrid.Clip = rectangle;
        }
        /// <summary>
        /// Taps are ignored while a banner switch runs. Otherwise the ad from GetCurrentAd is told
        /// it was clicked and IsEngaged listeners are notified.
        /// </summary>
        private void AdClicked(object sender, TappedRoutedEventArgs e)
        {
            if (!isSwitching)
            {
                Ad ad = GetCurrentAd();
                if (ad != null)
                {
                    ad.Clicked();
                    RaiseIsEngagedChanged(this);
                }
            }
        }
        /// <summary>
        /// Collapsing goes through the visibility monitor, so the views are released exactly as
        /// when the app hides the control.
        /// </summary>
        private void CloseIcon_Tapped(object sender, TappedRoutedEventArgs e)
        {
            this.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Show or hide advertising.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PropertyMonitor_VisibilityChanged(object sender, PropertyChangedEventArgs<Visibility> e)
        {
            // Becoming visible clears any suspension before ShowAd restarts display, and any other
            // visibility releases the views. Both branches do nothing until an ad unit has been
            // loaded, which leaves the first display to Loaded.
            if (e.NewValue == Visibility.Visible)
            {
                if (CurrentAdUnit != null)
                {
                    this.IsSuspend = false;
                    ShowAd();
                }
            }
            else
            {
                if (CurrentAdUnit != null) HideAd();
            }
        }
        /// <summary>
        /// Show or hide advertising.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PropertyMonitor_OpacityChanged(object sender, PropertyChangedEventArgs<double> e)
        {
            // Only a crossing of zero acts. A change from 0.5 to 0.8 does nothing, 0 to 0.3 shows
            // the ad, and 0.3 to 0 hides it. Unlike the visibility handler, this one leaves
            // IsSuspend as it is.
            if (e.NewValue > 0 && e.OldValue <= 0)
            {
                if (CurrentAdUnit != null)
                {
                    ShowAd();
                }
            }
            else if (e.NewValue <= 0 && e.OldValue > 0)
            {
                if (CurrentAdUnit != null)
                {
                    HideAd();
                }
            }
        }
        /// <summary>
        /// Update the opacity of background grid when the Background of AdControl changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void propertyMonitor_BackgroundChanged(object sender, PropertyChangedEventArgs<Brush> e)
        {
            // The new brush goes to BackGrid. Whether BackGrid is shown depends on
            // IsBackgroundTransparent.
            BackGrid.Background = e.NewValue;
        }
        /// <summary>
        /// Show advertising.
        /// </summary>
        private async void ShowAd()
        {
            // Views are created only when missing, so existing ones are reused. For banners, both
            // views and both storyboards are prepared, then a first switch without delay loads
            // browser1 and slides it in at once, which starts the loop. Other types take an ad
            // from RandomToNextAd and show it in browser1 with no animation.
            if (browser1 == null)
            {
                browser1 = NewWebBrowser(Type);
                BrowserGrid.Children.Add(browser1);
            }

            if (Type == AdType.Banner)
            {
                if (browser2 == null)
                {
                    browser2 = NewWebBrowser(Type);
                    BrowserGrid.Children.Add(browser2);
                }

                if (ShowBrowser1Storyboard == null)
                {
                    ShowBrowser1Storyboard = GenerateStoryboard(browser1, browser2);
                    ShowBrowser1Storyboard.Completed += ShowBrowser1Storyboard_Completed;
                }
                if (ShowBrowser2Storyboard == null)
                {
                    ShowBrowser2Storyboard = GenerateStoryboard(browser2, browser1);
                    ShowBrowser2Storyboard.Completed += ShowBrowser2Storyboard_Completed;
                }

                // With needDelay false, this waits for browser1 to load and then starts
                // ShowBrowser1Storyboard even when auto refresh is off.
                await SwitchBrowser(browser1, browser2, false);
            }
            else
            {
                Ad ad = await RandomToNextAd();
                if (ad == null)
                {
                    // With auto collapse on, this error also collapses the control.
                    RaiseErrorOccurredEvent(ElviRix.Advertising.AdError.GetError(10001));
                    return;
                }
                if (browser1 != null)
                {
                    browser1.Tag = ad;
                    browser1.NavigateToString(ad.ShowContent);
                    // browser1 was created collapsed, so it must be made visible here. Banner
                    // views get their visibility from the storyboards instead.
                    browser1.Visibility = Visibility.Visible;

                    RaiseAdRefreshed(this);
                }
            }
        }
        /// <summary>
        /// Hide advertising.
        /// </summary>
        private void HideAd()
        {
            // The storyboards are unhooked and cleared so the next ShowAd builds new ones bound to
            // the new views. Each view is navigated to _blankPage after its Tag is cleared; that
            // navigation skips ad.Shown and AdCompleted because its Uri equals _blankPage. The
            // Completed handlers check both fields for null, so a storyboard that finishes after
            // this returns early.
            isSwitching = false;
            if (ShowBrowser1Storyboard != null)
            {
                ShowBrowser1Storyboard.Stop();
                ShowBrowser1Storyboard.Completed -= ShowBrowser1Storyboard_Completed;
                ShowBrowser1Storyboard = null;
            }
            if (ShowBrowser2Storyboard != null)
            {
                ShowBrowser2Storyboard.Stop();
                ShowBrowser2Storyboard.Completed -= ShowBrowser2Storyboard_Completed;
                ShowBrowser2Storyboard = null;
            }
            if (browser1 != null && BrowserGrid.Children.Contains(browser1))
            {
                BrowserGrid.Children.Remove(browser1);
            }
            if (browser2 != null && BrowserGrid.Children.Contains(browser2))
            {
                BrowserGrid.Children.Remove(browser2);
            }
            if (browser1 != null)
            {
                browser1.Tag = null;
                browser1.Navigate(_blankPage);
                browser1 = null;
            }
            if (browser2 != null)
            {
                browser2.Tag = null;
                browser2.Navigate(_blankPage);
                browser2 = null;
            }
        }
        /// <summary>
        /// Generate a new WebView.
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private WebView NewWebBrowser(AdType type)
        {

            // Views start collapsed and ignore hit testing so taps reach HitAreaGrid. Banner views
            // get a CompositeTransform centred on the view, because the storyboards animate
            // TranslateY through a property path that expects a CompositeTransform there.
            var result = new WebView() { Visibility = Visibility.Collapsed, IsHitTestVisible = false };
            if (type == AdType.Banner)
            {
                // add translation transform used to animate
                var transform = new CompositeTransform();
                result.RenderTransformOrigin = new Point(.5, .5);
                result.RenderTransform = transform;
            }
            result.NavigationCompleted += (s, e) =>
            {
                // Releases any SwitchBrowser waiting on the load. This runs for every navigation,
                // including those to _blankPage.
                if (waitBrowserLoad != null)
                {
                    waitBrowserLoad.Set();
                }
                var webView = s as WebView;
                var ad = webView.Tag as Ad;
                // fix height
                if (Type != AdType.Banner && ad != null)
                {
                    double width = LayoutRoot.ActualWidth;
                    double height = LayoutRoot.ActualHeight;
                    double adWidth = ad.Width;
                    double adHeight = ad.Height;
                    if (height == 0 && double.IsNaN(LayoutRoot.Height) && width > 0)
                    {
                        LayoutRoot.Height = height = width * adHeight / adWidth;
                    }
                    if (width == 0 && double.IsNaN(LayoutRoot.Width) && height > 0)
                    {
                        LayoutRoot.Width = width = height * adWidth / adHeight;
                    }
                    double adRealHeight = width * adHeight / adWidth;
                    if (double.IsNaN(LayoutRoot.Height) || LayoutRoot.ActualHeight > adRealHeight)
                    {
                        RunningGrid.Height = adRealHeight;
                        RunningGrid.VerticalAlignment = Windows.UI.Xaml.VerticalAlignment.Top;
                    }
                }
                // Only real ad pages count: the ad's Shown is called and AdCompleted is raised.
                // The blank page loaded by HideAd reports neither.
                if (e.Uri != _blankPage)
                {
                    if (ad != null)
                    {
                        ad.Shown();
                    }
                    RaiseAdCompleted(this);
                }
            };

            return result;
        }
        /// <summary>
        /// Runs after browser1 has slid in, and returns early if HideAd has released the views. It
        /// reports the refresh and marks the switch finished. If auto refresh is off, the control
        /// is suspended or it is not visible, the loop stops here with browser1 on screen;
        /// otherwise browser2 is loaded next with the normal delay.
        /// </summary>
        private async void ShowBrowser1Storyboard_Completed(object sender, object e)
        {
            if (browser1 == null || browser2 == null)
            {
                return;
            }
            RaiseAdRefreshed(this);
            isSwitching = false;
            if (!autoRefresh || IsSuspend || this.Visibility != Visibility.Visible)
            {
                return;
            }
            await SwitchBrowser(browser2, browser1);
        }
        /// <summary>
        /// Same as the handler above with the views swapped. It reports the refresh, ends the
        /// switch and, if the loop may continue, loads the next ad into browser1.
        /// </summary>
        private async void ShowBrowser2Storyboard_Completed(object sender, object e)
        {
            if (browser1 == null || browser2 == null)
            {
                return;
            }
            RaiseAdRefreshed(this);
            isSwitching = false;
            if (!autoRefresh || IsSuspend || this.Visibility != Visibility.Visible)
            {
                return;
            }
            await SwitchBrowser(browser1, browser2);
        }
        /// <summary>
        /// Switch advertising.
        /// </summary>
        /// <param name="to">the browser will be visible</param>
        /// <param name="from">the browser will become invisible</param>
        /// <returns></returns>
        private async Task SwitchBrowser(WebView to, WebView from, bool needDelay = true)
        {
            // The steps run in a fixed order. The ad from GetNextAd goes into the hidden view, the
            // code waits for the page to load, then waits the refresh interval when needDelay is
            // set. It returns if another switch started meanwhile, advances with MoveToNextAd and
            // starts the storyboard that shows to. Because && binds tighter than ||, the
            // storyboard starts when auto refresh is on and the control is not suspended, or
            // whenever needDelay is false. If no storyboard starts, no Completed fires and the
            // loop ends.
            Action action = null;
            if (to == null || from == null)
            {
                return;
            }
            var ad = await GetNextAd();
            if (ad == null)
            {
                RaiseErrorOccurredEvent(ElviRix.Advertising.AdError.GetError(10001));
                return;
            }
            to.Tag = ad;
            if (!needDelay)
            {
                // Immediate switches get a fresh event. Delayed switches reuse the existing event
                // and wait only if one has been created.
                waitBrowserLoad = new AutoResetEvent(false);
            }
            to.NavigateToString(ad.ShowContent);
            if (waitBrowserLoad != null)
            {
                if (action == null) 
                {
                    action = new Action(WaitBrowserLoad);
                }
                // The blocking WaitOne runs on a thread-pool thread, so the UI thread stays free
                // to raise the NavigationCompleted that releases it.
                await Task.Run(action);
            }
            if (needDelay)
                await Task.Delay(TimeSpan.FromSeconds(this.CurrentAdUnit.AutoRefreshInterval));
            if (isSwitching)
            {
                return;
            }
            await MoveToNextAd();
            if (autoRefresh && !IsSuspend || !needDelay)
            {
                if (to == browser1)
                {
                    isSwitching = true;
                    // A running opposite storyboard is stopped first so two storyboards never
                    // animate the same views at once.
                    if (ShowBrowser2Storyboard != null && ShowBrowser2Storyboard.GetCurrentState() == ClockState.Active)
                    {
                        ShowBrowser2Storyboard.Stop();
                    }
                    if (ShowBrowser1Storyboard != null)
                    {
                        ShowBrowser1Storyboard.Begin();
                    }
                }
                else if (to == browser2)
                {
                    isSwitching = true;
                    // Same guard for the other direction.
                    if (ShowBrowser1Storyboard != null && ShowBrowser1Storyboard.GetCurrentState() == ClockState.Active)
                    {
                        ShowBrowser1Storyboard.Stop();
                    }
                    if (ShowBrowser2Storyboard != null)
                    {
                        ShowBrowser2Storyboard.Begin();
                    }

                }
            }
            // Preloading is queued on the dispatcher after the switch starts. Because
            // DaleyPreloadNextAd is async void, this await ends once that method reaches its first
            // await, not when PreloadNextAd finishes.
            await this.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, DaleyPreloadNextAd);
        }
        /// <summary>
        /// beHide slides from its current offset up to minus the area height over 400 ms and is
        /// collapsed at the end. beShow becomes visible at once and slides from plus the height to
        /// 0, so the new ad rises from below while the old one leaves at the top. With a banner 100
        /// pixels high, the old view ends at -100 and the new one starts at 100. The height is read
        /// when the storyboard is built, so a later resize keeps the old distance until HideAd and
        /// ShowAd rebuild it.
        /// </summary>
        private Storyboard GenerateStoryboard(WebView beShow, WebView beHide)
        {
            var result = new Storyboard();
            if (beHide != null)
            {
                var hideAnimation = new DoubleAnimation();
                Storyboard.SetTarget(hideAnimation, beHide);
                Storyboard.SetTargetProperty(hideAnimation, "(UIElement.RenderTransform).(CompositeTransform.TranslateY)");
                hideAnimation.Duration = new Duration(TimeSpan.FromMilliseconds(BannerSwitchAnimationTime));
                hideAnimation.To = -(double.IsNaN(RunningGrid.Height) ? RunningGrid.ActualHeight : RunningGrid.Height);
                result.Children.Add(hideAnimation);

                // The outgoing view is collapsed once it has slid out, so one view shows at a time.
                var hideVisibilityAnimation = new ObjectAnimationUsingKeyFrames();
                Storyboard.SetTarget(hideVisibilityAnimation, beHide);
                Storyboard.SetTargetProperty(hideVisibilityAnimation, "(UIElement.Visibility)");
                hideVisibilityAnimation.KeyFrames.Add(new DiscreteObjectKeyFrame()
                {
                    KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(BannerSwitchAnimationTime)),
                    Value = Visibility.Collapsed
                });
                result.Children.Add(hideVisibilityAnimation);
            }
            if (beShow != null)
            {
                var visibilityAnimation = new ObjectAnimationUsingKeyFrames();
                Storyboard.SetTarget(visibilityAnimation, beShow);
                Storyboard.SetTargetProperty(visibilityAnimation, "(UIElement.Visibility)");
                var keyFrame = new DiscreteObjectKeyFrame()
                {
                    KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(0)),
                    Value = Visibility.Visible
                };
                visibilityAnimation.KeyFrames.Add(keyFrame);
                result.Children.Add(visibilityAnimation);

                var showAnimation = new DoubleAnimation();
                Storyboard.SetTarget(showAnimation, beShow);
                Storyboard.SetTargetProperty(showAnimation, "(UIElement.RenderTransform).(CompositeTransform.TranslateY)");
                showAnimation.Duration = new Duration(TimeSpan.FromMilliseconds(BannerSwitchAnimationTime));
                showAnimation.To = 0;
                showAnimation.From = double.IsNaN(RunningGrid.Height) ? RunningGrid.ActualHeight : RunningGrid.Height;
                result.Children.Add(showAnimation);
            }
            return result;
        }
        /// <summary>
        /// A transparent background collapses BackGrid. Otherwise BackGrid is shown with the brush
        /// copied from Background.
        /// </summary>
        protected override void OnIsBackgroundTransparentPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            var newValue = (bool)e.NewValue;
            BackGrid.Visibility = newValue ? Visibility.Collapsed : Visibility.Visible;
        }
        /// <summary>
        /// The close icon starts collapsed and appears only while this property is true.
        /// </summary>
        protected override void OnIsCloseIconEnabledPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            var newValue = (bool)e.NewValue;
            CloseIcon.Visibility = newValue ? Visibility.Visible : Visibility.Collapsed;
        }
        /// <summary>
        /// Any value other than Disabled and Enabled, such as ByOnline, follows the ad unit, and
        /// turns auto refresh on while no unit has been loaded. Loaded later reapplies ByOnline
        /// from the unit.
        /// </summary>
        protected override void OnAutoRefreshEnabledPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            var newValue = (AutoRefreshEnable)e.NewValue;
            switch (newValue)
            {
                default:
                    this.autoRefresh = this.CurrentAdUnit == null || this.CurrentAdUnit.IsAutoRefresh;
                    break;
                case AutoRefreshEnable.Disabled:
                    this.autoRefresh = false;
                    break;
                case AutoRefreshEnable.Enabled:
                    this.autoRefresh = true;
                    break;
            }
        }
        /// <summary>
        /// Uses the same rules for auto collapse: ByOnline and other values follow the ad unit and
        /// default to true before a unit is loaded.
        /// </summary>
        protected override void OnAutoCollapseEnabledPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            var newValue = (AutoCollapseEnable)e.NewValue;
            switch (newValue)
            {
                default:
                    this.autoCollapse = this.CurrentAdUnit == null || this.CurrentAdUnit.IsAutoCollapse;
                    break;
                case AutoCollapseEnable.Disabled:
                    this.autoCollapse = false;
                    break;
                case AutoCollapseEnable.Enabled:
                    this.autoCollapse = true;
                    break;
            }
        }
        /// <summary>
        /// Hide and reshow the current ad.
        /// </summary>
        public override async void Refresh()
        {
            // A collapsed control ignores the call silently. A self-refreshing banner or a running
            // switch raises an error that does not collapse the ad. A banner then loads the next
            // ad into whichever view is hidden and slides it in at once. Other types advance with
            // MoveToNextAd and reload browser1 in place.
            if (this.Visibility == Visibility.Collapsed)
            {
                return;
            }
            if (autoRefresh && Type == AdType.Banner)
            {
                RaiseErrorOccurredEvent(ElviRix.Advertising.AdError.GetError(10004), false);
                return;
            }
            if (isSwitching)
            {
                RaiseErrorOccurredEvent(ElviRix.Advertising.AdError.GetError(10005), false);
                return;
            }
            if (Type == AdType.Banner)
            {
                // Only the next view is loaded. When both or neither are visible, or the views are
                // released, nothing happens.
                if ((browser1?.Visibility == Visibility.Visible) && (browser2?.Visibility == Visibility.Collapsed))
                {
                    await SwitchBrowser(browser2, browser1, false);
                }
                else if ((browser2?.Visibility == Visibility.Visible) && (browser1?.Visibility == Visibility.Collapsed))
                {
                    await SwitchBrowser(browser1, browser2, false);
                }
            }
            else
            {
                var ad = await MoveToNextAd();
                if (ad == null)
                {
                    // This failure passes true, so with auto collapse on the control collapses.
                    RaiseErrorOccurredEvent(ElviRix.Advertising.AdError.GetError(10001), true);
                    return;
                }
                if (browser1 != null)
                {
                    browser1.Tag = ad;
                    browser1.NavigateToString(ad.ShowContent);
                    RaiseAdRefreshed(this);
                }
            }
        }
        /// <summary>
        /// Resume automatic refreshing or showing advertising.
        /// </summary>
        public override async void Resume()
        {
            // Acts only on a suspended control, and only for a self-refreshing banner, matching
            // what Suspend accepts. With auto collapse, making the control visible lets the
            // visibility handler clear IsSuspend, rebuild the views and restart the loop. Without
            // it, the hidden view is loaded and slid in at once, unless a switch is already
            // running.
            if (this.IsSuspend)
            {
                if (!autoRefresh)
                {
                    RaiseErrorOccurredEvent(ElviRix.Advertising.AdError.GetError(10008), false);
                    return;
                }
                if (Type != AdType.Banner)
                {
                    RaiseErrorOccurredEvent(ElviRix.Advertising.AdError.GetError(10009), false);
                    return;
                }
                this.IsSuspend = false;
                if (autoCollapse)
                {
                    this.Visibility = Visibility.Visible;
                }
                else
                {
                    if (isSwitching)
                    {
                        return;
                    }
                    if ((browser1?.Visibility == Visibility.Visible) && (browser2?.Visibility == Visibility.Collapsed))
                    {
                        await SwitchBrowser(browser2, browser1, false);
                    }
                    else if ((browser2?.Visibility == Visibility.Visible) && (browser1?.Visibility == Visibility.Collapsed))
                    {
                        await SwitchBrowser(browser1, browser2, false);
                    }
                }
            }
        }
        /// <summary>
        /// Temporarily stop displaying new advertising and collapse current advertising.
        /// </summary>
        public override void Suspend()
        {
            // Ignored when already suspended or collapsed. Refused with an error when auto refresh
            // is off and for non-banner types. With auto collapse, collapsing the control makes
            // the visibility handler release the views; a delayed SwitchBrowser that is still
            // waiting then finds IsSuspend set and starts no storyboard.
            if (IsSuspend || this.Visibility == Visibility.Collapsed)
            {
                return;
            }
            if (!autoRefresh)
            {
                RaiseErrorOccurredEvent(ElviRix.Advertising.AdError.GetError(10008), false);
                return;
            }
            if (Type != AdType.Banner)
            {
                RaiseErrorOccurredEvent(ElviRix.Advertising.AdError.GetError(10009), false);
                return;
            }
            IsSuspend = true;
            if (autoCollapse)
            {
                this.Visibility = Visibility.Collapsed;
            }
            else
            {
                // Stopping the storyboards leaves the current ad on screen. Completed does not
                // fire, so the switch ends here and the loop pauses until Resume.
                if (ShowBrowser1Storyboard != null && ShowBrowser1Storyboard.GetCurrentState() == ClockState.Active)
                {
                    ShowBrowser1Storyboard.Stop();
                }
                if (ShowBrowser2Storyboard != null && ShowBrowser2Storyboard.GetCurrentState() == ClockState.Active)
                {
                    ShowBrowser2Storyboard.Stop();
                }
                isSwitching = false;
            }
        }
        /// <summary>
        /// Raise the error occur event.
        /// </summary>
        /// <param name="e"></param>
        /// <param name="needCollapseAd"></param>
        private void RaiseErrorOccurredEvent(ElviRix.Advertising.AdErrorEventArgs e, bool needCollapseAd = true)
        {
            // The error is raised first. The control is then collapsed only when auto collapse is
            // on and needCollapseAd is true, which is the default. The rejections in Refresh,
            // Resume and Suspend pass false so the ad stays on screen.
            RaiseErrorOccurredEvent(this, e);
            if (autoCollapse)
            {
                if (needCollapseAd)
                {
                    this.Visibility = Visibility.Collapsed;
                }
            }
        }
        /// <summary>
        /// Blocks its thread until a view signals the event. It is called only through Task.Run in
        /// SwitchBrowser.
        /// </summary>
        private void WaitBrowserLoad()
        {
            this.waitBrowserLoad.WaitOne();
        }
        /// <summary>
        /// Wraps PreloadNextAd as a parameterless method so it fits the dispatcher callback used at
        /// the end of SwitchBrowser.
        /// </summary>
        private async void DaleyPreloadNextAd()
        {
            await PreloadNextAd();
        }
    }
}
