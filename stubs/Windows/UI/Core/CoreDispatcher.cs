// Stand-in for the phone platform: the dispatcher of the app's UI thread. Application.Start runs
// that thread's loop; work posted to it (and the app's awaits on it) runs there one at a time.
using System;
using System.Collections.Concurrent;
using System.Threading;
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

        private UiContext context;

        public bool HasThreadAccess
        {
            get { return context == null || SynchronizationContext.Current == context; }
        }

        /// <summary>The running app's UI thread, when called on it (else null).</summary>
        internal SynchronizationContext UiThread
        {
            get { return context != null && SynchronizationContext.Current == context ? context : null; }
        }

        public IAsyncAction RunAsync(CoreDispatcherPriority priority, DispatchedHandler agileCallback)
        {
            return Run(() => { agileCallback(); return Task.CompletedTask; }).AsAsyncAction();
        }

        /// <summary>Runs the work on the UI thread (at once when already there) and tells when it has ended.</summary>
        internal Task Run(Func<Task> work)
        {
            if (HasThreadAccess)
            {
                try
                {
                    return work();
                }
                catch (Exception ex)
                {
                    return Task.FromException(ex);
                }
            }
            var done = new TaskCompletionSource<object>(TaskCreationOptions.RunContinuationsAsynchronously);
            context.Post(state =>
            {
                try
                {
                    work().ContinueWith(t =>
                    {
                        if (t.IsFaulted) { done.SetException(t.Exception.InnerExceptions); }
                        else { done.SetResult(null); }
                    }, TaskContinuationOptions.ExecuteSynchronously);
                }
                catch (Exception ex)
                {
                    done.SetException(ex);
                }
            }, null);
            return done.Task;
        }

        /// <summary>The device side (a user's tap, key press or answer): the action runs on the UI thread, and the caller waits for it.</summary>
        internal void RunFromDevice(Action action)
        {
            Run(() => { action(); return Task.CompletedTask; }).Wait();
        }

        /// <summary>Runs the UI thread's loop on the calling thread until Stop.</summary>
        internal void RunLoop(Action first)
        {
            context = new UiContext();
            SynchronizationContext.SetSynchronizationContext(context);
            context.Post(state => first(), null);
            context.Loop();
        }

        internal void Stop()
        {
            context?.Complete();
        }

        private sealed class UiContext : SynchronizationContext
        {
            private readonly BlockingCollection<Tuple<SendOrPostCallback, object>> queue = new BlockingCollection<Tuple<SendOrPostCallback, object>>();

            public override void Post(SendOrPostCallback d, object state)
            {
                try
                {
                    queue.Add(Tuple.Create(d, state));
                }
                catch (InvalidOperationException)
                {
                    // The app has ended: late work is dropped, as when its process is gone.
                }
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                if (Current == this)
                {
                    d(state);
                    return;
                }
                using (var done = new ManualResetEventSlim())
                {
                    Post(s => { try { d(s); } finally { done.Set(); } }, state);
                    done.Wait();
                }
            }

            public override SynchronizationContext CreateCopy()
            {
                return this;
            }

            public void Loop()
            {
                foreach (var item in queue.GetConsumingEnumerable())
                {
                    try
                    {
                        item.Item1(item.Item2);
                    }
                    catch (Exception ex)
                    {
                        Console.Error.WriteLine("unhandled: " + ex);
                    }
                }
            }

            public void Complete()
            {
                queue.CompleteAdding();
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
