/*
 * A templated XAML ad control that asks a NetworkManager for ads, shows each one as text or as a
 * downloaded image, animates banner changes, and turns taps into a reported click followed by a
 * store or web page opened through an ActionManager. When the control loads, OnLoaded hands work
 * to OnLoadedCore on the dispatcher. That method binds an attached property to the control's own
 * Visibility, copies the ad type and key into the process-wide AdsInfo.Current, and starts
 * loadingTimer. From then on, every Visibility change and every banner timer tick calls LoadNewAd.
 * NetworkManager answers with AdLoaded, and for image ads also with ImageLoaded. The image handler
 * caches the picture in the local folder under an MD5 name of its URI. Template parts fetched in
 * OnApplyTemplate are used by every ad and tap handler, and most handlers catch all errors and
 * collapse the control.
 */
using LorveRio.Core;
using LorveRio.Models;
using System;
using System.Threading;
using Windows.ApplicationModel;
using Windows.Graphics.Display;
using Windows.UI;
using Windows.UI.Popups;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Shapes;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Data;
using Windows.Foundation;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.Graphics.Imaging;
using LorveRio.Helpers;

namespace LorveRio
{
    /// <summary>
    /// Each instance holds its own template parts, current ad and refresh timer. The request
    /// cooldown lives in statics, and the application key and ad type live in AdsInfo.Current, so
    /// all instances share them.
    /// </summary>
    public class AdControl : Control
    {
        /// <summary>
        /// Static and shared by every instance; RequestTimer_Tick sets it back to true when the
        /// cooldown timer fires.
        /// </summary>
        public static bool requestEnable = true;

        /// <summary>
        /// The default "0" is not empty, and PropertyMetadata callbacks run only on a change, so
        /// the key check runs only when a value is actually assigned.
        /// </summary>
        private static readonly DependencyProperty ApplicationKeyProperty = DependencyProperty.Register(
            "ApplicationKey",
            typeof(string),
            typeof(AdControl),
            new PropertyMetadata("0", OnApplicationKeyPropertyChanged));

        /// <summary>
        /// The interval is in seconds. OnRefreshIntervalChanged raises any value below 15 back up
        /// to 15 before the timer sees it.
        /// </summary>
        private static readonly DependencyProperty RefreshIntervalProperty = DependencyProperty.Register(
            "RefreshInterval",
            typeof(int),
            typeof(AdControl),
            new PropertyMetadata(15, OnRefreshIntervalChanged));

        /// <summary>
        /// Defaults to Banner, the only type that loadingTimer ticks reload.
        /// </summary>
        private static readonly DependencyProperty AdTypeProperty = DependencyProperty.Register(
            "AdType",
            typeof(AdType),
            typeof(AdControl),
            new PropertyMetadata(AdType.Banner, OnAdTypePropertyChanged));

        /// <summary>
        /// Created by the first instance's constructor and reused by later ones, because the null
        /// check keeps it from being replaced.
        /// </summary>
        public static DispatcherTimer requestTimer;

        /// <summary>
        /// Each instance has its own NetworkManager. Its four events are wired in the constructor,
        /// and that wiring is how every ad result reaches this control.
        /// </summary>
        private NetworkManager networkManager;
        private ActionManager actionManager;

        /// <summary>
        /// Raised through OnAdLoadingError, both for errors reported by the network manager and for
        /// an AdLoaded with no ad.
        /// </summary>
        public event EventHandler<AdLoadingErrorEventArgs> AdLoadingError;
        public event EventHandler<AdClickEventArgs> AdClick;
        public event EventHandler<AdCloseEventArgs> AdClose;
        /// <summary>
        /// Private, so only this class can subscribe; OnAdLoaded raises it.
        /// </summary>
        private event EventHandler<AdLoadedEventArgs> AdLoaded;
        public event EventHandler<AdBackMessageEventArgs> AdBackMessage;

        /// <summary>
        /// Set by networkManager_AdLoaded and cleared by OnUnloaded. The tap and click handlers do
        /// nothing while it is null.
        /// </summary>
        private Ad currentAdInfo;
        /// <summary>
        /// Reloads banner ads; RefreshInterval and OnLoadedCore set its interval.
        /// </summary>
        private DispatcherTimer loadingTimer;
        private Border textAdFrame;
        private Panel mainAdPanel;
        private TextBlock line1;
        private TextBlock line2;
        private TextBlock line3;
        private TextBlock line4;
        private Image imageAd;
        private Image imageClose;
        /// <summary>
        /// The four markers are colored in the designer and transparent at run time;
        /// DetermineCheckMarkerVisibility casts each one to Border.
        /// </summary>
        private FrameworkElement visibilityCheckMarker1;
        private FrameworkElement visibilityCheckMarker2;
        private FrameworkElement visibilityCheckMarker3;
        private FrameworkElement visibilityCheckMarker4;
        /// <summary>
        /// Evaluated once per instance. It picks the phone sizing path, the narrower close icon,
        /// and the delayed close icon on full-screen ads.
        /// </summary>
        private bool isphone = Utility.IsPhone();
        private TextBlock visibilityCheckWarningText;
        private Grid dynamicGrid;
        /// <summary>
        /// mirrorAd is filled with mirrorImageBrush, a snapshot of the previous ad, so the old ad
        /// can slide out while the new one slides in.
        /// </summary>
        private Rectangle mirrorAd;
        private ImageBrush mirrorImageBrush;
        private Windows.Storage.StorageFolder storageFolder;
        /// <summary>
        /// Holds the image currently shown; OnUnloaded points its source at an empty stream.
        /// </summary>
        private BitmapImage bitmapImage;
        /// <summary>
        /// Both are created for one image download and disposed right after it, whether the
        /// download worked or not.
        /// </summary>
        private Windows.Web.Http.HttpClient _httpClient;
        private CancellationTokenSource _cts;

