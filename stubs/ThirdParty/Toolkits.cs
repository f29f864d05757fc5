// Stand-ins for the Coding4Fun toolkit (toasts and prompts print their message), the
// WinRTXamlToolkit members the app calls (JsonSerialization writes real JSON files; the image
// button, image extensions and converters its XAML type information names) and Brain.Animate
// (animations end at once).
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;

namespace Coding4Fun.Toolkit.Controls
{
    public enum PopUpResult
    {
        Ok,
        Cancelled,
        NoResponse,
        UserDismissed,
    }

    public class PopUpEventArgs<T, TPopUpResult> : EventArgs
    {
        public T Result { get; set; }
        public TPopUpResult PopUpResult { get; set; }
        public Exception Error { get; set; }
    }

    public abstract class PopUp<T, TPopUpResult> : Control
    {
        public string Title { get; set; }
        public string Message { get; set; }

        public event EventHandler<PopUpEventArgs<T, TPopUpResult>> Completed;

        protected void OnCompleted(PopUpEventArgs<T, TPopUpResult> e)
        {
            Completed?.Invoke(this, e);
        }
    }

    public class ToastPrompt : PopUp<string, PopUpResult>
    {
        public ImageSource ImageSource { get; set; }

        /// <summary>Prints the toast's message; it closes at once, as if timed out.</summary>
        public void Show()
        {
            Console.WriteLine("toast: " + Title + " " + Message);
            OnCompleted(new PopUpEventArgs<string, PopUpResult> { PopUpResult = PopUpResult.NoResponse });
        }
    }

    public class InputPrompt : PopUp<string, PopUpResult>
    {
        public string Value { get; set; }
        public InputScope InputScope { get; set; }
        public List<Button> ActionPopUpButtons { get; } = new List<Button> { new Button(), new Button() };

        /// <summary>Prints the prompt and answers OK with its current value.</summary>
        public void Show()
        {
            Console.WriteLine("prompt: " + Title + " " + Message);
            OnCompleted(new PopUpEventArgs<string, PopUpResult> { Result = Value, PopUpResult = PopUpResult.Ok });
        }
    }
}

namespace WinRTXamlToolkit.IO.Serialization
{
    /// <summary>Objects kept as JSON files (DataContractJsonSerializer), in the local folder unless one is given.</summary>
    public static class JsonSerialization
    {
        public static async Task SerializeAsJson<T>(T objectToSave, string fileName, StorageFolder folder, CreationCollisionOption options)
        {
            folder = folder ?? ApplicationData.Current.LocalFolder;
            var file = await folder.CreateFileAsync(fileName, options);
            using (var stream = File.Create(file.Path))
            {
                new DataContractJsonSerializer(typeof(T)).WriteObject(stream, objectToSave);
            }
        }

        public static async Task<T> LoadFromJsonFile<T>(string fileName, StorageFolder folder)
        {
            folder = folder ?? ApplicationData.Current.LocalFolder;
            var file = await folder.GetFileAsync(fileName);
            using (var stream = File.OpenRead(file.Path))
            {
                return (T)new DataContractJsonSerializer(typeof(T)).ReadObject(stream);
            }
        }
    }
}

namespace WinRTXamlToolkit.Controls
{
    /// <summary>
    /// WatermarkText is only stored in this stub and nothing shows it, unlike the toolkit's box,
    /// which shows the text while the box is empty.
    /// </summary>
    public class WatermarkTextBox : TextBox
    {
        public string WatermarkText { get; set; }
    }

    /// <summary>A button drawn with an image per state; an address given for a state loads its image.</summary>
    public class ImageButton : Button
    {
        private Uri normalStateImageUriSource;
        private Uri hoverStateImageUriSource;
        private Uri pressedStateImageUriSource;
        private Uri disabledStateImageUriSource;

        public ImageSource NormalStateImageSource { get; set; }
        public ImageSource PressedStateImageSource { get; set; }
        public ImageSource HoverStateImageSource { get; set; }
        public ImageSource DisabledStateImageSource { get; set; }
        public Stretch Stretch { get; set; } = Stretch.None;
        /// <summary>
        /// RecyclePressedStateImageForHover, GenerateMissingImages and the lighten and grayscale
        /// amounts are kept but never read here, so no state image is reused or generated, unlike
        /// the toolkit's button, which can derive the missing hover, pressed and disabled images
        /// from the normal one.
        /// </summary>
        public bool RecyclePressedStateImageForHover { get; set; }
        public bool GenerateMissingImages { get; set; }
        public double GeneratedHoverStateLightenAmount { get; set; } = 0.25;
        public double GeneratedPressedStateLightenAmount { get; set; } = 0.5;
        public double GeneratedDisabledStateGrayscaleAmount { get; set; } = 1;

