// Stand-in for the signed-in actions host (isub.snssdk.com): every call needs the sessionid
// cookie, and the state it changes is kept in memory.
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace StubServer
{
    public static class IsubHost
    {
        public const string Host = "isub.snssdk.com";

        /// <summary>The media ids each session subscribed to.</summary>
        public static readonly ConcurrentDictionary<string, HashSet<string>> Subscriptions = new ConcurrentDictionary<string, HashSet<string>>();

        public static void Map(WebApplication app)
        {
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
