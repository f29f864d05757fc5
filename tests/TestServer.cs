using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BrileRen.Tests
{
    /// <summary>
    /// Starts the replacement server once on a free loopback port, points every request at it,
    /// and gives each test run its own app-data folder.
    /// </summary>
    public static class TestServer
    {
        private static readonly Lazy<string> url = new Lazy<string>(Start);

        public static string Url => url.Value;

        private static string Start()
        {
            Environment.SetEnvironmentVariable("WINRT_APPDATA", Path.Combine(Path.GetTempPath(), "brileren-tests-" + Guid.NewGuid().ToString("N")));
            var app = StubServer.Server.Create(new[] { "--urls", "http://127.0.0.1:0" });
            app.StartAsync().GetAwaiter().GetResult();
            var address = app.Urls.First();
            System.Net.Http.HttpClient.DefaultProxy = new WebProxy(address);
            WebRequest.DefaultWebProxy = new WebProxy(address);
            // The ElviRix library's https root is pointed at the server (it has no TLS).
            Environment.SetEnvironmentVariable("ELVIRIX_AD_ROOT", "http://" + StubServer.ElviRixHost.Host);
            return address;
        }

        public static void Use()
        {
            _ = Url;
        }
    }
}