        public Uri NormalStateImageUriSource
        {
            get { return normalStateImageUriSource; }
            set { normalStateImageUriSource = value; NormalStateImageSource = value == null ? null : new BitmapImage(value); }
        }

        public Uri HoverStateImageUriSource
        {
            get { return hoverStateImageUriSource; }
            set { hoverStateImageUriSource = value; HoverStateImageSource = value == null ? null : new BitmapImage(value); }
        }

        public Uri PressedStateImageUriSource
        {
            get { return pressedStateImageUriSource; }
            set { pressedStateImageUriSource = value; PressedStateImageSource = value == null ? null : new BitmapImage(value); }
        }

        public Uri DisabledStateImageUriSource
        {
            get { return disabledStateImageUriSource; }
            set { disabledStateImageUriSource = value; DisabledStateImageSource = value == null ? null : new BitmapImage(value); }
        }
    }
}

namespace WinRTXamlToolkit.Controls.Extensions
{
    public enum ImageLoadedTransitionTypes { FadeIn, SlideUp, SlideLeft, SlideDown, SlideRight, Random }

    /// <summary>Runs an image's fade-in once it has loaded; nothing is drawn, so there is nothing to fade.</summary>
    public class FadeInOnLoadedHandler
    {
    }

    /// <summary>Attached properties of an image: its source by address and how it appears once loaded.</summary>
    public static class ImageExtensions
    {
        /// <summary>
        /// FadeInOnLoaded and the transition type are stored with no change callback in this stub,
        /// so setting them changes nothing, unlike the toolkit, where they make the image appear
        /// with the chosen transition once it has loaded.
        /// </summary>
        public static readonly DependencyProperty FadeInOnLoadedProperty = DependencyProperty.RegisterAttached("FadeInOnLoaded", typeof(bool), typeof(ImageExtensions), new PropertyMetadata(false));
        public static readonly DependencyProperty ImageLoadedTransitionTypeProperty = DependencyProperty.RegisterAttached("ImageLoadedTransitionType", typeof(ImageLoadedTransitionTypes), typeof(ImageExtensions), new PropertyMetadata(ImageLoadedTransitionTypes.FadeIn));
        public static readonly DependencyProperty FadeInOnLoadedHandlerProperty = DependencyProperty.RegisterAttached("FadeInOnLoadedHandler", typeof(FadeInOnLoadedHandler), typeof(ImageExtensions), new PropertyMetadata(null));
        public static readonly DependencyProperty SourceProperty = DependencyProperty.RegisterAttached("Source", typeof(string), typeof(ImageExtensions), new PropertyMetadata(null, OnSourceChanged));
        public static readonly DependencyProperty CustomSourceProperty = DependencyProperty.RegisterAttached("CustomSource", typeof(string), typeof(ImageExtensions), new PropertyMetadata(null, OnSourceChanged));

        public static bool GetFadeInOnLoaded(DependencyObject d) { return (bool)d.GetValue(FadeInOnLoadedProperty); }
        public static void SetFadeInOnLoaded(DependencyObject d, bool value) { d.SetValue(FadeInOnLoadedProperty, value); }
        public static ImageLoadedTransitionTypes GetImageLoadedTransitionType(DependencyObject d) { return (ImageLoadedTransitionTypes)d.GetValue(ImageLoadedTransitionTypeProperty); }
        public static void SetImageLoadedTransitionType(DependencyObject d, ImageLoadedTransitionTypes value) { d.SetValue(ImageLoadedTransitionTypeProperty, value); }
        public static FadeInOnLoadedHandler GetFadeInOnLoadedHandler(DependencyObject d) { return (FadeInOnLoadedHandler)d.GetValue(FadeInOnLoadedHandlerProperty); }
        public static void SetFadeInOnLoadedHandler(DependencyObject d, FadeInOnLoadedHandler value) { d.SetValue(FadeInOnLoadedHandlerProperty, value); }
        public static string GetSource(DependencyObject d) { return (string)d.GetValue(SourceProperty); }
        public static void SetSource(DependencyObject d, string value) { d.SetValue(SourceProperty, value); }
        public static string GetCustomSource(DependencyObject d) { return (string)d.GetValue(CustomSourceProperty); }
        public static void SetCustomSource(DependencyObject d, string value) { d.SetValue(CustomSourceProperty, value); }

        private static void OnSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var image = d as Image;
            var address = e.NewValue as string;
            if (image != null)
            {
                image.Source = string.IsNullOrEmpty(address) ? null : new BitmapImage(new Uri(address, UriKind.RelativeOrAbsolute));
            }
        }
    }
}

namespace WinRTXamlToolkit.Converters
{
    public class BooleanToVisibilityConverter : IValueConverter
    {
        public bool IsReversed { get; set; }