        public AdControl()
        {
            // Makes the theme style and template for AdControl apply, which in turn leads to
            // OnApplyTemplate.
            this.DefaultStyleKey = typeof(AdControl);

            networkManager = new NetworkManager();
            networkManager.AdLoaded += networkManager_AdLoaded;
            networkManager.ImageLoaded += networkManager_ImageLoaded;
            networkManager.AdLoadingError += networkManager_AdLoadingError;
            networkManager.AdBackMessage += networkManager_AdBackMessage;
            actionManager = new ActionManager();

            // ms-appdata:///local/ addresses the local folder.
            storageFolder = ApplicationData.Current.LocalFolder;

            // This reads the default 15 seconds, because XAML assigns property values only after
            // the constructor. OnLoadedCore reads RefreshInterval again before starting the timer.
            loadingTimer = new DispatcherTimer() { Interval = TimeSpan.FromSeconds(RefreshInterval) };
            loadingTimer.Tick += OnLoadingTimerTick;

            // The request cooldown is shared by every instance: one request per 15 seconds.
            if (requestTimer == null)
            {
                // The Tick handler is bound to the instance that created the timer, but it touches
                // only static state, so which instance that is does not matter.
                requestTimer = new DispatcherTimer() { Interval = TimeSpan.FromSeconds(15) };
                requestTimer.Tick += RequestTimer_Tick;
            }

            // Loaded starts the ad cycle and Unloaded stops it. Both can fire more than once if
            // the control is re-parented.
            Loaded += OnLoaded;
            Unloaded += OnUnloaded;
        }

        /// <summary>
        /// Stopping inside Tick turns the timer into a one-shot: each Start yields exactly one
        /// reset of requestEnable.
        /// </summary>
        private void RequestTimer_Tick(object sender, object e)
        {
            requestEnable = true;
            requestTimer.Stop();
        }

        /// <summary>
        /// Called by the close-icon tap before the control collapses, so subscribers hear about the
        /// close first.
        /// </summary>
        private void OnAdClose()
        {
            if (AdClose != null)
                AdClose(this, new AdCloseEventArgs("点击关闭按钮"));
        }

        private void OnAdLoaded(Ad newAd)
        {
            if (AdLoaded != null)
                AdLoaded(this, new AdLoadedEventArgs(newAd));
        }

        public string ApplicationKey
        {
            get { return (string)GetValue(ApplicationKeyProperty); }
            set { SetValue(ApplicationKeyProperty, value); }
        }

        public int RefreshInterval
        {
            get { return (int)GetValue(RefreshIntervalProperty); }
            set { SetValue(RefreshIntervalProperty, value); }
        }

        private static readonly DependencyProperty IsCloseIconEnabledProperty = DependencyProperty.Register(
            "IsCloseIconEnabled",
            typeof(bool),
            typeof(AdControl),
            null);

        public bool IsCloseIconEnabled
        {
            get { return (bool)GetValue(IsCloseIconEnabledProperty); }
            set { SetValue(IsCloseIconEnabledProperty, value); }
        }

        public Models.AdType AdType
        {
            get { return (Models.AdType)GetValue(AdTypeProperty); }
            set { SetValue(AdTypeProperty, value); }
        }

        /// <summary>
        /// On a phone the size comes from AdSizeToSizeConverter for the AdType; elsewhere it comes
        /// from InitializeAdSize. Either way a clip of the same size is applied, which hides the
        /// grid while the show animation slides it in from -Height. Every exception is swallowed,
        /// so a failure leaves the size as it was.
        /// </summary>
        private void ChangeSize()
        {

            try
            {
                if (!DesignMode.DesignModeEnabled)
                {
                    if (isphone == true)
                    {

                        Size displaySize = AdSizeToSizeConverter.Convert(AdType);

                        Width = displaySize.Width;
                        Height = displaySize.Height;

                        RectangleGeometry rectGeometry = new RectangleGeometry();
                        rectGeometry.Rect = new Rect(0, 0, displaySize.Width, displaySize.Height);
                        Clip = rectGeometry;

                        UpdateLayout();
                    }
                    else
                    {
                        InitializeAdSize();

                        RectangleGeometry rectGeometry = new RectangleGeometry();
                        rectGeometry.Rect = new Rect(0, 0, Width, Height);
                        Clip = rectGeometry;

                        UpdateLayout();
                    }
                }
                // In the designer only the size is set, with no clip.
                if (DesignMode.DesignModeEnabled)
                {
                    InitializeAdSize();
                    return;
                }
            }
            catch { }
        }

        /// <summary>
        /// An AdType value not listed here leaves Width and Height unchanged.
        /// </summary>
        private void InitializeAdSize()
        {
            switch (AdType)
            {
                case AdType.Banner:
                    Size displaySize = Utility.GetBannerSize();
                    Width = displaySize.Width;
                    Height = displaySize.Height;
                    break;
                case AdType.Interstitial:
                    Size interstitialSize = Utility.GetInterstitialSize();
                    Width = interstitialSize.Width;
                    Height = interstitialSize.Height;
                    break;
                case AdType.VerticalScreen:
                    Size verticalSize = Utility.GetVerticalScreenSize();
                    Width = verticalSize.Width;
                    Height = verticalSize.Height;
                    break;
            }
        }

        /// <summary>
        /// Awaits Dispatcher.RunAsync, so OnLoadedCore runs on the UI thread at normal priority.
        /// </summary>
        async private Task DispatchLoadedAsync()
        {
            await Dispatcher.RunAsync(CoreDispatcherPriority.Normal, OnLoadedCore);
        }

