/*
 * Turns an ad URI into content that can be displayed, and keeps a local cache of image ads. HTML
 * content is passed through as its own URI. Image content is looked up under a key built from the
 * folder prefix and MD5.GetMd5String of the URL-encoded URI. On a miss the image is downloaded,
 * embedded as a base64 data URI in a minimal HTML page, saved under that key and returned. Clear
 * and DailyClean remove entries through the same folder constant.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Windows.Networking.Connectivity;
using Windows.Storage;

namespace ElviRix.Advertising
{
    class AdCache
    {
        /// <summary>
        /// Prefixes every image key and names the folder that Clear and DailyClean open, so
        /// changing it leaves entries written under the old value unreached.
        /// </summary>
        const string AdStorageFolder = "ElviRix/AdCache/";

        public static async Task<string> GetContent(string contentUri, AdContentType contentType)
        {
            switch (contentType)
            {
                case AdContentType.Html:
                    // HTML needs no caching, so the URI itself is returned for the caller to load.
                    return contentUri;
                case AdContentType.Image:
                    string contentTag = AdStorageFolder + MD5.GetMd5String(Utilities.UrlEncode(contentUri));

                    //Get file
                    string storageContent = await StorageUtility.LoadFile(contentTag);
                    // A cache hit returns the stored page with no network request until the entry
                    // is removed.
                    if (storageContent != null)
                    {
                        return storageContent;
                    }

                    try
                    {
                        //Download
                        System.Net.HttpWebRequest httpWebRequest;
                        httpWebRequest = System.Net.WebRequest.Create(contentUri) as System.Net.HttpWebRequest;
                        // For non-HTTP schemes Create yields another request type, which the as
                        // cast turns into null.
                        if (httpWebRequest == null)
                        {
                            return null;
                        }

                        AsyncCallback callBack = null;
                        Action taskAction = null;

                        using EventWaitHandle wait = new AutoResetEvent(false);

                        IAsyncResult iar = httpWebRequest.BeginGetResponse(callBack = (r) =>
                            {
                                wait.Set();
                            }, null);

                        // The callback only signals the event, and the blocking WaitOne runs on a
                        // pool thread so the caller's thread is freed until EndGetResponse can
                        // collect the response.
                        await Task.Run(taskAction = () =>
                        {
                            wait.WaitOne();
                        });

                        var response = httpWebRequest.EndGetResponse(iar);

                        if (response == null)
                        {
                            return null;
                        }

                        Stream stream = response.GetResponseStream();
                        byte[] buffer;

                        try
                        {
                            long length = response.ContentLength;
                            // A negative ContentLength means no length was sent, and the read loop
                            // needs one as its end point.
                            if (length < 0)
                            {
                                return null;
                            }

                            using (MemoryStream content = new MemoryStream())
                            {
                                byte[] chunk = new byte[8192];
                                while (content.Length < length)
                                {
                                    // Each read is capped at the buffer size and the bytes still
                                    // missing; for a length of 20000 the reads ask for 8192, 8192,
                                    // then 3616.
                                    int toRead = (int)Math.Min(chunk.Length, length - content.Length);
                                    int count = stream.Read(chunk, 0, toRead);
                                    // A zero-byte read means the stream ended early, so the
                                    // partial image is not cached.
                                    if (count == 0)
                                    {
                                        return null;
                                    }
                                    content.Write(chunk, 0, count);
                                }
                                buffer = content.ToArray();
                            }
                        }
                        finally
                        {
                            stream.Dispose();
                        }

                        string base64 = System.Convert.ToBase64String(buffer);
                        // The extension without its dot becomes the data URI subtype, so ".png"
                        // gives image/png; with no extension Substring throws and the method
                        // yields null.
                        string extension = System.IO.Path.GetExtension(contentUri).Substring(1);

                        StringBuilder sbHtml = new StringBuilder();
                        sbHtml.Append("<html>");
                        sbHtml.Append("<head>");
                        sbHtml.Append("<title>");
                        sbHtml.Append("</title>");
                        sbHtml.Append("<meta name=\"viewport\" content=\"width=device-width, initial-scale=1.0\">");
                        sbHtml.Append("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />");
                        sbHtml.Append("<style type=\"text/css\">");
                        sbHtml.Append("* { margin: 0; padding: 0 }");
                        sbHtml.Append("img { border:0; width: 100% }");
                        sbHtml.Append("</style>");
                        sbHtml.Append("</head>");
                        sbHtml.Append("<body style=\"overflow:hidden backface-visibility:hidden !important; -webkit-backface-visibility:hidden !important; overflow: hidden !important; -ms-content-zooming: none !important; -ms-touch-action: none !important; \" scroll=\"no\">");
                        sbHtml.AppendFormat("<img src=\"data:image/{0};base64,{1}\"/>", extension, base64);
                        sbHtml.Append("</body>");
                        sbHtml.Append("</html>");

                        string imgHtml = sbHtml.ToString();
                        // The finished page is stored, which is what the cache-hit path returns.
                        await StorageUtility.SaveFile(imgHtml, contentTag);

                        return imgHtml;
                    }
                    catch
                    {
                    }
                    break;
            }

            return null;
        }

        public static async void Clear()
        {
            StorageFolder folder = await StorageUtility.GetStorageFolder(AdStorageFolder, false);
            if (folder != null)
            {
                await StorageUtility.Delete(folder);
            }
        }

        public static async void DailyClean()
        {
            var folder = await StorageUtility.GetStorageFolder(AdStorageFolder, false);
            if (folder != null)
            {
                var files = await folder.GetFilesAsync();

                DateTimeOffset now = DateTimeOffset.Now;
                foreach (var file in files)
                {
                    DateTimeOffset creationDate = file.DateCreated;
                    // Age counts from creation, not last use; a file created sixteen days ago is
                    // deleted even if read today.
                    if ((now - creationDate) > TimeSpan.FromDays(15.0))
                    {
                        await file.DeleteAsync();
                    }
                }
            }
        }
    }
}
