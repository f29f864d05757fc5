// Stand-in for the image host of the server's data (img.example): every image is the same small
// PNG, sent with its length.
using System;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace StubServer
{
    public static class ImageHost
    {
        public const string Host = "img.example";

        /// <summary>A 1x1 transparent PNG.</summary>
        public static readonly byte[] Png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg==");

        public static void Map(WebApplication app)
        {
            app.MapGet("/{**path}", (string path) => Results.Bytes(Png, "image/png")).RequireHost(Host);
        }
    }
}
