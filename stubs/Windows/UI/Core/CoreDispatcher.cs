// Stand-in for the phone platform: the dispatcher. There is no UI thread: a handler runs at once
// on the caller's thread.
using System;
using System.Threading.Tasks;
using Windows.Foundation;

namespace Windows.UI.Core
{
    public delegate void DispatchedHandler();

    public enum CoreDispatcherPriority
    {
        Idle = -2,
        Low = -1,
        Normal = 0,
        High = 1,
    }

    public sealed class CoreDispatcher
    {
        internal static CoreDispatcher Current { get; } = new CoreDispatcher();

        public bool HasThreadAccess
        {
            get { return true; }
        }

        public IAsyncAction RunAsync(CoreDispatcherPriority priority, DispatchedHandler agileCallback)
        {
            try
            {
                agileCallback();
                return Task.CompletedTask.AsAsyncAction();
            }
            catch (Exception ex)
            {
                return Task.FromException(ex).AsAsyncAction();
            }
        }
    }

    public sealed class CoreWindow
    {
        internal static CoreWindow Current { get; } = new CoreWindow();

        public CoreDispatcher Dispatcher
        {
            get { return CoreDispatcher.Current; }
        }

        public static CoreWindow GetForCurrentThread()
        {
            return Current;
        }
    }
}
