/*
 * Calls the shared library directly, without launching the app: the web API service and the HTTP
 * helper against the test server, the address and form builders, the app-config service, the paged
 * collection, the settings store and the timestamp converter. xUnit builds a new instance for each
 * test, so the constructor points the process at the test server before every test. The service
 * and the helper come from SingletonProvider, so the tests use one instance of each.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using BrileRen.UAP.Common;
using BrileRen.UAP.Common.Data;
using BrileRen.UAP.Common.Models.Dto;
using BrileRen.UAP.Common.Service;
using BrileRen.UAP.Common.Utilities;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Windows.UI.Xaml;
using Xunit;

namespace BrileRen.Tests
{
    /// <summary>Jobs C1 to C5: the shared library.</summary>
    public class CommonTests
    {
        public CommonTests()
        {
            // Runs before each test, so every call below reaches the test server.
            TestServer.Use();
        }

        private static WebApiService Api => SingletonProvider<WebApiService>.Instance;

        private static HttpClientHelper Helper => SingletonProvider<HttpClientHelper>.Instance;

        [Fact]
        public async Task C1_GetParsesTheReply_AndAFailedCallGivesAnEmptyObject()
        {
            var reply = await Api.GetAsync<DtoResponseItem<List<DtoAppItem>>>("http://www.appconfig.example/AppConfig/api/App/GetAppList?type=0");
            // The app list keeps the order the host sends, not a sorted one.
            Assert.True(reply.IsSuccess);
            Assert.Equal(new[] { "9nblggh0002", "9nblggh0001", "9nblggh0003" }, reply.Item.Select(a => a.Id));

            // An unknown path fails on the server.
            var failed = await Api.GetAsync<DtoResponseItem<List<DtoAppItem>>>("http://www.appconfig.example/AppConfig/api/NoSuchPath");
            Assert.NotNull(failed);
            // The service turns the failure into a default object with IsSuccess false and no
            // Item, instead of null or an exception.
            Assert.False(failed.IsSuccess);
            Assert.Null(failed.Item);

            // The helper's own answer: a failed call is null, not an empty body; the headers given go out.
            Assert.Null(await Helper.CreateHttpClient().GetAsync("http://www.appconfig.example/AppConfig/api/NoSuchPath"));
            // The helper sends the headers it is given, so this Cookie carries a session and user
            // info answers success.
            var signedIn = await Helper.CreateHttpClient().GetAsync("http://ic.snssdk.com/2/user/info/", new Dictionary<string, string> { { "Cookie", "sessionid=c1-session" } });
            Assert.Equal("success", (string)JObject.Parse(signedIn)["message"]);
        }

        [Fact]
        public async Task C1_PostJsonSendsTheBody_EachRegistrationGetsNewIds()
        {
            var body = "{\"magic_tag\":\"ss_app_log\",\"header\":{\"aid\":13}}";
            var uri = new Uri("http://log.snssdk.com/service/2/app_log_config/");
            var first = await Api.PostJsonAsync<JObject>(uri, body);
            // The second call passes an empty header dictionary.
            var second = await Api.PostJsonAsync<JObject>(uri, body, new Dictionary<string, string>());
            Assert.Equal("success", (string)first["message"]);
            // The log host registers each call as a new device, so two posts of the same body get
            // different device_ids.
            Assert.NotEqual((string)first["device_id"], (string)second["device_id"]);

            var refused = await Api.PostJsonAsync<JObject>(uri, "{\"magic_tag\":\"other\"}");
            // A body the host refuses gives an empty JObject from the service, but null from the
            // two helper methods, for both a string and an object body.
            Assert.Empty(refused);
            Assert.Null(await Helper.CreateHttpClient().PostJsonStringAndGetStringAsync(uri, "{\"magic_tag\":\"other\"}"));
            Assert.Null(await Helper.CreateHttpClient().PostJsonAndGetStringAsync(uri, new { magic_tag = "other" }));
        }

        [Fact]
        public async Task C1_PostFormSendsTheCookies()
        {
            var uri = new Uri("http://isub.snssdk.com/2/pgc/like/");
            var content = ApiHelper.CreatePostContent().AddPostParam("media_id", "5551");
            // The install_id cookie is sent with an empty value alongside the session.
            var cookies = new Dictionary<string, string> { { "sessionid", "c1-session" }, { "install_id", "" } };

            // The cookies are set for the given domain, so the host sees the session and records
            // the subscription under c1-session.
            var reply = await Api.PostFormUrlEncodedAsync<JObject>(uri, content, cookies, ".snssdk.com");
            Assert.Equal("success", (string)reply["message"]);
            Assert.Contains("5551", StubServer.IsubHost.Subscriptions["c1-session"]);

            // Without cookies there is no session, and the host answers error.
            var anonymous = await Api.PostFormUrlEncodedAsync<JObject>(uri, content);
            Assert.Equal("error", (string)anonymous["message"]);

            var missing = new Uri("http://isub.snssdk.com/2/no/such/path/");
            // A missing path gives null from both the content overload and the raw-string overload
            // of the form post.
            Assert.Null(await Helper.CreateHttpClient().PostFormUrlEncodedAsync(missing, content));
            Assert.Null(await Helper.CreateHttpClient().PostFormUrlEncodedAsync(missing, "media_id=5551"));
        }

        [Fact]
        public void C2_AddressesAreBuiltInCallOrder()
        {
            // Paths and query parameters are added in call order, and the space in "a b" is
            // encoded as %20.
            var uri = ApiHelper.CreateUri("http://ic.snssdk.com/2").AddPath("/article/city/").AddQueryParam("iid", "1").AddQueryParam("keyword", "a b");
            Assert.Equal("http://ic.snssdk.com/2/article/city/?iid=1&keyword=a%20b", uri.Uri.AbsoluteUri);

            var content = ApiHelper.CreatePostContent().AddPostParam("a", "1").AddPostParam("a", "2");
            // A repeated key is kept twice, in the order it was added, not overwritten.
            Assert.Equal(new[] { "a=1", "a=2" }, content.Select(p => p.Key + "=" + p.Value));
        }

        [Fact]
        public async Task C3_AppListAndLatestNoticeComeFromTheAppConfigHost()
        {
            var apps = await AppConfigService.Instance.GetAppList();
            Assert.Equal(new[] { "每日一句", "天气通", "记账本" }, apps.Select(a => a.Name));

            var notice = await AppConfigService.Instance.GetLatestNotice("toutiao");
            // Of the app's notices, n2 is the latest, and its time is read as the host wrote it.
            Assert.Equal("n2", notice.NoticeId);
            Assert.Equal(new DateTime(2015, 4, 3, 8, 0, 0), notice.PublishedTime);

            // An unknown app name gives null instead of an empty notice.
            Assert.Null(await AppConfigService.Instance.GetLatestNotice("nosuchapp"));
        }

        [Fact]
        public async Task C4_PagesLoadUntilAnEmptyPage_InitStartsOver()
        {
            // Each load takes the next page from the queue and ignores the requested count of 20.
            var pages = new Queue<int[]>(new[] { new[] { 1, 2 }, new[] { 3 }, new int[0], new[] { 9 } });
            var list = new IncrementalLoadingCollection<int>(async count => pages.Dequeue());

            await list.LoadMoreItemsAsync(20);
            // The second page holds one item, so the load reports a count of 1 and more items are
            // still expected.
            var result = await list.LoadMoreItemsAsync(20);
            Assert.Equal(1u, result.Count);
            Assert.True(list.HasMoreItems);
            await list.LoadMoreItemsAsync(20);
            // The empty third page ends the loading.
            Assert.False(list.HasMoreItems);
            Assert.Equal(new[] { 1, 2, 3 }, list);

            // Init clears the items and turns HasMoreItems back on, so the next load starts over
            // and takes the queue's next page, [9].
            list.Init();
            Assert.Empty(list);
            Assert.True(list.HasMoreItems);
            await list.LoadMoreItemsAsync(20);
            Assert.Equal(new[] { 9 }, list);
        }

        private class Stamped
        {
            /// <summary>
            /// The converter maps between the DateTime and a Unix timestamp in the JSON.
            /// </summary>
            [JsonConverter(typeof(TimestampDateTimeConverter))]
            public DateTime Time { get; set; }
        }

        [Fact]
        public void C5_SettingsPersistAndTimestampsRoundTrip()
        {
            // The current app-data folder is saved so that it can be restored for the app
            // session's later tests.
            var shared = Environment.GetEnvironmentVariable("WINRT_APPDATA");
            var folder = Path.Combine(Path.GetTempPath(), "brileren-c5-" + Guid.NewGuid().ToString("N"));
            try
            {
                // Settings are read from the folder WINRT_APPDATA names at the time of each read.
                Environment.SetEnvironmentVariable("WINRT_APPDATA", folder);
                var settings = CommonAppSettings.Instance;
                var clicked = new DateTime(2015, 6, 1, 10, 30, 0);
                settings.CurrentTheme = ElementTheme.Dark;
                settings.IsEnableAd = false;
                settings.AdClickDateTime = clicked;

                Environment.SetEnvironmentVariable("WINRT_APPDATA", folder + "-other");
                // Another folder holds none of these values, so the defaults come back: the
                // Default theme and double back to exit turned on.
                Assert.Equal(ElementTheme.Default, settings.CurrentTheme);
                Assert.True(settings.IsEnableDoubleBackKeyPressToExit);
                Environment.SetEnvironmentVariable("WINRT_APPDATA", folder);
                // Returning to the first folder brings the stored values back, including the ad
                // click time.
                Assert.Equal(ElementTheme.Dark, settings.CurrentTheme);
                Assert.False(settings.IsEnableAd);
                Assert.Equal(clicked, settings.AdClickDateTime);
            }
            finally
            {
                // Restored even if an assertion fails, so later tests keep the app's folder.
                Environment.SetEnvironmentVariable("WINRT_APPDATA", shared);
            }

            var fromNumber = JsonConvert.DeserializeObject<Stamped>("{\"Time\":1435708800}");
            // The converter accepts the timestamp both as a JSON number and as a string, and both
            // give the same time.
            var fromString = JsonConvert.DeserializeObject<Stamped>("{\"Time\":\"1435708800\"}");
            // The seconds are read as UTC, so the result is a DateTime of kind Utc.
            Assert.Equal(new DateTime(2015, 7, 1, 0, 0, 0, DateTimeKind.Utc), fromNumber.Time);
            Assert.Equal(fromNumber.Time, fromString.Time);
            // Converting back gives the same seconds, both from the parsed value and from
            // ConvertTimestampToDateTime.
            Assert.Equal(1435708800, fromNumber.Time.ConvertDateTimeToTimestamp());
            Assert.Equal(1435708800, DateTimeHelper.ConvertTimestampToDateTime(1435708800).ConvertDateTimeToTimestamp());
            // Serializing writes the timestamp back out, not a date string.
            Assert.Contains("1435708800", JsonConvert.SerializeObject(fromNumber));
        }
    }
}
