using System.IO;
using System.Linq;
using BrileRen.UAP.Common;
using BrileRen.UAP.Toutiao;
using BrileRen.UAP.Toutiao.Service;
using BrileRen.UAP.Toutiao.Utilities;
using MVVMSidekick.Services;
using Windows.Storage;
using Windows.UI.Xaml;
using Xunit;

namespace BrileRen.Tests
{
    /// <summary>Jobs A1 to A10: the main page.</summary>
    public class MainPageTests
    {
        [Fact]
        public void A1_LaunchRegistersTheDeviceAndShowsMainPage()
        {
            var main = AppSession.Launch();

            Assert.IsType<MainPage>(AppSession.Frame.Content);
            Assert.True(main.IsLoaded);
            Assert.Contains(AppSettings.Instance.DeviceID, StubServer.LogHost.DeviceIds);
            Assert.False(string.IsNullOrEmpty(AppSettings.Instance.InstallID));
            Assert.Equal(AppSettings.Instance.InstallID, ServiceLocator.Instance.Resolve<ApiService>().Cookies["install_id"]);
            Assert.Equal(6, SingletonProvider<ThemeHelper>.Instance.FlatUIColorCount);
            Assert.NotNull(Application.Current.Resources["FontAwesomeFontFamily"]);
        }

        [Fact]
        public void A2_ChannelsComeFromTheDefaultsAndTheServer()
        {
            var main = AppSession.Launch();

            Assert.Equal(new[] { "推荐", "热点", "社会", "娱乐", "数码", "段子", "美女" }, main.UserCategoryItemList.Select(c => c.CurrentCategoryItem.Name));
            var all = main.AllCategoryItemList.Select(c => c.Category).ToList();
            Assert.Equal(9, all.Count);
            Assert.DoesNotContain("news_collect", all);
            Assert.DoesNotContain("中国好声音", all);
            Assert.Equal(AppSession.UserCity, main.AllCategoryItemList.Single(c => c.Category == "news_local").Name);
            Assert.Equal(new[] { "news_tech", "news_local", "news_sports" }, main.NoSelectedCategoryItemList.Select(c => c.Category));
            var local = ApplicationData.Current.LocalFolder.Path;
            Assert.True(File.Exists(Path.Combine(local, "UserCategoryItemList4.dat")));
            Assert.Contains("news_sports", File.ReadAllText(Path.Combine(local, "CategoryItemList4.dat")));
        }
    }
}
