// Stand-in for the phone platform: pages and the frame that navigates between them.
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.UI.Xaml.Navigation;

namespace Windows.UI.Xaml.Controls
{
    public class Page : UserControl
    {
        public Frame Frame { get; internal set; }
        public NavigationCacheMode NavigationCacheMode { get; set; }
        public AppBar BottomAppBar { get; set; }

        protected internal virtual void OnNavigatedTo(NavigationEventArgs e) { }
        protected internal virtual void OnNavigatedFrom(NavigationEventArgs e) { }
        protected internal virtual void OnNavigatingFrom(NavigatingCancelEventArgs e) { }
    }

    /// <summary>
    /// Navigate creates the page (or takes the cached one), makes it the content and calls
    /// OnNavigatedFrom / OnNavigatedTo; GoBack returns to the entry on the back stack.
    /// </summary>
    public class Frame : ContentControl
    {
        private readonly Dictionary<Type, Page> cache = new Dictionary<Type, Page>();

        public IList<PageStackEntry> BackStack { get; } = new List<PageStackEntry>();

        public bool CanGoBack
        {
            get { return BackStack.Count > 0; }
        }

        public Type SourcePageType { get; private set; }

        private object CurrentParameter { get; set; }

        public event NavigatedEventHandler Navigated;

        public bool Navigate(Type sourcePageType)
        {
            return Navigate(sourcePageType, null);
        }

        public bool Navigate(Type sourcePageType, object parameter)
        {
            if (SourcePageType != null)
            {
                BackStack.Add(new PageStackEntry(SourcePageType, CurrentParameter));
            }
            Show(sourcePageType, parameter, NavigationMode.New);
            return true;
        }

        public void GoBack()
        {
            if (!CanGoBack)
            {
                return;
            }
            var entry = BackStack.Last();
            // The page being left is not put on a forward stack, so GoBack cannot be undone. The
            // platform's GoBack adds that page to ForwardStack.
            BackStack.RemoveAt(BackStack.Count - 1);
            Show(entry.SourcePageType, entry.Parameter, NavigationMode.Back);
        }

        private void Show(Type sourcePageType, object parameter, NavigationMode mode)
        {
            var old = Content as Page;
            Page page;
            if (!cache.TryGetValue(sourcePageType, out page))
            {
                page = (Page)Activator.CreateInstance(sourcePageType);
            }
            // Required and Enabled are treated alike, with no limit on how many pages are kept. On
            // the platform, Enabled pages are kept only up to the frame's CacheSize.
            if (page.NavigationCacheMode != NavigationCacheMode.Disabled)
            {
                cache[sourcePageType] = page;
            }
            page.Frame = this;
            var args = new NavigationEventArgs(page, parameter, sourcePageType, mode);
            if (old != null)
            {
                // The Cancel flag that OnNavigatingFrom can set is never read, so the navigation
                // always goes ahead and Navigate always returns true. On the platform, a cancel
                // there stops the navigation and Navigate returns false.
                old.OnNavigatingFrom(new NavigatingCancelEventArgs(sourcePageType, parameter, mode));
                old.OnNavigatedFrom(args);
            }
            SourcePageType = sourcePageType;
            CurrentParameter = parameter;
            DeferLoaded = true;
            Content = page;
            DeferLoaded = false;
            page.OnNavigatedTo(args);
            if (IsLoadedInTree)
            {
                page.RaiseLoaded();
            }
            Navigated?.Invoke(this, args);
        }
    }
}

namespace Windows.UI.Xaml.Navigation
{
    public enum NavigationMode
    {
        New = 0,
        Back = 1,
        Forward = 2,
        Refresh = 3,
    }

    public enum NavigationCacheMode
    {
        Disabled = 0,
        Required = 1,
        Enabled = 2,
    }

    public sealed class NavigationEventArgs
    {
        internal NavigationEventArgs(object content, object parameter, Type sourcePageType, NavigationMode mode)
        {
            Content = content;
            Parameter = parameter;
            SourcePageType = sourcePageType;
            NavigationMode = mode;
        }

        public object Content { get; private set; }
        public object Parameter { get; private set; }
        public Type SourcePageType { get; private set; }
        public NavigationMode NavigationMode { get; private set; }
    }

    public sealed class NavigatingCancelEventArgs
    {
        internal NavigatingCancelEventArgs(Type sourcePageType, object parameter, NavigationMode mode)
        {
            SourcePageType = sourcePageType;
            Parameter = parameter;
            NavigationMode = mode;
        }

        public bool Cancel { get; set; }
        public Type SourcePageType { get; private set; }
        public object Parameter { get; private set; }
        public NavigationMode NavigationMode { get; private set; }
    }

    public delegate void NavigatedEventHandler(object sender, NavigationEventArgs e);

    public sealed class PageStackEntry
    {
        public PageStackEntry(Type sourcePageType, object parameter)
        {
            SourcePageType = sourcePageType;
            Parameter = parameter;
        }

        public Type SourcePageType { get; private set; }
        public object Parameter { get; private set; }
    }
}
