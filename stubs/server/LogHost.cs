// Stand-in for the device-registration host (log.snssdk.com): app_log_config issues new device
// and install ids for each registration; app_log takes the same body and only acknowledges it.
using System.Collections.Concurrent;
using System.Text.Json.Nodes;
using System.Threading;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace StubServer
{
    /// <summary>
    /// Device and install ids share one counter, so the first registration gets 6000000001 and
    /// 6000000002. Bodies are checked only for magic_tag and a header object.
    /// </summary>
    public static class LogHost
    {
        public const string Host = "log.snssdk.com";

        private static long lastId = 6000000000;

        /// <summary>The device ids issued so far.</summary>
        public static readonly ConcurrentQueue<string> DeviceIds = new ConcurrentQueue<string>();

        public static void Map(WebApplication app)
        {
            app.MapPost("/service/2/app_log_config/", (JsonObject body) =>
            {
                if (!IsAppLog(body))
                {
                    return Results.BadRequest();
                }
                var deviceId = Interlocked.Increment(ref lastId).ToString();
                DeviceIds.Enqueue(deviceId);
                return Results.Json(new JsonObject
                {
                    ["magic_tag"] = "ss_app_log",
                    ["message"] = "success",
                    ["device_id"] = deviceId,
                    ["install_id"] = Interlocked.Increment(ref lastId).ToString(),
                });
            }).RequireHost(Host);

            app.MapPost("/service/2/app_log/", (JsonObject body) =>
                IsAppLog(body) ? Results.Json(new JsonObject { ["magic_tag"] = "ss_app_log", ["message"] = "success" }) : Results.BadRequest())
                .RequireHost(Host);
        }

        private static bool IsAppLog(JsonObject body)
        {
            return (string)body["magic_tag"] == "ss_app_log" && body["header"] is JsonObject;
        }
    }
}
