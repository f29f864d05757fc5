/*
 * Carries out four commands of the article detail page: open the article's share link in the
 * system browser, clear the list of freshly posted comments, post a comment through a dialog, and
 * save a tapped image to the Pictures library. Each handler first awaits TaskExHelper.Yield before
 * touching page state. The comment and browser handlers read CurrentArticleListItem, with
 * CurrentArticleItem only as a fallback for the link. Outcomes reach the user through UIService
 * toast prompts.
 */
using BrileRen.UAP.Common;
using BrileRen.UAP.Toutiao.Models;
using BrileRen.UAP.Toutiao.Service;
using BrileRen.UAP.Toutiao.Utilities;
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using WinRTXamlToolkit.Controls;
using MVVMSidekick.EventRouting;
using MVVMSidekick.Services;
using MVVMSidekick.Utilities;
using MVVMSidekick.ViewModels;
using System.Reactive.Linq;
using BrileRen.UAP.Toutiao.Models.Dto;
using MVVMSidekick.Commands;
using Windows.System;
using Windows.Storage;
using Windows.Storage.Streams;
using MVVMSidekick.Views;
using Windows.Web.Http;
using System.Reactive;

namespace BrileRen.UAP.Toutiao.Views.ViewModels
{
    public partial class ArticleDetailPage_Model : ViewModelBase<ArticleDetailPage_Model>
    {

        private async Task ExecuteNavBySystemWebBrowserAsync(EventPattern<EventCommandEventArgs> e)
        {
            await TaskExHelper.Yield();
            // The list item's ShareUrl wins; the detail item's link is used only when that one is
            // empty and the detail item exists. With both empty, the handler does nothing.
            if (!string.IsNullOrEmpty(this.CurrentArticleListItem.ShareUrl))
            {
                await Launcher.LaunchUriAsync(new Uri(this.CurrentArticleListItem.ShareUrl));
            }
            else if (this.CurrentArticleItem != null && !string.IsNullOrEmpty(this.CurrentArticleItem.ShareUrl))
            {
                await Launcher.LaunchUriAsync(new Uri(CurrentArticleItem.ShareUrl));
            }
        }

        private async Task CleanNewCommentsCommand_invoker(EventPattern<EventCommandEventArgs> e)
        {
            await TaskExHelper.Yield();
            // Only the locally inserted comments in NewCommentItemList are removed.
            NewCommentItemList.Clear();
        }

        private async Task ExecuteAddCommentAsync(EventPattern<EventCommandEventArgs> e)
        {
            await TaskExHelper.Yield();
            // An empty SessionID means no logged-in user, so the handler returns after navigating
            // and never shows the dialog; the command must be invoked again after login.
            if (string.IsNullOrEmpty(SingletonProvider<AppSettings>.Instance.SessionID))
            {
                //先跳转到登录界面
                await this.StageManager.DefaultStage.Show(new UserLoginPage_Model());
                return;
            }
            // The WatermarkTextBox built here is the only input, and it is read back through
            // dialog.Content once ShowAsync returns.
            var dialog = new ContentDialog()
            {
                Background = (Application.Current.Resources["ApplicationPageBackgroundThemeBrush"] as SolidColorBrush),
                Foreground = (Application.Current.Resources["PhoneForegroundBrush"] as SolidColorBrush),
                Title = "请留下您的真知灼见",
                Content = new WatermarkTextBox()
                {
                    Height = 100,
                    AcceptsReturn = true,
                    WatermarkText = "请文明理性发言，谢谢！"
                },
                FullSizeDesired = false,
                PrimaryButtonText = "确定",
                SecondaryButtonText = "取消"
            };
            var result = await dialog.ShowAsync();
            if (result == ContentDialogResult.Primary)
            {
                var textBox = dialog.Content as WatermarkTextBox;
                if (textBox != null)
                {
                    //提交评论
                    if (string.IsNullOrEmpty(textBox.Text.Trim()))
                    {
                        // Text made only of whitespace trims to empty, so it is rejected here and
                        // never sent.
                        ServiceLocator.Instance.Resolve<UIService>()
                            .ShowToastPrompt("8-(", "请输入评论内容！");
                    }
                    else
                    {
                        // The trimmed text is posted under the list item's GroupId. If the call
                        // does not succeed, no message is shown and the list is left unchanged.
                        var result2 = await ServiceLocator.Instance.Resolve<ApiService>()
                            .PostComment(this.CurrentArticleListItem.GroupId, textBox.Text.Trim());
                        if (result2.IsSuccess())
                        {
                            dialog.Hide();
                            ServiceLocator.Instance.Resolve<UIService>()
                                .ShowToastPrompt("8-)", "发布评论成功！稍后会显示");
                            // The new comment is added locally only when the list already holds
                            // entries; an empty list is not started from here.
                            if (this.NewCommentItemList.Any())
                            {
                                // The item is built from the server's reply (id, time, user name,
                                // avatar) plus the local text, with both vote counts starting at
                                // "0".
                                var x = new CommentItem();
                                x.BuryCount = x.DiggCount = "0";
                                x.CommentId = result2.Data.Id;
                                x.CreateTime = result2.Data.CreateTime;
                                x.Text = textBox.Text.Trim();
                                x.UserName = result2.Data.UserName;
                                x.UserProfileImageUrl = result2.Data.UserProfileImageUrl;
                                // Index 0 places the newest comment at the top of the list.
                                this.NewCommentItemList.Insert(0, x);
                            }
                        }
                    }

                }
            }
            else if (result == ContentDialogResult.Secondary)
            {
                dialog.Hide();
            }
        }

        private async Task ExecuteSaveImageAsync(EventPattern<EventCommandEventArgs> e)
        {
            await TaskExHelper.Yield();
            // Any parameter that is not an ImageItem makes the command do nothing.
            var img = e.EventArgs.Parameter as ImageItem;
            if (img != null)
            {
                try
                {
                    var url = new Uri(img.Url);
                    using var client = new HttpClient();
                    // An error response is not an image: it ends in the failure toast below.
                    using var response = await client.GetAsync(url);
                    response.EnsureSuccessStatusCode();
                    using var stream = await response.Content.ReadAsInputStreamAsync();
                    // A fresh GUID names each file, so ReplaceExisting never overwrites an earlier
                    // save. The extension is always .jpg whatever the downloaded format.
                    StorageFile sampleFile = await Windows.Storage.KnownFolders.PicturesLibrary.CreateFileAsync(string.Format("{0}.jpg", Guid.NewGuid().ToString()), CreationCollisionOption.ReplaceExisting);
                    using (IRandomAccessStream fileStream = await sampleFile.OpenAsync(FileAccessMode.ReadWrite))
                    {
                        // Writing starts at offset 0 of the new file, and CopyAndCloseAsync closes
                        // the output stream once the copy ends.
                        await RandomAccessStream.CopyAndCloseAsync(stream, fileStream.GetOutputStreamAt(0));
                    }
                    ServiceLocator.Instance.Resolve<UIService>()
                               .ShowToastPrompt("8-)", "保存成功！");
                }
                catch (Exception ex)
                {
                    // Any failure lands here, including a malformed URL, an error status, or a
                    // denied library write. The user sees the failure toast and the exception
                    // message goes to debug output.
                    ServiceLocator.Instance.Resolve<UIService>()
                           .ShowToastPrompt("8-(", "保存失败！请稍后重试");
                    System.Diagnostics.Debug.WriteLine(ex.Message);
                }

            }

        }

    }
}
