// Stand-in for the phone platform: the UI-thread timer. Its ticks run on the app's UI thread, and
// end when that app ends.
using System;
using System.Threading;
using System.Threading.Tasks;
using Windows.UI.Core;

namespace Windows.UI.Xaml
{
    public class DispatcherTimer
    {
        private Timer timer;
        private TimeSpan interval;

        /// <summary>A new interval re-arms a running timer.</summary>
        public TimeSpan Interval
        {
            get { return interval; }
            set
            {
                interval = value;
                if (IsEnabled)
                {
                    Start();
                }
            }
        }

        public bool IsEnabled
        {
            get { return timer != null; }
        }

        public event EventHandler<object> Tick;

        public void Start()
        {
            Stop();
            var period = Interval <= TimeSpan.Zero ? TimeSpan.FromMilliseconds(1) : Interval;
            // The timer ticks on the UI thread it was started on, and ends with that app.
            var app = CoreDispatcher.Current.UiThread;
            Timer current = null;
            SendOrPostCallback tick = s =>
            {
                // A late tick of a stopped timer is dropped.
                if (timer == current)
                {
                    Tick?.Invoke(this, null);
                }
            };
            current = new Timer(state =>
            {
                if (app != null)
                {
                    app.Post(tick, null);
                }
                else
                {
                    CoreDispatcher.Current.Run(() => { tick(null); return Task.CompletedTask; });
                }
            }, null, Timeout.InfiniteTimeSpan, Timeout.InfiniteTimeSpan);
            timer = current;
            current.Change(period, period);
        }

        public void Stop()
        {
            timer?.Dispose();
            timer = null;
        }
    }
}
