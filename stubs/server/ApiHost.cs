// Stand-ins for the sign-in end page (api.snssdk.com) and the media pages (m.toutiao.com), as
// plain html.
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace StubServer
{
    /// <summary>
    /// Both pages are built here: login_success stores whatever session the query names, unchecked,
    /// as a cookie.
    /// </summary>
    public static class ApiHost
    {
        public const string Host = "api.snssdk.com";
        public const string MobileHost = "m.toutiao.com";

        public static void Map(WebApplication app)
        {
            app.MapGet("/auth/login_success", (HttpResponse response, string session) =>
            {
                response.Cookies.Append("sessionid", session, new CookieOptions { HttpOnly = false, Path = "/" });
                return Results.Content("<html><body>登录成功</body></html>", "text/html; charset=utf-8");
            }).RequireHost(Host);

            app.MapGet("/m{mediaId}/", (string mediaId) =>
            {
                var media = Server.Data("media.json").AsArray().FirstOrDefault(m => (string)m["media_id"] == mediaId);
                return media == null
                    ? Results.NotFound()
                    : Results.Content(string.Format("<html><head><title>{0}</title></head><body><h1>{0}</h1><p>{1}</p></body></html>", (string)media["name"], (string)media["description"]), "text/html; charset=utf-8");
            }).RequireHost(MobileHost);
        }
    }
}
