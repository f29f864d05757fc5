// Stand-in for the news host (ic.snssdk.com): channels, and the feed of a channel paged by
// behot_time, answered from data/categories.json and data/articles.json; articles carry the
// counts the server holds.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace StubServer
{
    public static class IcHost
    {
        public const string Host = "ic.snssdk.com";

        public static void Map(WebApplication app)
        {
            app.MapGet("/article/category/get/v2/", () => Envelope.Success(Server.Data("categories.json"))).RequireHost(Host);

            app.MapGet("/2/article/full/6/1/{groupId}/", (string groupId) =>
            {
                var article = Server.Data("articles.json").AsArray().FirstOrDefault(a => (string)a["group_id"] == groupId);
                return article == null ? Envelope.Error("not_found") : Envelope.Success(Detail(article));
            }).RequireHost(Host);

            // Hot comments (sort=1) by diggs, new ones (sort=2) by time with the posted ones first; paged by offset.
            app.MapGet("/2/data/v1/get_new_comments/", (string group_id, int offset, int count, int sort) =>
            {
                var comments = IsubHost.Comments(group_id);
                var ordered = sort == 1
                    ? comments.OrderByDescending(c => int.Parse((string)c["digg_count"]))
                    : comments.OrderByDescending(c => (long)c["create_time"]);
                return Envelope.Success(new JsonArray(ordered.Skip(offset).Take(count).Select(c => c.DeepClone()).ToArray()));
            }).RequireHost(Host);

            // Articles whose title holds the keyword, newest first, paged by offset.
            app.MapGet("/2/article/v22/search/", (string keyword, int offset, int count) =>
            {
                var found = Server.Data("articles.json").AsArray()
                    .Where(a => ((string)a["title"]).Contains(keyword ?? "\0"))
                    .OrderByDescending(a => (long)a["behot_time"])
                    .Skip(offset).Take(count).Select(IsubHost.Counted);
                return Envelope.Success(new JsonArray(found.ToArray()));
            }).RequireHost(Host);

            app.MapGet("/2/article/city/", () => Envelope.Success(Server.Data("cities.json"))).RequireHost(Host);

            app.MapGet("/2/user/info/", (HttpRequest request) =>
                string.IsNullOrEmpty(request.Cookies["sessionid"]) ? Envelope.Error("session_expired") : Envelope.Success(Server.Data("user.json"))).RequireHost(Host);

            // The media the session subscribed to (2/pgc/like/).
            app.MapGet("/entry/subscription_list/v1/", (HttpRequest request) =>
            {
                var session = request.Cookies["sessionid"];
                if (string.IsNullOrEmpty(session))
                {
                    return Envelope.Error("session_expired");
                }
                var subscribed = IsubHost.Subscriptions.GetOrAdd(session, s => new HashSet<string>());
                var media = Server.Data("media.json").AsArray().Where(m => subscribed.Contains((string)m["media_id"])).Select(m => m.DeepClone());
                return Envelope.Success(new JsonObject { ["version"] = "1", ["tip_new"] = "0", ["refresh"] = "0", ["data"] = new JsonArray(media.ToArray()) });
            }).RequireHost(Host);

            // Older items: behot_time below max_behot_time, newest first.
            app.MapGet("/2/article/v26/stream/", (HttpRequest request) =>
                Feed(request, a => (long)a["behot_time"] < long.Parse(request.Query["max_behot_time"]), newestFirst: true)).RequireHost(Host);

            // Newer items: behot_time above min_behot_time, the ones just above it first taken, newest first.
            app.MapGet("/2/article/v22/stream/", (HttpRequest request) =>
                Feed(request, a => (long)a["behot_time"] > long.Parse(request.Query["min_behot_time"]), newestFirst: false)).RequireHost(Host);
        }

        /// <summary>An article's detail: its list entry with the html body (its keywords and media as links) and the gallery's images.</summary>
        private static JsonNode Detail(JsonNode article)
        {
            var detail = IsubHost.Counted(article).AsObject();
            var image = "http://" + ImageHost.Host + "/{0}/" + (string)article["group_id"] + "-1.png";
            var links = ((string)article["keywords"] ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries)
                .Select(k => string.Format("<a href=\"bytedance://keywords/?keyword={0}&amp;from=article\">{0}</a>", k)).ToList();
            if (article["media_id"] != null)
            {
                links.Add(string.Format("<a href=\"bytedance://media_account/?media_id={0}&amp;from=article\">{1}</a>", (string)article["media_id"], (string)article["source"]));
            }
            detail["content"] = string.Format("<p>{0}</p><p><img src=\"{1}\" /></p><p>{2}</p>", (string)article["abstract"], string.Format(image, "large"), string.Join(" ", links));
            detail["thumb_image"] = new JsonArray(new JsonObject { ["url"] = string.Format(image, "thumb") });
            return detail;
        }

        /// <summary>One page of a channel's articles ("" is the recommended feed); news_local is the user's city.</summary>
        private static IResult Feed(HttpRequest request, Func<JsonNode, bool> window, bool newestFirst)
        {
            var category = (string)request.Query["category"] ?? "";
            var count = int.Parse(request.Query["count"].FirstOrDefault() ?? "20");
            var city = (string)request.Query["user_city"];
            var articles = Server.Data("articles.json").AsArray()
                .Where(a => (string)a["category"] == category)
                .Where(a => category != "news_local" || (string)a["city"] == city)
                .Where(window);
            var page = (newestFirst
                    ? articles.OrderByDescending(a => (long)a["behot_time"])
                    : articles.OrderBy(a => (long)a["behot_time"]))
                .Take(count)
                .OrderByDescending(a => (long)a["behot_time"])
                .Select(IsubHost.Counted);
            return Envelope.Success(new JsonArray(page.ToArray()));
        }
    }
}
