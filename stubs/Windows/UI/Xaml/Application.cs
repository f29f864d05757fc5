// Stand-in for the phone platform: the application and its window. Application.Start launches
// the app as the phone does and returns when Application.Exit() is called.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Windows.ApplicationModel.Activation;
using Windows.Foundation;
using Windows.UI.Core;

namespace Windows.UI.Xaml
{
    public enum ApplicationTheme
    {
        Light = 0,
        Dark = 1,
    }

    public delegate void ApplicationInitializationCallback(ApplicationInitializationCallbackParams p);

    public sealed class ApplicationInitializationCallbackParams { }

    public class Application
    {
        private ResourceDictionary resources;

        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }

        public ApplicationTheme RequestedTheme { get; set; }

        public ResourceDictionary Resources
        {
            get { return resources ?? (resources = new ResourceDictionary()); }
            set { resources = value; }
        }


        /// <summary>
        /// Launches the app as the phone does: the calling thread becomes the UI thread, which
        /// creates the app through the callback and calls OnLaunched; returns when Exit is called.
        /// </summary>
        public static void Start(ApplicationInitializationCallback callback)
        {
            Phone.UI.Input.HardwareButtons.Reset();
            Window.Current = new Window();
            CoreDispatcher.Current.RunLoop(() =>
            {
                callback(new ApplicationInitializationCallbackParams());
                Current.OnLaunched(new LaunchActivatedEventArgs());
            });
        }

        public void Exit()
        {
            CoreDispatcher.Current.Stop();
        }

        protected virtual void OnLaunched(LaunchActivatedEventArgs args) { }

        /// <summary>Reads a .xaml file into the given component (ms-appx:/// is the app's output folder).</summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            Markup.XamlLoader.LoadInto(component, resourceLocator);
        }

        /// <summary>
        /// The location argument is ignored in this stub, so both overloads read the file the same
        /// way; on the platform it tells whether the component is an application one or a nested
        /// one.
        /// </summary>
        public static void LoadComponent(object component, Uri resourceLocator, Controls.Primitives.ComponentResourceLocation componentResourceLocation)
        {
            Markup.XamlLoader.LoadInto(component, resourceLocator);
        }
    }

    public sealed class Window
    {
        private UIElement content;

        public static Window Current { get; internal set; } = new Window();

        /// <summary>
        /// A fixed 480 by 800 in this stub, unlike the platform, where Bounds follows the window's
        /// actual size.
        /// </summary>
        public Rect Bounds { get; } = new Rect(0, 0, 480, 800);

        public CoreDispatcher Dispatcher
        {
            get { return CoreDispatcher.Current; }
        }

        public CoreWindow CoreWindow
        {
            get { return CoreWindow.Current; }
        }

        public UIElement Content
        {
            get { return content; }
            set
            {
                var old = content as FrameworkElement;
                content = value;
                old?.RaiseUnloaded();
                (content as FrameworkElement)?.RaiseLoaded();
            }
        }

        /// <summary>
        /// Does nothing in this stub; on the platform Activate brings the window to the foreground
        /// and dismisses the splash screen.
        /// </summary>
        public void Activate() { }
    }

    public class ResourceDictionary : IDictionary<object, object>
    {
        private readonly Dictionary<object, object> items = new Dictionary<object, object>();
        private Uri source;

        public IList<ResourceDictionary> MergedDictionaries { get; } = new List<ResourceDictionary>();

        /// <summary>Setting the source reads the dictionary's .xaml file.</summary>
        public Uri Source
        {
            get { return source; }
            set
            {
                source = value;
                Markup.XamlLoader.LoadInto(this, value);
            }
        }

        public object this[object key]
        {
            get
            {
                object value;
                if (items.TryGetValue(key, out value))
                {
                    return value;
                }
                foreach (var merged in MergedDictionaries.Reverse())
                {
                    if (merged.TryGetValue(key, out value))
                    {
                        return value;
                    }
                }
                return null;
            }
            set { items[key] = value; }
        }

        public bool TryGetValue(object key, out object value)
        {
            value = this[key];
            return value != null || items.ContainsKey(key);
        }

        public bool ContainsKey(object key) { return items.ContainsKey(key) || MergedDictionaries.Any(m => m.ContainsKey(key)); }
        public void Add(object key, object value) { items.Add(key, value); }
        public bool Remove(object key) { return items.Remove(key); }
        public ICollection<object> Keys { get { return items.Keys; } }
        public ICollection<object> Values { get { return items.Values; } }
        public int Count { get { return items.Count; } }
        public bool IsReadOnly { get { return false; } }
        public void Add(KeyValuePair<object, object> item) { items.Add(item.Key, item.Value); }
        public void Clear() { items.Clear(); }
        public bool Contains(KeyValuePair<object, object> item) { return items.Contains(item); }
        public void CopyTo(KeyValuePair<object, object>[] array, int arrayIndex) { ((ICollection<KeyValuePair<object, object>>)items).CopyTo(array, arrayIndex); }
        public bool Remove(KeyValuePair<object, object> item) { return items.Remove(item.Key); }
        public IEnumerator<KeyValuePair<object, object>> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    [Markup.ContentProperty(Name = "Setters")]
    public sealed class Style
    {
        public Style() { }
        public Style(Type targetType) { TargetType = targetType; }
        public Type TargetType { get; set; }
        public IList<Setter> Setters { get; } = new List<Setter>();
    }

    public sealed class Setter
    {
        public DependencyProperty Property { get; set; }
        public object Value { get; set; }
    }

    /// <summary>A template keeps its XAML and creates its content on demand.</summary>
    public class FrameworkTemplate : DependencyObject
    {
        internal Func<object> Factory { get; set; }

        internal object CreateContent()
        {
            return Factory?.Invoke();
        }
    }

    public class DataTemplate : FrameworkTemplate
    {
        public DependencyObject LoadContent()
        {
            return CreateContent() as DependencyObject;
        }
    }
}

namespace Windows.UI.Xaml.Markup
{
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class ContentPropertyAttribute : Attribute
    {
        public string Name;
    }
}

namespace Windows.ApplicationModel.Activation
{
    public class LaunchActivatedEventArgs
    {
        public string Arguments { get; internal set; } = "";
    }
}
