/*
 * Defines the event arguments for the ad control: a load error with its exception, a click-report
 * code, a close message, a newly loaded ad, and an ad-request code. An internal type carries the
 * URI of a loaded image. Every value is set once in a constructor and has a private setter.
 */
using System;
using LorveRio.Models;

namespace LorveRio
{
    public class AdLoadingErrorEventArgs : EventArgs
    {
        public AdLoadingErrorEventArgs(Exception error)
        {
            Error = error;
        }

        public Exception Error { get; private set; }
    }

    /// <summary>
    /// 点击上报的结果："2" 成功，"1" 服务器拒绝，"3" 出错
    /// </summary>
    public class AdClickEventArgs : EventArgs
    {
        public AdClickEventArgs(string clickResult)
        {
            ClickResult = clickResult;
        }

        /// <summary>
        /// The code is a string, so compare it with "2", not with the number 2.
        /// </summary>
        public string ClickResult { get; private set; }
    }

    public class AdCloseEventArgs : EventArgs
    {
        public AdCloseEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }
    }

    public class AdLoadedEventArgs : EventArgs
    {
        public AdLoadedEventArgs(Ad newAd)
        {
            NewAd = newAd;
        }

        public Ad NewAd { get; private set; }
    }

    /// <summary>
    /// 广告请求的结果："1" 有广告，"2" 无广告，"3" 出错
    /// </summary>
    public class AdBackMessageEventArgs : EventArgs
    {
        public AdBackMessageEventArgs(string adBackResult)
        {
            this.adBackResult = adBackResult;
        }

        /// <summary>
        /// The lowercase name is kept as it stands; it returns the code passed to the constructor.
        /// </summary>
        public string adBackResult { get; private set; }
    }
}

namespace LorveRio.Core
{
    internal class ImageLoadedEventArgs : EventArgs
    {
        public ImageLoadedEventArgs(Uri imageData)
        {
            ImageData = imageData;
        }

        public Uri ImageData { get; private set; }
    }
}
