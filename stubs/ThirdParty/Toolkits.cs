// Stand-ins for the Coding4Fun toolkit (toasts and prompts print their message), the
// WinRTXamlToolkit members the app calls (JsonSerialization writes real JSON files) and
// Brain.Animate (animations end at once).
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
    public class WatermarkTextBox : TextBox
    {
        public object Watermark { get; set; }
        public string WatermarkText { get; set; }
    }
}

namespace WinRTXamlToolkit.Converters
{
    public class BooleanToVisibilityConverter : IValueConverter
    {
        public bool IsReversed { get; set; }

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
}

namespace Brain.Animate
{
    public abstract class AnimationDefinition { }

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
