// Stand-in for the LorveRio ad service (test.adhost.example): ComWPInFace.aspx answers an ad
// request with the next ad of data/lorverio-ads.json in turn, and a click report with True; it
// records what it served and the clicks it was sent. It also serves the ads' images.
using System.Collections.Concurrent;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace StubServer
{
    public static class AdHost
    {
        public const string Host = "test.adhost.example";

        private static int requests = -1;

        /// <summary>The ads served, and the clicks reported (app key, request id, ad id), in order.</summary>
        public static readonly ConcurrentQueue<JsonNode> Served = new ConcurrentQueue<JsonNode>();
        public static readonly ConcurrentQueue<string[]> Clicks = new ConcurrentQueue<string[]>();
        public static int ImageRequests;

        public static void Map(WebApplication app)
        {
            app.MapPost("/web/ComWPInFace.aspx", (HttpRequest request) =>
            {
                var query = request.Query;
                if (string.IsNullOrEmpty(query["RSAsign"]) || string.IsNullOrEmpty(query["sign"]))
                {
                    return Results.BadRequest();
                }
                switch ((string)query["cmd"])
                {
                    case "GetWpAdAsync2":
                        var ads = Server.Data("lorverio-ads.json").AsArray();
                        var ad = ads[Interlocked.Increment(ref requests) % ads.Count].DeepClone();
                        Served.Enqueue(ad);
                        return Results.Content(ad.ToJsonString(Server.AsWritten), "application/json; charset=utf-8");
                    case "WpClickAsync2":
                        Clicks.Enqueue(new[] { (string)query["RSAsign"], (string)query["RsWpAd_Gid"], (string)query["RsWpAd_Id"] });
                        return Results.Text("True");
                }
                return Results.BadRequest();
            }).RequireHost(Host);

            app.MapGet("/img/{name}", (string name) =>
            {
                Interlocked.Increment(ref ImageRequests);
                return Results.Bytes(ImageHost.Png, "image/png");
            }).RequireHost(Host);
        }
    }
}
