// Stand-ins for the analytics and share SDKs (Umeng, QQ, WeChat): they do not reach their
// services; each prints what it was given.
using System;
using System.Threading.Tasks;

namespace UmengSDK
{
    public static class UmengAnalytics
    {
        public static void TrackException(Exception e, string message)
        {
            Console.Error.WriteLine("analytics: " + message + ": " + e.Message);
        }
    }
}

namespace UmengSocialSDK
{
    public enum LinkType
    {
        Article,
    }

    public class UmengLink
    {
        public string Url { get; set; }
        public LinkType Type { get; set; }
        public string Title { get; set; }
        public string Text { get; set; }
    }

    public abstract class UmengClient
    {
        protected UmengClient(string appKey)
        {
            AppKey = appKey;
        }

        protected string AppKey { get; private set; }

        protected abstract string Platform { get; }

        public Task ShareLinkAsync(UmengLink link, bool showUI)
        {
            Console.WriteLine("share " + Platform + ": " + link.Title + " | " + link.Text + " | " + link.Url);
            return Task.CompletedTask;
        }
    }

    public class SinaWeiboClient : UmengClient
    {
        public SinaWeiboClient(string appKey) : base(appKey) { }

        protected override string Platform
        {
            get { return "weibo"; }
        }
    }
}

namespace ConnectQQSDK
{
    public enum ShareToQQKeyType
    {
        QQ,
    }

    public class ShareToQQDefaultModel
    {
        public ShareToQQKeyType KeyType { get; set; }
        public string Title { get; set; }
        public string TargetUrl { get; set; }
        public string Summary { get; set; }
        public byte[] ImageData { get; set; }
    }

    public class QQSDK
    {
        public static QQSDK Instance { get; } = new QQSDK();

        public Task ShareToQQ(ShareToQQDefaultModel model)
        {
            Console.WriteLine("share qq: " + model.Title + " | " + model.Summary + " | " + model.TargetUrl);
            return Task.CompletedTask;
        }
    }
}

namespace MicroMsg.sdk
{
    public class WXException : Exception
    {
        public WXException(string message) : base(message) { }
    }

    public class WXWebpageMessage
    {
        public string Title { get; set; }
        public string Description { get; set; }
        public string WebpageUrl { get; set; }
        public byte[] ThumbData { get; set; }
    }

    public static class SendMessageToWX
    {
        public class Req
        {
            public Req(WXWebpageMessage message, int scene)
            {
                Message = message;
                Scene = scene;
            }

            public WXWebpageMessage Message { get; private set; }
            public int Scene { get; private set; }
        }
    }

    public interface IWXAPI
    {
        void SendReq(SendMessageToWX.Req request, string targetAppName);
    }

    public static class WXAPIFactory
    {
        /// <summary>
        /// appId is ignored, and the returned object only prints each request. The WeChat SDK hands
        /// the request to the WeChat app.
        /// </summary>
        public static IWXAPI CreateWXAPI(string appId)
        {
            return new Api();
        }

        private sealed class Api : IWXAPI
        {
            public void SendReq(SendMessageToWX.Req request, string targetAppName)
            {
                Console.WriteLine("share wechat scene " + request.Scene + ": " + request.Message.Title + " | " + request.Message.Description + " | " + request.Message.WebpageUrl);
            }
        }
    }
}

namespace AutoMapper
{
    using Mapster;

    /// <summary>DynamicMap copies the properties of the same names into a new T (handing on to Mapster).</summary>
    public static class Mapper
    {
        public static T DynamicMap<T>(object source)
        {
            return source.Adapt<T>();
        }
    }
}
