// Stand-in for the phone platform: the app package, sharing and e-mail. The share UI and e-mail
// compose print what they were given.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Storage;

namespace Windows.ApplicationModel
{
    public struct PackageVersion
    {
        public ushort Major;
        public ushort Minor;
        public ushort Build;
        public ushort Revision;
    }

    public sealed class PackageId
    {
        public PackageVersion Version
        {
            get
            {
                // The package is the app's: its assembly's version.
                var version = Windows.UI.Xaml.Application.Current?.GetType().Assembly.GetName().Version ?? new Version(1, 0, 0, 0);
                return new PackageVersion { Major = (ushort)version.Major, Minor = (ushort)version.Minor, Build = (ushort)Math.Max(0, version.Build), Revision = (ushort)Math.Max(0, version.Revision) };
            }
        }
    }

    public sealed class Package
    {
        public static Package Current { get; } = new Package();

        public PackageId Id { get; } = new PackageId();

        public StorageFolder InstalledLocation
        {
            get { return StorageFolder.At(AppContext.BaseDirectory); }
        }
    }
}

namespace Windows.ApplicationModel.DataTransfer
{
    public sealed class DataPackagePropertySet
    {
        public string Title { get; set; }
        public string Description { get; set; }
    }

    public sealed class DataPackage
    {
        public DataPackagePropertySet Properties { get; } = new DataPackagePropertySet();
        internal Uri WebLink { get; private set; }

        public void SetWebLink(Uri value) { WebLink = value; }
    }

    public sealed class DataRequest
    {
        public DataPackage Data { get; set; } = new DataPackage();
    }

    public sealed class DataRequestedEventArgs
    {
        public DataRequest Request { get; } = new DataRequest();
    }

    public sealed class DataTransferManager
    {
        private static readonly DataTransferManager current = new DataTransferManager();

        public event TypedEventHandler<DataTransferManager, DataRequestedEventArgs> DataRequested;

        public static DataTransferManager GetForCurrentView()
        {
            return current;
        }

        /// <summary>Asks the app for its data and prints what would be shared.</summary>
        public static void ShowShareUI()
        {
            var args = new DataRequestedEventArgs();
            current.DataRequested?.Invoke(current, args);
            var data = args.Request.Data;
            Console.WriteLine("share: " + data.Properties.Title + " | " + data.Properties.Description + " | " + data.WebLink);
        }
    }
}

namespace Windows.ApplicationModel.Email
{
    public sealed class EmailRecipient
    {
        public EmailRecipient(string address, string name)
        {
            Address = address;
            Name = name;
        }

        public string Address { get; set; }
        public string Name { get; set; }
    }

    public sealed class EmailMessage
    {
        public string Subject { get; set; }
        public string Body { get; set; }
        public IList<EmailRecipient> To { get; } = new List<EmailRecipient>();
    }

    public static class EmailManager
    {
        public static IAsyncAction ShowComposeNewEmailAsync(EmailMessage message)
        {
            // Only the recipients' addresses and the subject are printed, and the body and
            // recipient names are ignored, whereas the platform opens a compose window filled with
            // all of them.
            Console.WriteLine("email: " + string.Join(",", message.To.ConvertAll(r => r.Address)) + " | " + message.Subject);
            return Task.CompletedTask.AsAsyncAction();
        }

        private static List<string> ConvertAll(this IList<EmailRecipient> list, Func<EmailRecipient, string> f)
        {
            var result = new List<string>();
            foreach (var item in list) { result.Add(f(item)); }
            return result;
        }
    }
}
