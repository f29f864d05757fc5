// Stand-in for every remote server the code names: builds the one app that answers them all.
using System;
using System.IO;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Logging;

namespace StubServer
{
    public static class Server
    {
        public const string DefaultUrl = "http://127.0.0.1:5080";

        public static WebApplication Create(string[] args)
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions
            {
                Args = args,
                ContentRootPath = AppContext.BaseDirectory,
            });
            if (string.IsNullOrEmpty(builder.Configuration["urls"]))
            {
                builder.WebHost.UseUrls(DefaultUrl);
            }
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            var app = builder.Build();
            // One line a request, so a run shows what the code asked for.
            app.Use(async (context, next) =>
            {
                await next();
                Console.WriteLine("{0} {1}{2} {3}", context.Request.Method, context.Request.Host, context.Request.Path, context.Response.StatusCode);
            });
            AppConfigHost.Map(app);
            LogHost.Map(app);
            IsubHost.Map(app);
            IcHost.Map(app);
            ImageHost.Map(app);
            ApiHost.Map(app);
            AdHost.Map(app);
            ElviRixHost.Map(app);
            return app;
        }

        /// <summary>Reads one of the server's data files.</summary>
        public static JsonNode Data(string name)
        {
            return JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data", name)));
        }

        /// <summary>Options that keep the names as written (the app-config host answers in PascalCase).</summary>
        public static readonly JsonSerializerOptions AsWritten = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
    }
}
