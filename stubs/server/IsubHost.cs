// Stand-in for the signed-in actions host (isub.snssdk.com): every call needs the sessionid
// cookie, and the state it changes is kept in memory.
using System.Collections.Concurrent;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace StubServer
{
    /// <summary>
    /// All state lives in static in-memory collections that are shared by every request and lost
    /// when the process ends. Comments and Counted add the stored diggs, actions and posted
    /// comments to the data files' counts each time a reply is built, and IcHost's feeds and
    /// comment pages also use them. Comment diggs and article digg, bury and dislike need no
    /// session.
    /// </summary>
    public static class IsubHost
    {
        public const string Host = "isub.snssdk.com";

        /// <summary>The media ids each session subscribed to.</summary>
        public static readonly ConcurrentDictionary<string, HashSet<string>> Subscriptions = new ConcurrentDictionary<string, HashSet<string>>();

        /// <summary>Comments posted, and comment diggs, by group and comment id.</summary>
        private static readonly ConcurrentDictionary<string, List<JsonNode>> posted = new ConcurrentDictionary<string, List<JsonNode>>();
        private static readonly ConcurrentDictionary<string, int> commentDiggs = new ConcurrentDictionary<string, int>();

        /// <summary>Article actions (digg, bury, dislike) by group, and the groups each session repinned.</summary>
        public static readonly ConcurrentDictionary<string, int> ArticleActions = new ConcurrentDictionary<string, int>();
        public static readonly ConcurrentDictionary<string, List<string>> Repins = new ConcurrentDictionary<string, List<string>>();
        private static readonly ConcurrentDictionary<string, long> repinTimes = new ConcurrentDictionary<string, long>();
        private static long lastRepinTime;

        /// <summary>The sessions the sign-in page gave out.</summary>
        public static readonly ConcurrentQueue<string> Sessions = new ConcurrentQueue<string>();

        private static long lastCommentId = 7000000000;

        /// <summary>A group's comments from the data, with the posted ones and the diggs they got.</summary>
        public static List<JsonNode> Comments(string groupId)
        {
            var data = Server.Data("comments.json")[groupId]?.AsArray().Select(c => c.DeepClone()).ToList() ?? new List<JsonNode>();
            lock (posted)
            {
                data.AddRange(posted.GetOrAdd(groupId, g => new List<JsonNode>()).Select(c => c.DeepClone()));
            }
            foreach (var comment in data)
            {
                int diggs;
                if (commentDiggs.TryGetValue((string)comment["id"], out diggs))
                {
                    // Counts are strings in the data, so each one is parsed, summed and written
                    // back as a string.
                    comment["digg_count"] = (int.Parse((string)comment["digg_count"]) + diggs).ToString();
                }
            }
            return data;
        }

        /// <summary>An article with the counts the server holds: its diggs and burys with the ones since, and its comments.</summary>
        public static JsonNode Counted(JsonNode article)
        {
            var groupId = (string)article["group_id"];
            var counted = article.DeepClone();
            foreach (var action in new[] { "digg", "bury" })
            {
                ArticleActions.TryGetValue(action + ":" + groupId, out var done);
                counted[action + "_count"] = (int.Parse((string)article[action + "_count"]) + done).ToString();
            }
            counted["comment_count"] = Comments(groupId).Count.ToString();
            return counted;
        }

        public static void Map(WebApplication app)
        {
            app.MapPost("/2/data/comment_action/", (HttpRequest request) =>
            {
                var commentId = (string)request.Form["comment_id"];
                if ((string)request.Form["action"] != "digg" || string.IsNullOrEmpty(commentId))
                {
                    return Envelope.Error("action");
                }
                commentDiggs.AddOrUpdate(commentId, 1, (id, n) => n + 1);
                return Envelope.Success(new JsonObject { ["comment_id"] = commentId });
            }).RequireHost(Host);

            app.MapPost("/2/data/post_message/", (HttpRequest request) =>
            {
                var text = ((string)request.Form["text"] ?? "").Trim();
                var groupId = (string)request.Form["group_id"];
                if (string.IsNullOrEmpty(request.Cookies["sessionid"]))
                {
                    return Envelope.Error("session_expired");
                }
                if (text.Length == 0 || string.IsNullOrEmpty(groupId))
                {
                    return Envelope.Error("text");
                }
                var user = Server.Data("user.json");
                var id = Interlocked.Increment(ref lastCommentId).ToString();
                var comment = new JsonObject
                {
                    ["id"] = id, ["comment_id"] = id, ["text"] = text, ["create_time"] = DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
                    ["user_id"] = (string)user["user_id"], ["user_name"] = (string)user["screen_name"], ["user_profile_image_url"] = (string)user["avatar_url"],
                    ["digg_count"] = "0", ["bury_count"] = "0", ["user_verified"] = false,
                };
                lock (posted)
                {
                    posted.GetOrAdd(groupId, g => new List<JsonNode>()).Add(comment);
                }
                return Envelope.Success(comment.DeepClone());
            }).RequireHost(Host);

            // The session's repinned articles, latest repin first, paged by max_repin_time.
            app.MapGet("/2/data/v22/favorites/", (HttpRequest request, int count) =>
            {
                var session = request.Cookies["sessionid"];
                if (string.IsNullOrEmpty(session))
                {
                    return Envelope.Error("session_expired");
                }
                // A missing or unparsable max_repin_time means no upper bound, so the first page
                // starts at the latest repin.
                var before = long.TryParse(request.Query["max_repin_time"], out var max) ? max : long.MaxValue;
                var repins = Repins.GetOrAdd(session, s => new List<string>());
                List<string> groups;
                lock (repins)
                {
                    groups = repins.ToList();
                }
                var articles = Server.Data("articles.json").AsArray();
                var page = groups
                    .Select(g => new { Article = articles.First(a => (string)a["group_id"] == g), Time = repinTimes[session + ":" + g] })
                    .Where(r => r.Time < before)
                    .OrderByDescending(r => r.Time)
                    .Take(count)
                    .Select(r =>
                    {
                        var article = r.Article.DeepClone().AsObject();
                        article["repin_time"] = r.Time;
                        article["user_repin"] = "1";
                        return (JsonNode)article;
                    });
                return Envelope.Success(new JsonArray(page.ToArray()));
            }).RequireHost(Host);

            // The user's activity, paged by cursor.
            app.MapGet("/dongtai/list/v6/", (HttpRequest request, string user_id, int count) =>
            {
                if (string.IsNullOrEmpty(request.Cookies["sessionid"]) || user_id != (string)Server.Data("user.json")["user_id"])
                {
                    return Envelope.Error("session_expired");
                }
                var before = long.TryParse(request.Query["max_cursor"], out var max) ? max : long.MaxValue;
                var page = Server.Data("dongtai.json").AsArray()
                    .Where(d => long.Parse((string)d["cursor"]) < before)
                    .OrderByDescending(d => long.Parse((string)d["cursor"]))
                    .Take(count).Select(d => d.DeepClone()).ToArray();
                return Envelope.Success(new JsonObject
                {
                    ["data"] = new JsonArray(page),
                    ["max_cursor"] = page.Length == 0 ? "" : (string)page.Last()["cursor"],
                });
            }).RequireHost(Host);

            // The sign-in page (a plain stand-in: no credentials): it hands out a new session on
            // the login_success address, in a cookie that the page's script can read.
            app.MapGet("/2/auth/login/v2/", (HttpResponse response, string platform) =>
            {
                var session = Guid.NewGuid().ToString("N");
                Sessions.Enqueue(session);
                return Results.Redirect("http://" + ApiHost.Host + "/auth/login_success?platform=" + platform + "&session=" + session);
            }).RequireHost(Host);

            app.MapPost("/2/data/item_action/", (HttpRequest request) =>
            {
                var action = (string)request.Form["action"];
                var groupId = (string)request.Form["group_id"];
                var session = request.Cookies["sessionid"];
                if (string.IsNullOrEmpty(groupId))
                {
                    return Envelope.Error("group_id");
                }
                switch (action)
                {
                    case "digg":
                    case "bury":
                    case "dislike":
                        ArticleActions.AddOrUpdate(action + ":" + groupId, 1, (k, n) => n + 1);
                        break;
                    case "repin":
                    case "unrepin":
                        if (string.IsNullOrEmpty(session))
                        {
                            return Envelope.Error("session_expired");
                        }
                        var repins = Repins.GetOrAdd(session, s => new List<string>());
                        lock (repins)
                        {
                            // Removing first keeps each group listed once: a repin moves it to the
                            // front, and an unrepin only drops it, while its old time stays in
                            // repinTimes.
                            repins.Remove(groupId);
                            if (action == "repin")
                            {
                                repins.Insert(0, groupId);
                                // Each repin is later than the one before, so the favourites page cleanly by time.
                                lock (repinTimes)
                                {
                                    // Two repins in the same second, at time 100, get 100 and 101.
                                    lastRepinTime = Math.Max(DateTimeOffset.UtcNow.ToUnixTimeSeconds(), lastRepinTime + 1);
                                    repinTimes[session + ":" + groupId] = lastRepinTime;
                                }
                            }
                        }
                        break;
                    default:
                        return Envelope.Error("action");
                }
                return Envelope.Success(new JsonObject { ["action"] = action, ["group_id"] = groupId });
            }).RequireHost(Host);

            app.MapPost("/2/pgc/like/", (HttpRequest request) =>
            {
                var session = request.Cookies["sessionid"];
                var mediaId = (string)request.Form["media_id"];
                if (string.IsNullOrEmpty(session))
                {
                    return Envelope.Error("session_expired");
                }
                if (string.IsNullOrEmpty(mediaId))
                {
                    return Envelope.Error("media_id");
                }
                // Subscribing to the same media twice leaves a single entry.
                var set = Subscriptions.GetOrAdd(session, s => new HashSet<string>());
                lock (set)
                {
                    set.Add(mediaId);
                }
                return Envelope.Success(new JsonObject { ["media_id"] = mediaId });
            }).RequireHost(Host);
        }
    }

    /// <summary>The snssdk hosts' reply: {message, data}, where "success" is the only good message.</summary>
    public static class Envelope
    {
        public static IResult Success(JsonNode data)
        {
            return Results.Json(new JsonObject { ["message"] = "success", ["data"] = data }, Server.AsWritten);
        }

        public static IResult Error(string name)
        {
            return Results.Json(new JsonObject { ["message"] = "error", ["data"] = new JsonObject { ["name"] = name } }, Server.AsWritten);
        }
    }
}
