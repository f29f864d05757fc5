/*
 * Returns the close-button image from the packaged asset as an already completed task.
 */
using System;
using System.Threading.Tasks;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;

namespace LorveRio.Helpers
{
    /// <summary>
    /// 关闭按钮的图片（随库发布）
    /// </summary>
    static class CloseImageHelper
    {
        public static Task<ImageSource> GetImage()
        {
            // Nothing is awaited here; the BitmapImage loads from its URI after it is returned.
            return Task.FromResult<ImageSource>(new BitmapImage(new Uri("ms-appx:///LorveRio/Assets/close.png")));
        }
    }
}
