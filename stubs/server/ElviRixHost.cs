// Stand-in for the ElviRix ad service (ad.adserver.example): /ad/ads answers with the <UnitAds>
// XML built from data/elvirix-unit.json; /ad/show, /ad/click and /ad/action answer <Ok/>. It
// ignores postinfo and records what it was sent. It also serves the ads' images.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace StubServer
{
    /// <summary>
    /// The replies are fixed: /ad/ads returns the same UnitAds XML from the data file whatever the
    /// request holds, and each report gets &lt;Ok/&gt;. Calls keeps the path and the AdId decoded
    /// from postinfo, or an empty string for /ad/ads.
    /// </summary>
    public static class ElviRixHost
    {
        public const string Host = "ad.adserver.example";

        /// <summary>The calls sent (path and the AdId they named), in order.</summary>
        public static readonly ConcurrentQueue<string[]> Calls = new ConcurrentQueue<string[]>();

        public static void Map(WebApplication app)
        {
            app.MapPost("/ad/ads", (HttpRequest request) =>
            {
                Calls.Enqueue(new[] { "/ad/ads", "" });
                return Results.Content(UnitAds().ToString(), "text/xml; charset=utf-8");
            }).RequireHost(Host);

            foreach (var path in new[] { "/ad/show", "/ad/click", "/ad/action" })
            {
                app.MapPost(path, (HttpRequest request) =>
                {
                    Calls.Enqueue(new[] { path, AdIdOf(request) });
                    return Results.Content("<Ok/>", "text/xml; charset=utf-8");
                }).RequireHost(Host);
            }

            app.MapGet("/img/{name}", (string name) => Results.Bytes(ImageHost.Png, "image/png")).RequireHost(Host);
        }

        /// <summary>The AdId the report names; the stand-in component sends the parameters unencoded inside postinfo.</summary>
        private static string AdIdOf(HttpRequest request)
        {
            var postinfo = (string)request.Form["postinfo"] ?? "";
            // Only the first AdId pair with exactly one '=' counts, so a missing postinfo or a
            // missing pair gives an empty AdId.
            var pair = postinfo.Split('&').Select(p => p.Split('=')).FirstOrDefault(p => p.Length == 2 && p[0] == "AdId");
            return pair == null ? "" : WebUtility.UrlDecode(pair[1]);
        }

        private static XElement UnitAds()
        {
            var data = Server.Data("elvirix-unit.json");
            var unit = data["Unit"];
            var attributes = new[] { "UnitId", "AdType", "ContentAlignment", "AutoRefreshInterval", "IsDebug", "IsAutoCollapse", "IsAutoRefresh" };
            return new XElement("UnitAds",
                new XElement("Unit", attributes.Select(a => new XAttribute(a, (string)unit[a])), new XElement("Tag", (string)unit["Tag"])),
                new XElement("Ads", data["Ads"].AsArray().Select(ad => new XElement("Ad",
                    new XAttribute("AdId", (string)ad["AdId"]), new XAttribute("AdType", (string)ad["AdType"]),
                    new XAttribute("Height", (string)ad["Height"]), new XAttribute("Width", (string)ad["Width"]),
                    new XElement("Content", new XAttribute("ContentType", (string)ad["ContentType"]), new XAttribute("ContentAlignment", (string)ad["ContentAlignment"]), WebUtility.UrlEncode((string)ad["Content"])),
                    new XElement("Click", new XAttribute("Method", (string)ad["Method"]), WebUtility.UrlEncode((string)ad["Click"])),
                    new XElement("Tag", (string)ad["Tag"])))),
                new XElement("Cache", new XAttribute("Generation", (string)data["Cache"]["Generation"]), new XAttribute("UpdateTime", (string)data["Cache"]["UpdateTime"])));
        }
    }
}
