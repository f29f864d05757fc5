/*
 * Gives the size of an ad by its type. Banners take the window width and a sixth of it as height,
 * interstitials a fixed 280 by 280, and vertical-screen ads the whole window. Any other type gets
 * an empty size.
 */
using LorveRio.Models;
using System;
using Windows.Foundation;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace LorveRio.Core
{
    class AdSizeToSizeConverter
    {
        static Size GetDeviceSize()
        {
            // Window.Current is only available on a UI thread.
            var display = Window.Current.Bounds;

            var orientation = ApplicationView.GetForCurrentView().Orientation;

            return new Size { Width = display.Width, Height = display.Height };
        }

        public static Size Convert(AdType adType)
        {
            var size = new Size();
            switch (adType)
            {
                case AdType.Banner:
                    size = GetDeviceSize();
                    // For example, a window 480 wide gives a banner of 480 by 80.
                    size.Height= size.Width / 6;
                    break;
                case AdType.Interstitial:
                    size.Width = 280;
                    size.Height = 280;
                    break;
                case AdType.VerticalScreen:
                    size = GetDeviceSize();
                    break;
            }


            return size;
        }
    }
}
