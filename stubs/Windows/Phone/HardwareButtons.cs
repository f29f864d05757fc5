// Stand-in for the phone platform: the hardware Back button. PressBack is the device side (a
// user pressing Back); when no page handles the press, the frame goes back, else the app is left.
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Windows.Phone.UI.Input
{
    public sealed class BackPressedEventArgs
    {
        public bool Handled { get; set; }
    }

    public static class HardwareButtons
    {
        public static event EventHandler<BackPressedEventArgs> BackPressed;

        /// <summary>A new launch starts with no handlers (the phone starts a new process).</summary>
        internal static void Reset()
        {
            BackPressed = null;
        }

        /// <summary>The device side: a user presses Back (handled on the UI thread).</summary>
        public static void PressBack()
        {
            Windows.UI.Core.CoreDispatcher.Current.RunFromDevice(Press);
        }

        private static void Press()
        {
            var args = new BackPressedEventArgs();
            BackPressed?.Invoke(null, args);
            if (args.Handled)
            {
                return;
            }
            var frame = Window.Current?.Content as Frame;
            if (frame != null && frame.CanGoBack)
            {
                frame.GoBack();
            }
            else
            {
                Application.Current?.Exit();
            }
        }
    }
}