        /// <summary>
        /// StartNew with an async lambda returns a Task&lt;Task&gt;. The await therefore ends once
        /// DispatchLoadedAsync has started, and OnLoadedCore runs later on the dispatcher, after
        /// this handler has returned.
        /// </summary>
        async private void OnLoaded(object sender, RoutedEventArgs e)
        {
            await Task.Factory.StartNew(() => DispatchLoadedAsync());
        }

        async private Task DispatchVisibilityChangedAsync()
        {
            await Dispatcher.RunAsync(CoreDispatcherPriority.Normal, OnVisibilityChangedCore);
        }

        /// <summary>
        /// PropertyChangedCallback of the attached "Vi" property bound to Visibility. It uses the
        /// same StartNew and dispatcher hop as OnLoaded, so OnVisibilityChangedCore runs after the
        /// change.
        /// </summary>
        async private void OnVisibilityChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            await Task.Factory.StartNew(() => DispatchVisibilityChangedAsync());
        }

        /// <summary>
        /// Stops the refresh and collapses the control, and the collapse also reaches
        /// OnVisibilityChangedCore through the binding. It then drops the shown image and current
        /// ad and loads an empty stream into bitmapImage. Any exception along the way is swallowed.
        /// </summary>
        async private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (loadingTimer != null && loadingTimer.IsEnabled)
                {
                    loadingTimer.Stop();
                }
                Visibility = Visibility.Collapsed;
                imageAd.Source = null;
                currentAdInfo = null;
                var stream = new InMemoryRandomAccessStream();
                using (var writer = new DataWriter(stream))
                {
                    writer.WriteBytes(new byte[] { });
                    await writer.StoreAsync();
                    stream.Seek(0);
                    this.bitmapImage.SetSource(stream);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Only banners refresh on the timer. For example, an Interstitial control keeps ticking
        /// every RefreshInterval seconds but never loads again from a tick.
        /// </summary>
        private void OnLoadingTimerTick(object sender, object e)
        {
            if (this.AdType == AdType.Banner && Visibility == Visibility.Visible && DesignMode.DesignModeEnabled == false && Utility.HasNetworkConnection()) LoadNewAd();
        }

        /// <summary>
        /// In the designer a type change only resizes the control. At run time, a real change is
        /// copied into AdsInfo.Current, which all instances share.
        /// </summary>
        private static void OnAdTypePropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            var adControl = (AdControl)dependencyObject;

            var oldAdType = (AdType)e.OldValue;

            if (DesignMode.DesignModeEnabled)
            {
                adControl.ChangeSize();
            }
            // We only need to reinitialize the ad stuff if it is applied at run time
            else if (oldAdType != adControl.AdType)
            {
                AdsInfo.Current.AdType = adControl.AdType;

                dependencyObject.SetValue(AdTypeProperty, adControl.AdType);
            }
        }

        /// <summary>
        /// Only one key per process is accepted. For example, if a first control sets "A" and a
        /// second sets "B", the second is reset to "A" and an InvalidOperationException is thrown.
        /// An empty or whitespace key throws ArgumentException.
        /// </summary>
        private static void OnApplicationKeyPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            var applicationKey = e.NewValue as string;

            if (DesignMode.DesignModeEnabled)
            {
                return;
            }

            if (String.IsNullOrWhiteSpace(applicationKey))
            {
                throw new ArgumentException(
                    "ApplicationKey 不能为空");
            }

            // Make sure you don't initialize two ad control with two different application ids.
            if (!String.IsNullOrWhiteSpace(AdsInfo.Current.ApplicationKey) &&
                applicationKey != AdsInfo.Current.ApplicationKey)
            {
                // This SetValue runs the callback again with the stored key, which matches and
                // passes before the exception below is thrown.
                dependencyObject.SetValue(ApplicationKeyProperty, AdsInfo.Current.ApplicationKey);

                throw new InvalidOperationException(
                    "广告控件已经被初始化一个APP秘钥.");
            }