        /// <summary>The same setting as IsReversed.</summary>
        public bool IsInversed
        {
            get { return IsReversed; }
            set { IsReversed = value; }
        }

        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var visible = value is bool && (bool)value;
            return visible ^ IsReversed ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return (value is Visibility && (Visibility)value == Visibility.Visible) ^ IsReversed;
        }
    }

    /// <summary>Visible for the value TrueIsVisible names (true by default); null is never visible.</summary>
    public class NullableBoolToVisibilityConverter : IValueConverter
    {
        public bool IsReversed { get; set; }
        public bool TrueIsVisible { get; set; } = true;

        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var visible = value is bool && (bool)value == TrueIsVisible;
            return visible ^ IsReversed ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return ((value is Visibility && (Visibility)value == Visibility.Visible) ^ IsReversed) == TrueIsVisible;
        }
    }
}

namespace Brain.Animate
{
    public abstract class AnimationDefinition
    {
        public double Delay { get; set; }
        public double Duration { get; set; } = 0.5;
        public double PauseBefore { get; set; }
        public double PauseAfter { get; set; }
        public double SpeedRatio { get; set; } = 1;
        public double RepeatCount { get; set; } = 1;
        public double RepeatDuration { get; set; }
        public bool AutoReverse { get; set; }
        public bool Forever { get; set; }
        public bool OpacityFromZero { get; set; }
    }

    public class BounceInLeftAnimation : AnimationDefinition
    {
        public double Distance { get; set; } = 200;
        public double Amplitude { get; set; } = 0.3;
    }

    public class BounceInRightAnimation : AnimationDefinition
    {
        public double Distance { get; set; } = 200;
        public double Amplitude { get; set; } = 0.3;
    }

    public class BounceInUpAnimation : AnimationDefinition
    {
        public double Distance { get; set; } = 200;
        public double Amplitude { get; set; } = 0.3;
    }

    public class PulseAnimation : AnimationDefinition
    {
        public double MaxScale { get; set; } = 1.1;
    }

    public class ShakeAnimation : AnimationDefinition
    {
        public double DistanceX { get; set; } = 10;
        public double DistanceY { get; set; }
    }

    /// <summary>Attached animations of an element: Open runs when it loads, Close when it unloads.</summary>
    public class AnimationTrigger
    {
        public static readonly DependencyProperty OpenProperty = DependencyProperty.RegisterAttached("Open", typeof(AnimationDefinition), typeof(AnimationTrigger), new PropertyMetadata(null, OnOpenChanged));
        public static readonly DependencyProperty IdleProperty = DependencyProperty.RegisterAttached("Idle", typeof(AnimationDefinition), typeof(AnimationTrigger), new PropertyMetadata(null));
        public static readonly DependencyProperty CloseProperty = DependencyProperty.RegisterAttached("Close", typeof(AnimationDefinition), typeof(AnimationTrigger), new PropertyMetadata(null, OnCloseChanged));

        public static AnimationDefinition GetOpen(FrameworkElement element) { return (AnimationDefinition)element.GetValue(OpenProperty); }
        public static void SetOpen(FrameworkElement element, AnimationDefinition value) { element.SetValue(OpenProperty, value); }
        public static AnimationDefinition GetIdle(FrameworkElement element) { return (AnimationDefinition)element.GetValue(IdleProperty); }
        public static void SetIdle(FrameworkElement element, AnimationDefinition value) { element.SetValue(IdleProperty, value); }
        public static AnimationDefinition GetClose(FrameworkElement element) { return (AnimationDefinition)element.GetValue(CloseProperty); }
        public static void SetClose(FrameworkElement element, AnimationDefinition value) { element.SetValue(CloseProperty, value); }

        private static void OnOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var element = (FrameworkElement)d;
            if (e.OldValue == null)
            {
                element.Loaded += (s, args) => Run(element, GetOpen(element));
            }
        }

        private static void OnCloseChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var element = (FrameworkElement)d;
            if (e.OldValue == null)
            {
                element.Unloaded += (s, args) => Run(element, GetClose(element));
            }
        }

        private static void Run(FrameworkElement element, AnimationDefinition animation)
        {
            if (animation != null)
            {
                var ignored = element.AnimateAsync(animation);
            }
        }
    }

    public class FadeInUpAnimation : AnimationDefinition { }

    public class FadeOutDownAnimation : AnimationDefinition { }

    public class FadeInDownAnimation : AnimationDefinition { }

    public class FadeOutUpAnimation : AnimationDefinition { }

    /// <summary>Nothing is drawn: an animation ends at once with the element's final visibility.</summary>
    public static class AnimationExtensions
    {
        public static Task AnimateAsync(this FrameworkElement element, AnimationDefinition animation)
        {
            element.Opacity = animation is FadeOutDownAnimation || animation is FadeOutUpAnimation ? 0 : 1;
            return Task.CompletedTask;
        }
    }
}
