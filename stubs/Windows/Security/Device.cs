// Stand-in for the phone platform: device information and display scale.
namespace Windows.Security.ExchangeActiveSyncProvisioning
{
    public sealed class EasClientDeviceInformation
    {
        /// <summary>
        /// A fixed identifier, the same on every machine that runs this stub, whereas the platform
        /// gives each device its own.
        /// </summary>
        public global::System.Guid Id { get; } = new global::System.Guid("6d4f0e2a-6b57-4c1e-9a51-2b1f4c3d5e6f");
        public string FriendlyName { get; } = global::System.Environment.MachineName;
        public string OperatingSystem { get; } = "WindowsPhone";
        public string SystemFirmwareVersion { get; } = "";
        public string SystemHardwareVersion { get; } = "";
        public string SystemManufacturer { get; } = "Stand-in";
        public string SystemProductName { get; } = "Headless phone";
        public string SystemSku { get; } = "HEADLESS";
    }
}

namespace Windows.Graphics.Display
{
    public sealed class DisplayInformation
    {
        public static DisplayInformation GetForCurrentView()
        {
            return new DisplayInformation();
        }

        public double RawPixelsPerViewPixel
        {
            // This stub always gives 1.5, whatever the screen, whereas the platform reports the
            // scale of the actual display.
            get { return 1.5; }
        }
    }
}

namespace Windows.UI.ViewManagement
{
    using global::System.Threading.Tasks;
    using global::System;
    using Windows.Foundation;

    public enum ApplicationViewOrientation
    {
        Landscape = 0,
        Portrait = 1,
    }

    public sealed class ApplicationView
    {
        public static ApplicationView GetForCurrentView()
        {
            return new ApplicationView();
        }

        public ApplicationViewOrientation Orientation
        {
            // This stub always gives Portrait, whereas the platform follows the device's current
            // orientation.
            get { return ApplicationViewOrientation.Portrait; }
        }
    }

    public sealed class StatusBar
    {
        private static readonly StatusBar current = new StatusBar();

        public static StatusBar GetForCurrentView()
        {
            return current;
        }

        public Windows.UI.Color? BackgroundColor { get; set; }

        public Windows.UI.Color? ForegroundColor { get; set; }

        public double BackgroundOpacity { get; set; }

        public IAsyncAction HideAsync()
        {
            return Task.CompletedTask.AsAsyncAction();
        }

        public IAsyncAction ShowAsync()
        {
            return Task.CompletedTask.AsAsyncAction();
        }

        public StatusBarProgressIndicator ProgressIndicator { get; } = new StatusBarProgressIndicator();
    }

    public sealed class StatusBarProgressIndicator
    {
        public double? ProgressValue { get; set; }

        public IAsyncAction HideAsync()
        {
            return Task.CompletedTask.AsAsyncAction();
        }

        public IAsyncAction ShowAsync()
        {
            return Task.CompletedTask.AsAsyncAction();
        }
    }
}