            AdsInfo.Current.ApplicationKey = applicationKey;
        }

        private static void OnNetworkPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Setting RefreshInterval to 10 stores 15 instead. That assignment runs the callback again
        /// with 15, which updates the timer, and the return keeps this outer call from also
        /// applying 10.
        /// </summary>
        private static void OnRefreshIntervalChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var adControl = d as AdControl;
            var intervalInSecond = (int)e.NewValue;

            if (intervalInSecond < 15)
            {
                intervalInSecond = 15;
                adControl.RefreshInterval = intervalInSecond;
                return;
            }

            if (adControl.loadingTimer != null)
                adControl.loadingTimer.Interval = TimeSpan.FromSeconds(intervalInSecond);
        }

        /// <summary>
        /// GetUIElements must run first, because HookUpToUIElements and
        /// DetermineCheckMarkerVisibility use the fields it fills. At run time the close image is
        /// awaited before ChangeSize sets the size and clip.
        /// </summary>
        async protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            GetUIElements();
            HookUpToUIElements();
            DetermineCheckMarkerVisibility();

            if (!DesignMode.DesignModeEnabled)
            {
                await SetCloseImage();
            }

            if (DesignMode.DesignModeEnabled)
            {
                SetInDesignerTexts();
                InitializeAdSize();
            }

            if (!DesignMode.DesignModeEnabled)
                ChangeSize();
        }

        /// <summary>
        /// In the designer the markers get a green fill and the warning text is shown in white. At
        /// run time both are made transparent, so the layout stays the same but nothing shows.
        /// </summary>
        private void DetermineCheckMarkerVisibility()
        {
            if (DesignMode.DesignModeEnabled)
            {
                (visibilityCheckMarker1 as Border).Background = new SolidColorBrush(Color.FromArgb(255, 54, 106, 54));
                (visibilityCheckMarker2 as Border).Background = new SolidColorBrush(Color.FromArgb(255, 54, 106, 54));
                (visibilityCheckMarker3 as Border).Background = new SolidColorBrush(Color.FromArgb(255, 54, 106, 54));
                (visibilityCheckMarker4 as Border).Background = new SolidColorBrush(Color.FromArgb(255, 54, 106, 54));
                visibilityCheckWarningText.Visibility = Visibility.Visible;
                visibilityCheckWarningText.Foreground = new SolidColorBrush(Colors.White);
            }
            else
            {
                (visibilityCheckMarker1 as Border).Background = new SolidColorBrush(Colors.Transparent);
                (visibilityCheckMarker2 as Border).Background = new SolidColorBrush(Colors.Transparent);
                (visibilityCheckMarker3 as Border).Background = new SolidColorBrush(Colors.Transparent);
                (visibilityCheckMarker4 as Border).Background = new SolidColorBrush(Colors.Transparent);
                visibilityCheckWarningText.Foreground = new SolidColorBrush(Colors.Transparent);
            }
        }


        private void SetWPScreenInformation()
        {
        }

        /// <summary>
        /// The "as" casts give null for a missing or wrongly typed part. The direct casts for
        /// MirrorAd and DynamicGrid throw instead, and that exception escapes OnApplyTemplate.
        /// </summary>
        private void GetUIElements()
        {
            mainAdPanel = GetTemplateChild("MainAdPanel") as Panel;
            line1 = GetTemplateChild("Line1") as TextBlock;
            line2 = GetTemplateChild("Line2") as TextBlock;
            line3 = GetTemplateChild("Line3") as TextBlock;
            line4 = GetTemplateChild("Line4") as TextBlock;
            visibilityCheckMarker1 = GetTemplateChild("VisibilityCheckMarker1") as FrameworkElement;
            visibilityCheckMarker2 = GetTemplateChild("VisibilityCheckMarker2") as FrameworkElement;
            visibilityCheckMarker3 = GetTemplateChild("VisibilityCheckMarker3") as FrameworkElement;
            visibilityCheckMarker4 = GetTemplateChild("VisibilityCheckMarker4") as FrameworkElement;
            visibilityCheckWarningText = GetTemplateChild("VisibilityCheckWarningText") as TextBlock;
            this.mirrorAd = (Rectangle)GetTemplateChild("MirrorAd");
            this.dynamicGrid = (Grid)GetTemplateChild("DynamicGrid");
            textAdFrame = GetTemplateChild("TextAd") as Border;
            imageAd = GetTemplateChild("ImageAd") as Image;
            imageClose = GetTemplateChild("backImage") as Image;
            RelativeSource relativeSource = new RelativeSource()
            {
                Mode = RelativeSourceMode.TemplatedParent
            };
            // Ties imageClose.Visibility to IsCloseIconEnabled through the converter, so code
            // below only toggles the bool and never sets the icon's Visibility itself.
            Binding binding = new Binding()
            {
                Source = this,
                Path = new PropertyPath("IsCloseIconEnabled"),
                RelativeSource = relativeSource,
                Converter = new BooleanToVisibilityConverter(),
                Mode = BindingMode.TwoWay,
            };

            if (isphone)
            {
                this.imageClose.Width = 35;
            }
            this.imageClose.SetBinding(Image.VisibilityProperty, binding);
        }

        /// <summary>
        /// The main panel's Tapped drives ad clicks and imageClose's Tapped drives closing; the
        /// pointer enter and exit handlers are empty.
        /// </summary>
        private void HookUpToUIElements()
        {
            mainAdPanel.Tapped += OnClickTargetTapped;
            mainAdPanel.PointerEntered += clickTarget_PointerEntered;
            mainAdPanel.PointerExited += clickTarget_PointerExited;
            imageClose.Tapped += imageClose_Tapped;
        }

        /// <summary>
        /// Marking the tap handled stops it from bubbling to any ancestor's Tapped handler, such as
        /// the ad panel's click handler. The control is collapsed even if a subscriber to AdClose
        /// throws.
        /// </summary>
        private void imageClose_Tapped(object sender, Windows.UI.Xaml.Input.TappedRoutedEventArgs e)
        {
            try
            {
                e.Handled = true;
                OnAdClose();
                this.Visibility = Visibility.Collapsed;
            }
            catch
            {
                this.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Copies the file into a DataFolder subfolder under its own name, transcodes it to width
        /// by height with Fant interpolation, writes the result back over the copy, and returns the
        /// copy. The caller then copies that back over its own file.
        /// </summary>
        async private static Task<StorageFile> PictureCustom(StorageFile file, uint width, uint height)
        {
            StorageFolder folder = ApplicationData.Current.LocalFolder;
            var createFolder = await folder.CreateFolderAsync("DataFolder", CreationCollisionOption.OpenIfExists);

            StorageFolder tempFodler = createFolder;

            await tempFodler.CreateFileAsync("temp" + file.FileType, CreationCollisionOption.ReplaceExisting);
            StorageFile tempFile = await file.CopyAsync(tempFodler, file.Name, NameCollisionOption.ReplaceExisting);

            using IRandomAccessStream stream = await tempFile.OpenAsync(FileAccessMode.ReadWrite);
            BitmapDecoder decoder = await BitmapDecoder.CreateAsync(stream);

            using var memStream = new InMemoryRandomAccessStream();
            var encoder = await BitmapEncoder.CreateForTranscodingAsync(memStream, decoder);

            encoder.BitmapTransform.ScaledWidth = width;
            encoder.BitmapTransform.ScaledHeight = height;
            encoder.BitmapTransform.InterpolationMode = BitmapInterpolationMode.Fant;
            encoder.IsThumbnailGenerated = true;

            try
            {
                await encoder.FlushAsync();
            }
            catch (Exception err)
            {
                // For this one HResult, thumbnail generation is turned off and the flush is
                // retried below; any other failure is rethrown.
                if (err.HResult == unchecked((int)0x88982F81))
                {
                    encoder.IsThumbnailGenerated = false;
                }
                else
                {
                    throw err;
                }
            }

            if (!encoder.IsThumbnailGenerated)
            {
                await encoder.FlushAsync();
            }

            // The file stream is truncated to zero before the copy, so bytes left from a larger
            // original cannot follow the shorter scaled image.
            memStream.Seek(0);
            stream.Seek(0);
            stream.Size = 0;
            await RandomAccessStream.CopyAsync(memStream, stream);

            stream.Dispose();
            memStream.Dispose();

            return tempFile;
        }

        /// <summary>
        /// Pay type "1" with NeedChecked asks first, and only the dialog's first command reaches
        /// HandleAdClick. Pay type "1" without the check, and pay type "3", click at once. In all
        /// these cases only extension types "1" and "2" act. Any other pay type opens a fixed web
        /// page instead.
        /// </summary>
        async private void OnClickTargetTapped(object sender, TappedRoutedEventArgs e)
        {
            if (ApplicationKey != null && currentAdInfo != null && Utility.HasNetworkConnection())
            {
                if (currentAdInfo.WpAdPayType == "1")
                {
                    if (currentAdInfo.NeedChecked == true)
                    {
                        if (currentAdInfo.WpExtensionType == "1")
                        {
                            MessageDialog md = new MessageDialog("是否立即前往微软商店下载" + currentAdInfo.WpTitle + "?", "示例广告温馨提示");
                            md.Commands.Add(new UICommand("确定", new UICommandInvokedHandler(this.ClickAdYes)));
                            md.Commands.Add(new UICommand("取消", new UICommandInvokedHandler(this.ShowTextCancel)));
                            await md.ShowAsync();
                        }
                        else if (currentAdInfo.WpExtensionType == "2")
                        {
                            MessageDialog md = new MessageDialog("是否立即访问" + currentAdInfo.WpTitle + "?", "示例广告温馨提示");
                            md.Commands.Add(new UICommand("确定", new UICommandInvokedHandler(this.ClickAdYes)));
                            md.Commands.Add(new UICommand("取消", new UICommandInvokedHandler(this.ShowTextCancel)));
                            await md.ShowAsync();
                        }
                    }
                    else
                    {
                        if (currentAdInfo.WpExtensionType == "1")
                        {
                            HandleAdClick();
                        }
                        else if (currentAdInfo.WpExtensionType == "2")
                        {
                            HandleAdClick();
                        }
                    }
                }
                else if (currentAdInfo.WpAdPayType == "3")
                {
                    if (currentAdInfo.WpExtensionType == "1")
                    {
                        HandleAdClick();

                    }
                    else if (currentAdInfo.WpExtensionType == "2")
                    {
                        HandleAdClick();

                    }
                }
                else
                {
                    actionManager.DisplayWebPage(new Uri("http://wiki.adplatform.example/?cat=7&paged=2"));
                }
            }
        }

        /// <summary>
        /// Handler for the dialog's first command; the second command is handled by ShowTextCancel,
        /// which does nothing.
        /// </summary>
        private void ClickAdYes(IUICommand command)
        {
            HandleAdClick();
        }

        private void ShowTextCancel(IUICommand command)
        {
        }

        private void clickTarget_PointerExited(object sender, PointerRoutedEventArgs e)
        {
        }

        private void clickTarget_PointerEntered(object sender, PointerRoutedEventArgs e)
        {
        }

        /// <summary>
        /// Reports the click through networkManager.AdClick and keeps the result in clickresult for
        /// OnAdClick. It then opens the store for extension "1" or a web page for "2". Errors while
        /// opening are swallowed, but they come after the click was already reported.
        /// </summary>
        async private void HandleAdClick()
        {
            if (currentAdInfo != null)
            {
                clickresult = await networkManager.AdClick(currentAdInfo, ApplicationKey, AdType);
                OnAdClick();
                try
                {
                    if (!string.IsNullOrEmpty(currentAdInfo.WpExtensionType) && currentAdInfo.WpExtensionType == "1")
                    {
                        actionManager.DisplayStore(currentAdInfo.WpAdUri);
                    }
                    else if (!string.IsNullOrEmpty(currentAdInfo.WpExtensionType) && currentAdInfo.WpExtensionType == "2")
                    {
                        // Appends the application key and the value of Utility.GetMacIP as extra
                        // query parameters, each joined with '&', to the ad's URI.
                        actionManager.DisplayWebPage(new Uri(currentAdInfo.WpAdUri + "&Jump_AppKey=" + ApplicationKey + "&Jump_DeviceID=" + Utility.GetMacIP()));
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// clickresult is cleared only when there are subscribers; otherwise it stays until
        /// HandleAdClick overwrites it.
        /// </summary>
        private void OnAdClick()
        {
            if (AdClick != null)
            {
                AdClick(this, new AdClickEventArgs(clickresult));
                clickresult = string.Empty;
            }
        }

        private void OnAdLoadingError(Exception error)
        {
            if (AdLoadingError != null)
                AdLoadingError(this, new AdLoadingErrorEventArgs(error));
        }

        /// <summary>
        /// Unwraps the network manager's message and raises this control's AdBackMessage with it.
        /// </summary>
        private void networkManager_AdBackMessage(object sender, AdBackMessageEventArgs e)
        {
            OnAdBackMessage(e.adBackResult);
        }

        private void OnAdBackMessage(string message)
        {
            if (AdBackMessage != null)
                AdBackMessage(this, new AdBackMessageEventArgs(message));
        }

        private void networkManager_ClickLogCompleted(object sender, object e)
        {
        }

        /// <summary>
        /// Turns an image URI into a cached local file and shows it. The cache name is the MD5
        /// string of the full URI plus the URI's last four characters. A file with that name found
        /// in AdImageFolder is used directly; otherwise the image is downloaded into that folder
        /// first. Any failure outside the inner try collapses the control.
        /// </summary>
        async private void networkManager_ImageLoaded(object sender, ImageLoadedEventArgs e)
        {
            try
            {
                // For ".../pic.png" the extension is ".png". For ".../pic.jpeg" it is "jpeg", with
                // no dot, because exactly four characters are taken.
                var ext = e.ImageData.ToString().Substring(e.ImageData.ToString().Length - 4);
                var fileName = MD5.GetMd5String(e.ImageData.ToString()) + ext;

                var imageFile = e.ImageData;

                var folder = await this.storageFolder.CreateFolderAsync("AdImageFolder", CreationCollisionOption.OpenIfExists);
                var file = await folder.GetFilesAsync();
                int i;
                for (i = 0; i < file.Count; i++)
                {
                    if (file[i].Name == fileName)
                    {
                        imageFile = new Uri("ms-appdata:///local/AdImageFolder/" + file[i].Name);
                        break;
                    }
                }
                // The loop leaves i equal to file.Count only when it finishes without a break, so
                // this branch means no cached file matched.
                if (i == file.Count)
                {
                    _httpClient = new Windows.Web.Http.HttpClient();
                    _cts = new CancellationTokenSource();
                    StorageFile storageFile = null;
                    try
                    {
                        // The cancellation token is never cancelled in this method, so the
                        // TaskCanceledException catch below covers cancellation raised by the
                        // request itself.
                        using var httpResponse = await _httpClient.GetAsync(new Uri(imageFile.ToString())).AsTask(_cts.Token);
                        // An error answer is not an image: nothing is cached, so a later load asks again.
                        httpResponse.EnsureSuccessStatusCode();
                        var createFolder = await this.storageFolder.CreateFolderAsync("AdImageFolder", CreationCollisionOption.OpenIfExists);
                        storageFile = await createFolder.CreateFileAsync(fileName, CreationCollisionOption.ReplaceExisting);
                        var transaction = await storageFile.OpenTransactedWriteAsync();
                        using (transaction)
                        {
                            await httpResponse.Content.WriteToStreamAsync(transaction.Stream);
                            await transaction.CommitAsync();
                        }
                        // On a phone, vertical-screen images are rescaled to the window size after
                        // download. The rescaled copy replaces the cached file, so later cache hits
                        // are already scaled.
                        if (this.AdType == AdType.VerticalScreen && this.isphone == true)
                        {
                            await (await PictureCustom(storageFile, (uint)Window.Current.Bounds.Width, (uint)Window.Current.Bounds.Height)).CopyAndReplaceAsync(storageFile);

                        }
                    }
                    catch (TaskCanceledException)
                    {

                    }
                    catch (Exception)
                    {
                        // A file that was not written whole is not kept, so the next load
                        // downloads the image again instead of taking it as cached.
                        if (storageFile != null)
                        {
                            await storageFile.DeleteAsync();
                        }
                    }
                    _httpClient.Dispose();
                    _cts.Dispose();
                    // The local URI is set even when the download failed, because both catch
                    // blocks above swallow errors. The image then points at a missing file.
                    imageFile = new Uri("ms-appdata:///local/AdImageFolder/" + fileName);
                }

                // The BitmapImage is created anew for each ad and kept in bitmapImage, so
                // OnUnloaded can clear the one that is shown.
                this.bitmapImage = new Windows.UI.Xaml.Media.Imaging.BitmapImage();
                this.bitmapImage.UriSource = imageFile;
                this.DisplayImageAd(this.bitmapImage);

                // Only banners animate; the mirror snapshot was captured in
                // networkManager_AdLoaded before the new image replaced the old ad.
                if (this.AdType == AdType.Banner)
                {
                    RunTransitionAnimation();
                }

                // On a phone, full-screen ads hide the close icon for 3000 ms and then show it. If
                // the control changes in the meantime, the icon is still turned back on after the
                // delay.
                if (this.AdType == AdType.VerticalScreen || this.AdType == AdType.Interstitial)
                {
                    if (this.isphone)
                    {
                        this.IsCloseIconEnabled = false;
                        await Task.Delay(3000);
                        this.IsCloseIconEnabled = true;
                    }
                }
            }
            catch
            {
                this.Visibility = Visibility.Collapsed;
            }
        }
        /// <summary>
        /// A null image collapses the control, but the assignments below still run and clear
        /// imageAd.
        /// </summary>
        private void DisplayImageAd(BitmapImage img)
        {
            if (img == null)
                this.Visibility = Visibility.Collapsed;

            this.imageAd.Source = img;
            this.imageAd.Visibility = Visibility.Visible;
            this.textAdFrame.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Forwards the error to subscribers and hides the control, so a failed request shows
        /// nothing.
        /// </summary>
        private void networkManager_AdLoadingError(object sender, AdLoadingErrorEventArgs e)
        {
            this.OnAdLoadingError(e.Error);
            this.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// The mirror snapshot is taken before currentAdInfo changes, so it shows the old ad for
        /// the slide-out. A null WpReqId means a text ad shown at once. Anything else asks for the
        /// image, which comes back through networkManager_ImageLoaded.
        /// </summary>
        async private void networkManager_AdLoaded(object sender, AdLoadedEventArgs e)
        {
            try
            {
                await this.CreateMirror();
                if (e == null)
                {
                    OnAdLoadingError(new Exception("Something unexpected has occured"));
                }
                else if (e.NewAd == null)
                {
                    OnAdLoadingError(new Exception("Something unexpected has occured"));
                }
                else
                {
                    currentAdInfo = e.NewAd;
                    if (currentAdInfo.WpReqId == null)
                    {
                        DisplayTextAd();
                        RunTransitionAnimation();
                        IsCloseIconEnabled = true;
                    }
                    else
                    {
                        networkManager.LoadAdImage(currentAdInfo);
                    }

                }
            }
            catch
            {
                this.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Does nothing until the template is applied, because it depends on line1. line1 falls
        /// back to a fixed label only for an empty title, not a null one. line3 and line4 both
        /// repeat the title.
        /// </summary>
        private void DisplayTextAd()
        {
            if (this.line1 != null && this.currentAdInfo != null)
            {
                this.line1.Text = currentAdInfo.WpTitle == string.Empty ? "广告错误" : currentAdInfo.WpTitle;
                this.line2.Text = currentAdInfo.WpContent;
                this.line3.Text = currentAdInfo.WpTitle;
                this.line4.Text = currentAdInfo.WpTitle;
                this.imageAd.Visibility = Visibility.Collapsed;
                this.textAdFrame.Visibility = Visibility.Visible;
                this.textAdFrame.Background = new SolidColorBrush(Colors.Black);
            }
        }

        /// <summary>
        /// Fills the text ad with sample texts for the designer and does nothing at run time.
        /// </summary>
        private void SetInDesignerTexts()
        {
            if (DesignMode.DesignModeEnabled)
            {
                line1.Text = "示例广告平台";
                line2.Text = "adplatform.example";
                line3.Text = "提升你的应用";
                line4.Text = "FREE!!!";
                textAdFrame.BorderThickness = new Thickness(1);
                textAdFrame.Background = new SolidColorBrush(Colors.Black);
            }
        }

        /// <summary>
        /// When the helper gives no image, the template's own source for the close icon stays.
        /// </summary>
        async private Task SetCloseImage()
        {
            var image = await CloseImageHelper.GetImage();
            if (image != null)
                this.imageClose.Source = image;
        }

        /// <summary>
        /// A null mirrorImageBrush, whether from a missing grid or a failed render, makes
        /// RunTransitionAnimation skip the animation entirely.
        /// </summary>
        async private Task CreateMirror()
        {
            try
            {
                if (this.dynamicGrid != null)
                {
                    var img = await GetMirrorImage();
                    if (img != null)
                    {
                        var brush = new ImageBrush();
                        brush.ImageSource = img;
                        this.mirrorImageBrush = brush;
                    }
                    else
                        this.mirrorImageBrush = null;
                }
                else
                    this.mirrorImageBrush = null;
            }
            catch
            {
                this.mirrorImageBrush = null;
            }
        }

        /// <summary>
        /// Renders dynamicGrid into a bitmap at its current size; any failure, such as an
        /// unrendered grid, returns null.
        /// </summary>
        async private Task<RenderTargetBitmap> GetMirrorImage()
        {
            try
            {
                RenderTargetBitmap renderBitmap = new RenderTargetBitmap();
                await renderBitmap.RenderAsync(this.dynamicGrid);
                return renderBitmap;
            }
            catch
            {
                return null;
            }
        }

        private void ShowTextAnimation()
        {
            // Uses the "TextAdAnimation" storyboard from the template and starts it.
            Storyboard storyboard
                  = GetTemplateChild("TextAdAnimation") as Storyboard;

            storyboard.Begin();
        }

        /// <summary>
        /// Stopping the storyboard releases its hold on TranslateY after the show animation. The
        /// text frame is then given a 1-pixel border.
        /// </summary>
        private void ShowStoryboardCompleted(object sender, object e)
        {
            (sender as Storyboard).Stop();
            if (this.textAdFrame != null)
            {
                this.textAdFrame.BorderThickness = new Thickness(1);
            }
        }

        /// <summary>
        /// The old ad's snapshot fills mirrorAd while both animations start together. The grid
        /// drops in from above as the mirror drops out below, both over 2 seconds. The property
        /// path works only when each element's RenderTransform is a CompositeTransform.
        /// </summary>
        private void RunTransitionAnimation()
        {
            if (mirrorImageBrush != null)
            {
                try
                {
                    if (this.mirrorImageBrush != null)
                    {
                        this.mirrorAd.Fill = this.mirrorImageBrush;
                        this.RunShowAnimation();
                        this.RunHideAnimation();
                    }
                }
                catch
                { }
            }
        }

        /// <summary>
        /// With Height 80, the grid moves from -80 to 0 over 2 seconds. BackEase with EaseInOut
        /// overshoots slightly at both ends.
        /// </summary>
        private void RunShowAnimation()
        {
            try
            {
                // KeyFrames of TranslateY from -this.Height to 0
                EasingDoubleKeyFrame yKeyFrame1 = new EasingDoubleKeyFrame();
                yKeyFrame1.KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(0));
                yKeyFrame1.Value = -this.Height;  // Translating up

                EasingDoubleKeyFrame yKeyFrame2 = new EasingDoubleKeyFrame();
                yKeyFrame2.KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromSeconds(2));
                yKeyFrame2.Value = 0;
                BackEase bker = new BackEase();
                bker.EasingMode = EasingMode.EaseInOut;
                yKeyFrame2.EasingFunction = bker;
                DoubleAnimationUsingKeyFrames kframes = new DoubleAnimationUsingKeyFrames();
                kframes.KeyFrames.Add(yKeyFrame1);
                kframes.KeyFrames.Add(yKeyFrame2);

                Storyboard sboard = new Storyboard();
                Storyboard.SetTarget(sboard, this.dynamicGrid);
                Storyboard.SetTargetProperty(sboard, "(UIElement.RenderTransform).(CompositeTransform.TranslateY)");
                sboard.Children.Add(kframes);
                sboard.Completed += ShowStoryboardCompleted;
                sboard.Begin();
            }
            catch
            { }
        }

        /// <summary>
        /// With Height 80, the mirror moves from 0 to 80. It has no Completed handler, so the
        /// default HoldEnd keeps it offset until the next run starts it again from 0.
        /// </summary>
        private void RunHideAnimation()
        {
            try
            {
                // KeyFrames of TranslateY from 0 to this.Height
                EasingDoubleKeyFrame yKeyFrame1 = new EasingDoubleKeyFrame();
                yKeyFrame1.KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(0));
                yKeyFrame1.Value = 0;

                EasingDoubleKeyFrame yKeyFrame2 = new EasingDoubleKeyFrame();
                yKeyFrame2.KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromSeconds(2));
                yKeyFrame2.Value = this.Height;

                BackEase bker = new BackEase();
                bker.EasingMode = EasingMode.EaseInOut;
                yKeyFrame2.EasingFunction = bker;
                DoubleAnimationUsingKeyFrames kframes = new DoubleAnimationUsingKeyFrames();
                kframes.KeyFrames.Add(yKeyFrame1);
                kframes.KeyFrames.Add(yKeyFrame2);

                Storyboard sboard = new Storyboard();
                Storyboard.SetTarget(sboard, this.mirrorAd);
                Storyboard.SetTargetProperty(sboard, "(UIElement.RenderTransform).(CompositeTransform.TranslateY)");
                sboard.Children.Add(kframes);
                sboard.Begin();
            }
            catch
            { }
        }

        /// <summary>
        /// Collapses the control, binds the "Vi" attached property to its own Visibility, then sets
        /// it back to Visible. That change goes through the binding, reaches OnVisibilityChanged,
        /// and causes the first LoadNewAd.
        /// </summary>
        private void OnLoadedCore()
        {
            try
            {
                if (!DesignMode.DesignModeEnabled)
                {
                    Visibility = Visibility.Collapsed;
                    Binding bind = new Binding()
                    {
                        Path = new PropertyPath("Visibility"),
                        Source = this
                    };
                    DependencyProperty property = DependencyProperty.RegisterAttached("Vi", typeof(Visibility), typeof(AdControl), new PropertyMetadata(null, new PropertyChangedCallback(OnVisibilityChanged)));
                    this.SetBinding(property, bind);
                    Visibility = Visibility.Visible;
                }


                // Without a network the control collapses and returns before the timer starts; the
                // collapse also reaches the visibility handler.
                if (!Utility.HasNetworkConnection())
                {
                    this.IsCloseIconEnabled = false;
                    Visibility = Visibility.Collapsed;
                    return;
                }
                if (!DesignMode.DesignModeEnabled)
                {
                    // Assigns the key straight into AdsInfo.Current, without the one-key check in
                    // OnApplicationKeyPropertyChanged.
                    AdsInfo.Current.AdType = this.AdType;
                    AdsInfo.Current.ApplicationKey = this.ApplicationKey;

                    if (AdsInfo.Current.AdType == AdType.VerticalScreen || AdsInfo.Current.AdType == AdType.Interstitial)
                    {
                        if (isphone == true)
                            IsCloseIconEnabled = false;
                    }

                    // The interval is read again here because XAML values for RefreshInterval
                    // arrive after the constructor set the timer.
                    if (this.loadingTimer != null)
                    {
                        this.loadingTimer.Interval = TimeSpan.FromSeconds(this.RefreshInterval);
                        this.loadingTimer.Start();
                    }
                }
            }

            catch
            {

            }
        }

        /// <summary>
        /// A collapsed control stops refreshing. A visible one clears its image, restarts the timer
        /// so the next tick is a full interval away, and loads an ad at once if there is a network.
        /// Any failure collapses the control.
        /// </summary>
        private void OnVisibilityChangedCore()
        {
            try
            {
                if (!DesignMode.DesignModeEnabled && this.loadingTimer != null)
                {
                    if (Visibility == Windows.UI.Xaml.Visibility.Collapsed)
                    {

                        if (loadingTimer.IsEnabled)
                            loadingTimer.Stop();
                    }
                    else
                    {

                        if (this.AdType == AdType.VerticalScreen || this.AdType == AdType.Interstitial)
                        {
                            if (isphone == true)
                                IsCloseIconEnabled = false;
                        }

                        if (imageAd != null) imageAd.Source = null;

                        if (loadingTimer.IsEnabled)
                            loadingTimer.Stop();

                        if (Utility.HasNetworkConnection())
                        {
                            loadingTimer.Start();
                            LoadNewAd();
                        }
                    }
                }
            }
            catch
            {
                this.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Requests only at run time and while visible. The result arrives later through the
        /// network manager's AdLoaded or AdLoadingError.
        /// </summary>
        private void LoadNewAd()
        {
            if (!DesignMode.DesignModeEnabled && Visibility == Visibility.Visible)
            {
                networkManager.LoadNewAd(ApplicationKey, this.AdType);
            }
        }

        /// <summary>
        /// Set by HandleAdClick from networkManager.AdClick and passed to AdClick subscribers.
        /// </summary>
        private string clickresult;
    }
}
