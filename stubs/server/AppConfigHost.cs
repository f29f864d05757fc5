// Stand-in for the app-config host (www.appconfig.example): the app list and the latest notice,
// answered from data/apps.json and data/notices.json in the DtoResponseItem<T> shape.
using System;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace StubServer
{
    /// <summary>
    /// Both answers are rebuilt from the data files on each call. Apps come sorted by SortOrder. A
    /// notice is the app's newest by PublishedTime, with AppCode removed. An unknown app gives
    /// IsSuccess false.
    /// </summary>
    public static class AppConfigHost
    {
        public const string Host = "www.appconfig.example";

        public static void Map(WebApplication app)
        {
            app.MapGet("/AppConfig/api/App/GetAppList", (int type) =>
            {
                var apps = Server.Data("apps.json").AsArray()
                    .OrderBy(a => (int)a["SortOrder"])
                    .Select(a => a.DeepClone());
                return Reply(true, "", new JsonArray(apps.ToArray()));
            }).RequireHost(Host);

            app.MapGet("/AppConfig/api/Notice/GetLatestNotice", (string app) =>
            {
                var latest = Server.Data("notices.json").AsArray()
                    .Where(n => (string)n["AppCode"] == app)
                    .OrderByDescending(n => DateTime.Parse((string)n["PublishedTime"]))
                    .FirstOrDefault();
                if (latest == null)
                {
                    return Reply(false, "unknown app: " + app, null);
                }
                var notice = latest.DeepClone().AsObject();
                notice.Remove("AppCode");
                return Reply(true, "", notice);
            }).RequireHost(Host);
        }

        private static IResult Reply(bool isSuccess, string message, JsonNode item)
        {
            var reply = new JsonObject { ["IsSuccess"] = isSuccess, ["Message"] = message, ["Item"] = item };
            return Results.Json(reply, Server.AsWritten);
        }
    }
}
