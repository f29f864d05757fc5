/*
 * Wraps a remote news service's HTTP API. Each public method builds a request URI from the
 * ApiHelper and ApiBuilder helpers, plus a form body for write actions, passes it to the shared
 * WebApiService singleton and returns the deserialized DTO. Device and account values are read
 * from the AppSettings singleton. The Cookies dictionary is filled from the stored session and
 * install ids when an instance is constructed. It is attached to article-stream, user, favorites,
 * subscription and write calls, while category, city, search, article-content and comment reads go
 * out without it. List endpoints page either by an offset of (page index − 1) × 20 or by a cursor
 * value the caller brings back from the previous page.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Http;
using System.Threading.Tasks;
using Windows.UI.Xaml;
using BrileRen.UAP.Common;
using BrileRen.UAP.Common.Service;
using BrileRen.UAP.Common.Utilities;
using BrileRen.UAP.Toutiao.Models.Dto;
using BrileRen.UAP.Toutiao.Utilities;

namespace BrileRen.UAP.Toutiao.Service
{
    /// <summary>
    /// Holds no state besides Cookies, so one instance can serve all calls as long as Cookies
    /// matches the current session.
    /// </summary>
    public class ApiService
    {
        /// <summary>
        /// ApiService构造函数
        /// </summary>
        public ApiService()
        {
            // Cookies is filled once here; a login or logout that changes AppSettings has no
            // effect on requests until SetCookies is called again.
            SetCookies();
        }

        /// <summary>
        /// Cookies
        /// </summary>
        public Dictionary<string, string> Cookies { get; set; }

        /// <summary>
        /// Cookies
        /// </summary>
        public void SetCookies()
        {
            // A new dictionary replaces the old one instead of clearing it, so repeated calls can
            // never hit Dictionary.Add's duplicate-key exception.
            Cookies = new Dictionary<string, string>();
            // A null or empty id is left out entirely rather than sent as an empty cookie, so a
            // fresh install with no session yields an empty dictionary.
            if (!string.IsNullOrEmpty(SingletonProvider<AppSettings>.Instance.SessionID))
            {
                Cookies.Add("sessionid", SingletonProvider<AppSettings>.Instance.SessionID);
            }
            if (!string.IsNullOrEmpty(SingletonProvider<AppSettings>.Instance.InstallID))
            {
                Cookies.Add("install_id", SingletonProvider<AppSettings>.Instance.InstallID);
            }
        }

        /// <summary>
        /// 发送日志
        /// </summary>
        /// <returns></returns>
        public async Task<DtoAppConfigItem> AppLogConfig()
        {
            // Despite the variable name, this holds the config endpoint address, not a group id.
            var groupid = "http://log.snssdk.com/service/2/app_log_config/";
            var dtoContent = new DtoAppLogConfig();
            // The whole DtoAppLogConfig built below is serialized once and sent unchanged to both
            // endpoints in this method.
            dtoContent.magic_tag = "ss_app_log";
            dtoContent.header = new DtoAppHeader();
            dtoContent.header.access = "wifi";
            dtoContent.header.aid = 13;
            dtoContent.header.app_version = "4.7.4";
            dtoContent.header.appkey = "YOUR_APP_KEY";
            dtoContent.header.carrier = "CHN-CUGSM";
            dtoContent.header.channel = "app_download";
            // Only clientudid, device_model, openudid, rom and udid come from AppSettings; every
            // other header field is a fixed literal.
            dtoContent.header.clientudid = SingletonProvider<AppSettings>.Instance.ClientUDID;
            dtoContent.header.device_model = SingletonProvider<AppSettings>.Instance.DeviceModel;
            dtoContent.header.display_density = "hdpi";
            dtoContent.header.display_name = "今日头条";
            dtoContent.header.language = "zh";
            dtoContent.header.manifest_version_code = 474;
            dtoContent.header.openudid = SingletonProvider<AppSettings>.Instance.OpenUDID;
            dtoContent.header.os = "Android";
            dtoContent.header.os_api = 17;
            dtoContent.header.os_version = "4.2.2";
            dtoContent.header.package = "com.ss.android.article.news";
            dtoContent.header.release_build = "387cac8_20150626";
            // RawPixelsPerViewPixel turns effective (view) pixels into physical pixels, so the
            // reported resolution reflects the real screen rather than the scaled layout size.
            var rawPixelsPerViewPixel = Windows.Graphics.Display.DisplayInformation.GetForCurrentView().RawPixelsPerViewPixel;
            // Height comes first, then width: a 360×640 view-pixel window at scale 2.0 gives
            // "1280x720". The products are doubles in default formatting, so a non-integral result
            // such as 533.33 × 1.5 keeps its fraction in the string. Window.Current is only
            // available on a UI thread, so this method needs to run there.
            dtoContent.header.resolution = string.Format("{0}x{1}", Window.Current.Bounds.Height*rawPixelsPerViewPixel, Window.Current.Bounds.Width*rawPixelsPerViewPixel);
            dtoContent.header.rom = SingletonProvider<AppSettings>.Instance.SystemSku;
            dtoContent.header.sdk_version = 1;
            dtoContent.header.sig_hash = "YOUR_SIG_HASH";
            dtoContent.header.timezone = 8;
            dtoContent.header.update_version_code = 4740;
            dtoContent.header.udid = SingletonProvider<AppSettings>.Instance.UUID;
            dtoContent.header.version_code = 474;
            // The JSON text is produced once so the second POST reuses exactly the same payload.
            var postContent = SerializerHelper.Create().ToJson(dtoContent);
            var appConfigItem = await
                SingletonProvider<WebApiService>.Instance.PostJsonAsync<DtoAppConfigItem>(new Uri(groupid), postContent);

            // Unlike the first POST, which goes to a bare Uri, this endpoint gets the standard
            // query parameters from InitQueryParams.
            var apiUrl =
                ApiBuilder.InitQueryParams(ApiHelper.AddPath(ApiHelper.CreateUri("http://log.snssdk.com/"), "service/2/app_log/"));
            var result = await
                SingletonProvider<WebApiService>.Instance.PostJsonAsync<DtoAppLogResponse>(apiUrl.Uri, postContent);
            // The second request's DtoAppLogResponse is awaited, so a failure there still
            // surfaces, but the value is discarded and only the config response reaches the
            // caller.
            return appConfigItem;
        }

        /// <summary>
        /// 获取目录列表
        /// </summary>
        /// <returns></returns>
        public async Task<DtoOriginalResponseItem<DtoResponseCategoryList>> GetCategoryList()
        {
            // Category and city lookups need no login, so no cookies are passed; the second
            // GetAsync argument is null.
            var apiUrl =
                ApiBuilder.InitQueryParams(ApiHelper.AddPath(ApiHelper.CreateUri("http://ic.snssdk.com/"), "article/category/get/v2/"));
            Debug.WriteLine("获取目录列表: " + apiUrl.Uri.ToString());
            // The raw response is wrapped in DtoOriginalResponseItem, whose payload here is the
            // category list; callers unwrap it themselves.
            return await SingletonProvider<WebApiService>.Instance.GetAsync<DtoOriginalResponseItem<DtoResponseCategoryList>>(apiUrl.Uri, null);
        }

        /// <summary>
        /// 获取城市列表
        /// </summary>
        /// <returns></returns>
        public async Task<DtoOriginalResponseItem<List<DtoCitiesItem>>> GetCityList()
        {
            var apiUrl =
                ApiBuilder.InitQueryParams(ApiHelper.AddPath(ApiHelper.CreateUri("http://ic.snssdk.com/"), "2/article/city/"));
            Debug.WriteLine("获取城市列表: " + apiUrl.Uri.ToString());
            return await SingletonProvider<WebApiService>.Instance.GetAsync<DtoOriginalResponseItem<List<DtoCitiesItem>>>(apiUrl.Uri, null);
        }
        /// <summary>
        /// 基于最大BeHot时间的文章列表
        /// </summary>
        /// <param name="category">分类</param>
        /// <param name="lastTime">最大BeHot时间</param>
        /// <returns></returns>
        public async Task<DtoOriginalResponseItem<List<DtoArticleListItem>>> GetArticleListByMaxBeHotTime(
            string category = "", string lastTime = "")
        {
            // Only the exact string "news_local" takes the second branch, which adds the loc-mode
            // value "4" and the user's city from AppSettings. The default "" takes the first
            // branch. The innermost call runs first, so path, category, count 20 and
            // max-behot-time are added in that order and InitQueryParams is applied last.
            Uri apiUrl = category != "news_local"
                ? ApiBuilder.InitQueryParams(ApiBuilder.AddQueryMaxBehotTimeParam(ApiBuilder.AddQueryCountParam(
                    ApiBuilder.AddQueryCategoryParam(
                        ApiHelper.AddPath(ApiHelper.CreateUri("http://ic.snssdk.com/"),
                            "2/article/v26/stream/"),
                        category), "20"), lastTime)).Uri
                : ApiBuilder.InitQueryParams(ApiBuilder.AddQueryUserCityParam(ApiBuilder.AddQueryLocModeParam(
                    ApiBuilder.AddQueryMaxBehotTimeParam(ApiBuilder.AddQueryCountParam(
                        ApiBuilder.AddQueryCategoryParam(
                            ApiHelper.AddPath(ApiHelper.CreateUri("http://ic.snssdk.com/"),
                                "2/article/v26/stream/"),
                            category), "20"), lastTime), "4"),
                    SingletonProvider<AppSettings>.Instance.UserCity)).Uri;
            System.Diagnostics.Debug.WriteLine("获取新闻列表: " + apiUrl.ToString());
            // Stream requests carry the session cookies, so the results can follow the signed-in
            // user's account.
            return await
                SingletonProvider<WebApiService>.Instance.GetAsync<DtoOriginalResponseItem<List<DtoArticleListItem>>>(
                    apiUrl, Cookies, ".snssdk.com");
        }

        /// <summary>
        /// 基于最小BeHot时间的文章列表
        /// </summary>
        /// <param name="category">分类</param>
        /// <param name="lastTime">最小BeHot时间</param>
        /// <returns></returns>
        public async Task<DtoOriginalResponseItem<List<DtoArticleListItem>>> GetArticleListByMinBeHotTime(
            string category = "", string lastTime = "")
        {
            // Uses the v22 stream path rather than v26. InitQueryParams wraps the bare path here,
            // so it runs before the category, count and min-behot-time parameters. The local
            // branch adds only the user city, with no loc-mode parameter.
            Uri apiUrl = category != "news_local"
                ? ApiBuilder.AddQueryMinBehotTimeParam(ApiBuilder.AddQueryCountParam(
                    ApiBuilder.AddQueryCategoryParam(
                        ApiBuilder.InitQueryParams(
                            ApiHelper.AddPath(ApiHelper.CreateUri("http://ic.snssdk.com/"),
                                "2/article/v22/stream/")),
                        category), "20"), lastTime).Uri
                : ApiBuilder.AddQueryUserCityParam(ApiBuilder.AddQueryMinBehotTimeParam(ApiBuilder.AddQueryCountParam(
                    ApiBuilder.AddQueryCategoryParam(
                        ApiBuilder.InitQueryParams(
                            ApiHelper.AddPath(ApiHelper.CreateUri("http://ic.snssdk.com/"),
                                "2/article/v22/stream/")),
                        category), "20"), lastTime), SingletonProvider<AppSettings>.Instance.UserCity).Uri;
            System.Diagnostics.Debug.WriteLine("获取新闻列表: " + apiUrl.ToString());
            return await
                SingletonProvider<WebApiService>.Instance.GetAsync<DtoOriginalResponseItem<List<DtoArticleListItem>>>(
                    apiUrl, Cookies, ".snssdk.com");
        }

        /// <summary>
        /// 搜索文章
        /// </summary>
        /// <param name="keyword">关键字</param>
        /// <param name="pageIndex">页码</param>
        /// <returns></returns>
        public async Task<DtoOriginalResponseItem<List<DtoArticleListItem>>> GetArticleListByKeyword(string keyword,
            int pageIndex = 1)
        {
            // The keyword is passed to AddQueryKeywordParam unchanged; any encoding depends on
            // that helper.
            var apiUrl =
                ApiBuilder.AddQueryKeywordParam(
                    ApiBuilder.InitQueryParams(
                        ApiHelper.AddPath(ApiHelper.CreateUri("http://ic.snssdk.com/"), "2/article/v22/search/")),
                    keyword);
            // Converts a 1-based page number into an item offset with a fixed page size of 20:
            // page 1 → 0, page 3 → 40.
            var pageCount = (pageIndex - 1)*20;
            // The count stays "20" to match the offset step, so consecutive pages neither overlap
            // nor skip items.
            var result =
                ApiBuilder.AddQueryCountParam(ApiBuilder.AddQueryOffsetParam(apiUrl, pageCount.ToString()), "20");
            System.Diagnostics.Debug.WriteLine("搜索: " + result.Uri.ToString());
            return await
                SingletonProvider<WebApiService>.Instance.GetAsync<DtoOriginalResponseItem<List<DtoArticleListItem>>>(
                    result.Uri);
        }

        /// <summary>
        /// 获取文章详细内容
        /// </summary>
        /// <param name="groupId">分组id</param>
        /// <returns></returns>
        public async Task<DtoOriginalResponseItem<DtoArticleDetailItem>> GetArticleDetail(string groupId)
        {
            // groupId is placed directly into the path through string.Format, so for id 123 the
            // path becomes 2/article/full/6/1/123/.
            var apiUrl =
                ApiBuilder.InitQueryParams(ApiHelper.AddPath(ApiHelper.CreateUri("http://ic.snssdk.com/"),
                    string.Format("2/article/full/6/1/{0}/", groupId)));
            System.Diagnostics.Debug.WriteLine("获取文章详细内容: " + apiUrl.Uri.ToString());
            return
                await
                    SingletonProvider<WebApiService>.Instance
                        .GetAsync<DtoOriginalResponseItem<DtoArticleDetailItem>>(apiUrl.Uri);
        }

        /// <summary>
        /// 取得文章主题的
        /// </summary>
        /// <param name="url">web页面url</param>
        /// <returns></returns>
        public async Task<string> GetArticleSubjectDetail(string url)
        {
            // Fetches an arbitrary page as text, with no query parameters or cookies. new Uri
            // throws for a null or non-absolute string before any request is made.
            return await SingletonProvider<HttpClientHelper>.Instance.CreateHttpClient().GetAsync(new Uri(url));
        }
        /// <summary>
        /// 获取文章信息 带有相关文章
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns></returns>
        public async Task<DtoOriginalResponseItem<DtoArticleDetailItem>> GetArticleInfo(string groupId)
        {
            // Same DTO as GetArticleDetail, but fetched by the group-id query parameter with
            // context "1" instead of by an id in the path.
            var apiUrl =
                ApiBuilder.AddQueryContextParam(
                    ApiBuilder.AddQueryGroupIdParam(
                        ApiBuilder.InitQueryParams(
                            ApiHelper.AddPath(ApiHelper.CreateUri("http://ic.snssdk.com/"), "2/article/information/v9/")),
                        groupId), "1");
            System.Diagnostics.Debug.WriteLine("获取文章信息 带有相关文章: " + apiUrl.Uri.ToString());
            return await SingletonProvider<WebApiService>.Instance.GetAsync<DtoOriginalResponseItem<DtoArticleDetailItem>>(apiUrl.Uri);
        }

        /// <summary>
        /// 获取文章内容
        /// </summary>
        /// <param name="groupId">分组id</param>
        /// <returns></returns>
        public async Task<DtoOriginalResponseItem<DtoArticleDetailItem>> GetArticleContent(string groupId)
        {
            var apiUrl =
                ApiBuilder.InitQueryParams(ApiHelper.AddPath(ApiHelper.CreateUri("http://ic.snssdk.com/"),
                    string.Format("2/article/content/8/1/{0}/", groupId)));
            System.Diagnostics.Debug.WriteLine("获取文章内容: " + apiUrl.Uri.ToString());
            return
                await
                    SingletonProvider<WebApiService>.Instance
                        .GetAsync<DtoOriginalResponseItem<DtoArticleDetailItem>>(apiUrl.Uri);
        }

        /// <summary>
        /// 获取最热评论列表
        /// </summary>
        /// <param name="groupId">分组id</param>
        /// <param name="pageIndex">页码</param>
        /// <returns></returns>
        public async Task<DtoOriginalResponseItem<List<DtoCommentItem>>> GetHotCommentList(string groupId,
            int pageIndex)
        {
            // Hot and new comments share this endpoint and the same group-id, count and offset
            // parameters; they differ only in the sort value added below.
            var apiUrl = ApiBuilder.AddQueryCountParam(ApiBuilder.AddQueryGroupIdParam(
                ApiBuilder.InitQueryParams(
                    ApiHelper.AddPath(ApiHelper.CreateUri("http://ic.snssdk.com/"), "2/data/v1/get_new_comments/")),
                            groupId), "20");
            // Same 20-per-page offset arithmetic as search: pageIndex 2 → offset 20.
            var pageCount = (pageIndex - 1)*20;
            // Sort "1" selects the hot ordering that GetNewCommentList's "2" does not.
            var result = ApiBuilder.AddQuerySortParam(
                            ApiBuilder.AddQueryOffsetParam(apiUrl, pageCount.ToString()),
                            "1");
            System.Diagnostics.Debug.WriteLine("获取最热评论列表: " + result.Uri.ToString());
            return await
                SingletonProvider<WebApiService>.Instance.GetAsync<DtoOriginalResponseItem<List<DtoCommentItem>>>(
                    result.Uri);
        }

        /// <summary>
        /// 获取最新评论列表
        /// </summary>
        /// <param name="groupId">分组id</param>
        /// <param name="pageIndex">页码</param>
        /// <returns></returns>
        public async Task<DtoOriginalResponseItem<List<DtoCommentItem>>> GetNewCommentList(string groupId, int pageIndex)
        {
            // Identical to GetHotCommentList apart from the sort value; changing the page size
            // here without changing the offset step below would make pages overlap or skip items.
            var apiUrl = ApiBuilder.AddQueryCountParam(ApiBuilder.AddQueryGroupIdParam(
                ApiBuilder.InitQueryParams(
                    ApiHelper.AddPath(ApiHelper.CreateUri("http://ic.snssdk.com/"), "2/data/v1/get_new_comments/")),
                            groupId), "20");
            var pageCount = (pageIndex - 1)*20;
            // Sort "2" selects the newest-first ordering.
            var result = ApiBuilder.AddQuerySortParam(
                            ApiBuilder.AddQueryOffsetParam(apiUrl, pageCount.ToString()),
                            "2");
            System.Diagnostics.Debug.WriteLine("获取最新评论列表: " + result.Uri.ToString());
            return await
                SingletonProvider<WebApiService>.Instance.GetAsync<DtoOriginalResponseItem<List<DtoCommentItem>>>(
                    result.Uri);
        }

        /// <summary>
        /// 赞评论
        /// </summary>
        /// <param name="commentId">评论编号</param>
        /// <returns></returns>
        public async Task<DtoOriginalResponseItem> DiggComment(string commentId)
        {
            // Write actions go to a different host than the reads and use no query parameters,
            // only a form-encoded body.
            var apiUrl = ApiHelper.AddPath(ApiHelper.CreateUri("http://isub.snssdk.com/"), "2/data/comment_action/");
            // Builds the body as init params, then the comment id, then the digg action; the same
            // AddPostActionDiggParam is used by DiggArticle with a group id instead.
            var postContent = ApiBuilder.AddPostActionDiggParam(
                        ApiBuilder.AddPostCommentIdParam(
                            ApiBuilder.InitPostParams(ApiHelper.CreatePostContent()), commentId));
            return await
                SingletonProvider<WebApiService>.Instance.PostFormUrlEncodedAsync<DtoOriginalResponseItem>(
                    apiUrl.Uri, postContent, Cookies, ".snssdk.com");
        }

        /// <summary>
        /// 发送评论
        /// </summary>
        /// <param name="groupId">分组id</param>
        /// <param name="text">评论内容</param>
        /// <returns></returns>
        public async Task<DtoOriginalResponseItem<DtoCommentResultItem>> PostComment(string groupId, string text)
        {
            // Posting a comment sends the group id and the raw text in the form body. It returns a
            // DtoCommentResultItem rather than the bare response that the action endpoints give.
            var apiUrl = ApiHelper.AddPath(ApiHelper.CreateUri("http://isub.snssdk.com/"), "2/data/post_message/");
            var postContent = ApiBuilder.AddPostTextParam(
                        ApiBuilder.AddPostGroupIdParam(ApiBuilder.InitPostParams(ApiHelper.CreatePostContent()), groupId), text);
            return
                await
                    SingletonProvider<WebApiService>.Instance
                        .PostFormUrlEncodedAsync<DtoOriginalResponseItem<DtoCommentResultItem>>(
                            apiUrl.Uri, postContent, Cookies, ".snssdk.com");
        }

        /// <summary>
        /// 转发文章
        /// </summary>
        /// <param name="groupId">分组id</param>
        /// <returns></returns>
        public async Task<DtoActionResultItem> RepinArticle(string groupId)
        {
            // Repin, unrepin, digg, bury and dislike all post to this item_action path with a
            // group id; only the action parameter differs between them.
            var apiUrl = ApiHelper.AddPath(ApiHelper.CreateUri("http://isub.snssdk.com/"), "2/data/item_action/");
            var postContent = ApiBuilder.AddPostActionRepinParam(
                ApiBuilder.AddPostGroupIdParam(
                    ApiBuilder.InitPostParams(ApiHelper.CreatePostContent()), groupId));
            return await
                SingletonProvider<WebApiService>.Instance.PostFormUrlEncodedAsync<DtoActionResultItem>(
                    apiUrl.Uri, postContent, Cookies, ".snssdk.com");
        }

        /// <summary>
        /// 取消转发文章
        /// </summary>
        /// <param name="groupId">分组id</param>
        /// <returns></returns>
        public async Task<DtoActionResultItem> UnRepinArticle(string groupId)
        {
            var apiUrl = ApiHelper.AddPath(ApiHelper.CreateUri("http://isub.snssdk.com/"), "2/data/item_action/");
            // Reverses RepinArticle by sending the unrepin action for the same group id.
            var postContent = ApiBuilder.AddPostActionUnRepinParam(
                    ApiBuilder.AddPostGroupIdParam(
                        ApiBuilder.InitPostParams(ApiHelper.CreatePostContent()), groupId));
            return await
                SingletonProvider<WebApiService>.Instance.PostFormUrlEncodedAsync<DtoActionResultItem>(
                    apiUrl.Uri, postContent, Cookies, ".snssdk.com");
        }

        /// <summary>
        /// 赞文章
        /// </summary>
        /// <param name="groupId">分组id</param>
        /// <returns></returns>
        public async Task<DtoActionResultItem> DiggArticle(string groupId)
        {
            // Same endpoint and body shape as RepinArticle, with the digg action.
            var apiUrl = ApiHelper.AddPath(ApiHelper.CreateUri("http://isub.snssdk.com/"), "2/data/item_action/");
            var postContent = ApiBuilder.AddPostActionDiggParam(
                    ApiBuilder.AddPostGroupIdParam(
                        ApiBuilder.InitPostParams(ApiHelper.CreatePostContent()), groupId));
            return await
                SingletonProvider<WebApiService>.Instance.PostFormUrlEncodedAsync<DtoActionResultItem>(
                    apiUrl.Uri, postContent, Cookies, ".snssdk.com");
        }

        /// <summary>
        /// 踩文章
        /// </summary>
        /// <param name="groupId">分组id</param>
        /// <returns></returns>
        public async Task<DtoActionResultItem> BuryArticle(string groupId)
        {
            // Same endpoint and body shape, with the bury action.
            var apiUrl = ApiHelper.AddPath(ApiHelper.CreateUri("http://isub.snssdk.com/"), "2/data/item_action/");
            var postContent = ApiBuilder.AddPostActionBuryParam(
                ApiBuilder.AddPostGroupIdParam(
                    ApiBuilder.InitPostParams(ApiHelper.CreatePostContent()), groupId));
            return await
                SingletonProvider<WebApiService>.Instance.PostFormUrlEncodedAsync<DtoActionResultItem>(
                    apiUrl.Uri, postContent, Cookies, ".snssdk.com");
        }
        /// <summary>
        /// 不喜欢文章
        /// </summary>
        /// <param name="groupId">分组id</param>
        /// <returns></returns>
        public async Task<DtoActionResultItem> DislikeArticle(string groupId)
        {
            // Same endpoint and body shape, with the dislike action.
            var apiUrl = ApiHelper.AddPath(ApiHelper.CreateUri("http://isub.snssdk.com/"), "2/data/item_action/");
            var postContent = ApiBuilder.AddPostActionDislikeParam(ApiBuilder.AddPostGroupIdParam(
                ApiBuilder.InitPostParams(ApiHelper.CreatePostContent()), groupId));
            return await
                SingletonProvider<WebApiService>.Instance.PostFormUrlEncodedAsync<DtoActionResultItem>(
                    apiUrl.Uri, postContent, Cookies, ".snssdk.com");
        }

        /// <summary>
        /// 获取用户信息
        /// </summary>
        /// <returns></returns>
        public async Task<DtoOriginalResponseItem<DtoUserInfoItem>> GetUserInfo()
        {
            // Without the session cookie this call has no account to identify, so it depends on
            // SetCookies having seen a SessionID.
            var apiUrl =
                ApiBuilder.InitQueryParams(ApiHelper.AddPath(ApiHelper.CreateUri("http://ic.snssdk.com/"),
                    "2/user/info/"));
            Debug.WriteLine("获取用户信息: " + apiUrl.Uri.ToString());
            return
                await
                    SingletonProvider<WebApiService>.Instance
                        .GetAsync<DtoOriginalResponseItem<DtoUserInfoItem>>(apiUrl.Uri,
                            Cookies, ".snssdk.com");
        }

        /// <summary>
        /// 获取收藏列表
        /// </summary>
        /// <returns></returns>
        public async Task<DtoOriginalResponseItem<List<DtoArticleListItem>>> GetFavoritesList(string maxRepinTime = "")
        {
            Uri apiUrl;
            // A null or empty maxRepinTime requests the first page. Any other value is added as
            // the max-repin-time cursor so the next page starts after the last item the caller
            // already has.
            if (string.IsNullOrEmpty(maxRepinTime))
            {
                apiUrl = ApiBuilder.AddQueryCountParam(
                    ApiBuilder.AddQueryOrderParam(
                        ApiBuilder.InitQueryParams(ApiHelper.AddPath(
                            ApiHelper.CreateUri("http://isub.snssdk.com/"), "2/data/v22/favorites/")), "desc"),
                    "20").Uri;
            }
            else
            {
                // Same query as the first-page branch plus the cursor, still in "desc" order with
                // count 20.
                apiUrl = ApiBuilder.AddQueryCountParam(
                    ApiBuilder.AddQueryMaxRepinTimeParam(
                        ApiBuilder.AddQueryOrderParam(
                            ApiBuilder.InitQueryParams(ApiHelper.AddPath(
                                ApiHelper.CreateUri("http://isub.snssdk.com/"), "2/data/v22/favorites/")), "desc"),
                        maxRepinTime), "20").Uri;
            }
            Debug.WriteLine("获取收藏列表: " + apiUrl.ToString());
            return
                await 
                    SingletonProvider<WebApiService>.Instance
                        .GetAsync<DtoOriginalResponseItem<List<DtoArticleListItem>>>(apiUrl,
                        Cookies, ".snssdk.com");
        }

        /// <summary>
        /// 获取动态列表
        /// </summary>
        /// <param name="userId">用户id</param>
        /// <param name="maxCursor">最大大小</param>
        /// <returns></returns>
        public async Task<DtoOriginalResponseItem<DtoDongtaiItem>> GetDongtaiList(string userId, string maxCursor)
        {
            Uri apiUrl;
            // Same cursor pattern as GetFavoritesList: an empty maxCursor fetches the first page
            // and a non-empty one continues from it.
            if (string.IsNullOrEmpty(maxCursor))
            {
                apiUrl = ApiBuilder.AddQueryCountParam(
                    ApiBuilder.AddQueryUserIdParam(
                        ApiBuilder.InitQueryParams(ApiHelper.AddPath(
                            ApiHelper.CreateUri("http://isub.snssdk.com/"), "dongtai/list/v6/")), userId),
                    "20").Uri;
            }
            else
            {
                // Inserts the max-cursor parameter between the user id and the count; the count
                // stays 20 in both branches.
                apiUrl = ApiBuilder.AddQueryCountParam(
                    ApiBuilder.AddQueryMaxCursorParam(
                        ApiBuilder.AddQueryUserIdParam(
                            ApiBuilder.InitQueryParams(ApiHelper.AddPath(
                                ApiHelper.CreateUri("http://isub.snssdk.com/"), "dongtai/list/v6/")), userId),
                        maxCursor), "20").Uri;
            }
            Debug.WriteLine("获取动态列表: " + apiUrl.ToString());
            return
                await
                    SingletonProvider<WebApiService>.Instance
                        .GetAsync<DtoOriginalResponseItem<DtoDongtaiItem>>(apiUrl, Cookies, ".snssdk.com");
        }

        /// <summary>
        /// 关注自媒体
        /// </summary>
        /// <param name="mediaId"></param>
        /// <returns></returns>
        public async Task<DtoOriginalResponseItem> SubscribeMedia(string mediaId)
        {
            // Subscribe and unsubscribe send the same body, only the media id after the init
            // params; the path alone chooses the action.
            var apiUrl = ApiHelper.AddPath(ApiHelper.CreateUri("http://isub.snssdk.com/"), "2/pgc/like/");
            var postContent = ApiBuilder.AddPostMediaIdParam(
                ApiBuilder.InitPostParams(ApiHelper.CreatePostContent()), mediaId);
            return await
                SingletonProvider<WebApiService>.Instance.PostFormUrlEncodedAsync<DtoOriginalResponseItem>(
                    apiUrl.Uri, postContent, Cookies, ".snssdk.com");
        }

        /// <summary>
        /// 取消关注自媒体
        /// </summary>
        /// <param name="mediaId"></param>
        /// <returns></returns>
        public async Task<DtoOriginalResponseItem> UnSubscribeMedia(string mediaId)
        {
            // Mirror of SubscribeMedia; only the path differs.
            var apiUrl = ApiHelper.AddPath(ApiHelper.CreateUri("http://isub.snssdk.com/"), "2/pgc/unlike/");
            var postContent = ApiBuilder.AddPostMediaIdParam(
                ApiBuilder.InitPostParams(ApiHelper.CreatePostContent()), mediaId);
            return await
                SingletonProvider<WebApiService>.Instance.PostFormUrlEncodedAsync<DtoOriginalResponseItem>(
                    apiUrl.Uri, postContent, Cookies, ".snssdk.com");
        }

        /// <summary>
        /// 获取订阅源列表
        /// </summary>
        /// <returns></returns>
        public async Task<DtoOriginalResponseItem<List<DtoMediaListItem>>> GetMediaList()
        {
            // The parameterless overload lists sources, while the overload below with a media id
            // returns a single source's profile under the same method name.
            var apiUrl =
               ApiBuilder.InitQueryParams(ApiHelper.AddPath(ApiHelper.CreateUri("http://ic.snssdk.com/"),
                   "entry/list/v1/"));
            Debug.WriteLine("获取订阅源列表: " + apiUrl.Uri.ToString());
            return
                await
                    SingletonProvider<WebApiService>.Instance
                        .GetAsync<DtoOriginalResponseItem<List<DtoMediaListItem>>>(apiUrl.Uri,
                            Cookies, ".snssdk.com");
        }


        /// <summary>
        /// 获取订阅源信息
        /// </summary>
        /// <param name="mediaId">订阅源Id</param>
        /// <returns></returns>
        public async Task<DtoOriginalResponseItem<DtoMediaItem>> GetMediaList(string mediaId)
        {
            // Despite the overload's name, this fetches one source's profile, passing the id as an
            // entry-id query parameter.
            var apiUrl =
                ApiBuilder.AddQueryEntryIdParam(ApiBuilder.InitQueryParams(ApiHelper.AddPath(ApiHelper.CreateUri("http://ic.snssdk.com/"),
                    "entry/profile/v1/")), mediaId);
            Debug.WriteLine("获取订阅源信息: " + apiUrl.Uri.ToString());
            return
                await
                    SingletonProvider<WebApiService>.Instance
                        .GetAsync<DtoOriginalResponseItem<DtoMediaItem>>(apiUrl.Uri,
                            Cookies, ".snssdk.com");
        }

        /// <summary>
        /// 获取用户订阅的源列表
        /// </summary>
        /// <returns></returns>
        public async Task<DtoOriginalResponseItem<DtoSubscriptionMediaListItem>> GetSubscriptionMediaList()
        {
            // Request type "1" is the only extra parameter; the cookies tie the result to the
            // signed-in user's own subscriptions.
            var apiUrl = ApiBuilder.AddQueryReqTypeParam(ApiBuilder.InitQueryParams(ApiHelper.AddPath(
                ApiHelper.CreateUri("http://ic.snssdk.com/"), "entry/subscription_list/v1/")), "1");
            Debug.WriteLine("获取用户订阅的源列表: " + apiUrl.Uri.ToString());
            return
                await
                    SingletonProvider<WebApiService>.Instance
                        .GetAsync<DtoOriginalResponseItem<DtoSubscriptionMediaListItem>>(apiUrl.Uri,
                            Cookies, ".snssdk.com");
        }
    }
}
