/*
 * Handles the share and comment buttons of the article detail page view model. Each of the three
 * share handlers yields, closes the share panel, then builds a message from CurrentArticleListItem
 * (title, abstract, share URL) and passes it to the WeChat, QQ or Weibo SDK. Failures are reported
 * through the UIService toast. The comment handler only switches which side panels are visible.
 * The share handlers read CurrentArticleListItem, which must be set when a share runs.
 */
using System;
using System.Reactive;
using System.Reactive.Disposables;
using System.Threading.Tasks;
using MVVMSidekick.EventRouting;
using MVVMSidekick.Utilities;
using MVVMSidekick.Views;
using MVVMSidekick.ViewModels;
using MVVMSidekick.Reactive;
using MVVMSidekick.Commands;

using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Input;
using System.Reactive.Linq;
using System.Diagnostics;
using System.Runtime.Serialization;
using BrileRen.UAP.Toutiao.Utilities;
using MVVMSidekick.Services;
using BrileRen.UAP.Toutiao.Service;
using System.IO;
using System.Net.Http;
using BrileRen.UAP.Toutiao.Models.Dto;
using Newtonsoft.Json;
using AutoMapper;
using System.ComponentModel;
using Windows.UI.Popups;
using Windows.Storage;
using Windows.ApplicationModel.DataTransfer;
using Windows.Graphics.Imaging;
using Windows.Storage.Streams;
using Windows.UI;
using MicroMsg.sdk;
using Windows.UI.Core;
using BrileRen.UAP.Common;
using UmengSocialSDK;
using WinRTXamlToolkit.Controls;

namespace BrileRen.UAP.Toutiao.Views.ViewModels
{
    public partial class ArticleDetailPage_Model : ViewModelBase<ArticleDetailPage_Model>
    {
        /// <summary>
        /// 微信
        /// </summary>
        async Task ExecuteShareByWeixinAsync(EventPattern<EventCommandEventArgs> e)
        {
            var vm = this;
            await TaskExHelper.Yield();
            // The panel is closed before any message is built, so it stays hidden even if the
            // share later fails.
            vm.IsShowSharePanel = false;

            // Only WXException is caught here; any other exception from these steps leaves the
            // method without a toast.
            try
            {
                // Scene defaults to 0. The command parameter "1" selects scene 1 and "2" selects
                // scene 2; any other text keeps 0.
                int scene = 0;

                var tag = e.EventArgs.Parameter.ToString();
                if (tag == "1")
                {
                    scene = 1;
                }
                else if (tag == "2")
                {
                    scene = 2;
                }

                var webPage = new WXWebpageMessage();
                webPage.Title = vm.CurrentArticleListItem.Title ?? string.Empty;
                webPage.Description = vm.CurrentArticleListItem.Abstract ?? string.Empty;
                webPage.WebpageUrl = vm.CurrentArticleListItem.ShareUrl;
                // The thumbnail is the packaged store logo read into bytes, the same image the QQ
                // share uses.
                webPage.ThumbData = await SingletonProvider<FileHelper>.Instance.ConvertLocalFileToByteArray(@"Assets\StoreLogo.scale-240.png");

                // The request pairs the webpage message with the chosen scene and is sent through
                // the API object created for the app id.
                var req = new SendMessageToWX.Req(webPage, scene);

                var api = WXAPIFactory.CreateWXAPI("YOUR_WECHAT_APP_ID");

                api.SendReq(req, "wechat");
            }
            catch (WXException wex)
            {
                Debug.WriteLine(wex.Message);
                ServiceLocator.Instance.Resolve<UIService>().ShowToastPrompt("8-(", "分享失败！请稍后重试");
            }
        }

        /// <summary>
        /// QQ好友
        /// </summary>
        async Task ExecuteShareByQQAsync(EventPattern<EventCommandEventArgs> e)
        {
            var vm = this;
            await TaskExHelper.Yield();
            vm.IsShowSharePanel = false;

            var qqShareModel = new ConnectQQSDK.ShareToQQDefaultModel();
            qqShareModel.KeyType = ConnectQQSDK.ShareToQQKeyType.QQ;
            qqShareModel.Title = vm.CurrentArticleListItem.Title ?? string.Empty;
            qqShareModel.TargetUrl = vm.CurrentArticleListItem.ShareUrl;
            // A null abstract becomes empty. An abstract over 50 characters is cut to its first 40
            // plus "...", so a 60-character abstract yields 43 characters. One of 50 or fewer
            // passes unchanged.
            if (vm.CurrentArticleListItem.Abstract == null)
            {
                qqShareModel.Summary = string.Empty;
            }
            else if (vm.CurrentArticleListItem.Abstract.Length > 50)
            {
                qqShareModel.Summary = vm.CurrentArticleListItem.Abstract.Substring(0, 40) + "...";
            }
            else
            {
                qqShareModel.Summary = vm.CurrentArticleListItem.Abstract;
            }

            // The image is read before the try block, so a failure while loading it does not
            // produce the failure toast.
            qqShareModel.ImageData = await SingletonProvider<FileHelper>.Instance.ConvertLocalFileToByteArray(@"Assets\StoreLogo.scale-240.png");

            try
            {
                await ConnectQQSDK.QQSDK.Instance.ShareToQQ(qqShareModel);
            }
            catch (Exception wex)
            {
                Debug.WriteLine(wex.Message);
                ServiceLocator.Instance.Resolve<UIService>().ShowToastPrompt("8-(", "分享失败！请稍后重试");
            }
        }

        /// <summary>
        /// 微博
        /// </summary>
        async Task ExecuteShareByWeiboAsync(EventPattern<EventCommandEventArgs> e)
        {
            var vm = this;
            await TaskExHelper.Yield();
            vm.IsShowSharePanel = false;

            try
            {
                UmengLink umengLink = new UmengLink();
                umengLink.Url = vm.CurrentArticleListItem.ShareUrl;
                umengLink.Type = UmengSocialSDK.LinkType.Article;
                umengLink.Title = vm.CurrentArticleListItem.Title;
                // The post text embeds the app tag between hash marks and the article title in
                // book-title marks.
                umengLink.Text = string.Format("分享来自#{0}#的文章：《{1}》", "今日头条WP", vm.CurrentArticleListItem.Title);

                UmengClient weiboClient = new UmengSocialSDK.SinaWeiboClient("YOUR_UMENG_APP_KEY");

                await weiboClient.ShareLinkAsync(umengLink, true);
                // The success toast appears only after ShareLinkAsync completes without throwing.
                ServiceLocator.Instance.Resolve<UIService>().ShowToastPrompt("8-)", "分享成功！");
            }
            catch (Exception wex)
            {
                Debug.WriteLine(wex.Message);
                ServiceLocator.Instance.Resolve<UIService>().ShowToastPrompt("8-(", "分享失败！");
            }
        }

        /// <summary>
        /// 点击评论小图标  
        /// </summary>
        async Task CmdCommentHandle_click(EventPattern<EventCommandEventArgs> e)
        {
            var vm = this;
            await TaskExHelper.Yield();
            // Comments toggle on each click, while the images view and share panel are always
            // closed, so this handler never leaves either of them open.
            vm.IsShowComments = !vm.IsShowComments;
            vm.IsShowImages = false;
            vm.IsShowSharePanel = false;
        }


    }
}
