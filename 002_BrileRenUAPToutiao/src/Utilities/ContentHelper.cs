/*
 * Builds HTML pages for article display by filling HTML templates bundled with the app. Templates
 * are read once from the app package into static properties and reused after that. GetTemplate
 * picks dark or light, and save-traffic or normal, from the shared app settings. ConvertToString
 * then drops a body fragment into the chosen template's "{content}" slot. The body fragments come
 * from ConvertTextToContent or ConvertImageTextToContent, which HTML-encode the item fields before
 * building markup, and ConvertSubjectHtml loads the blank templates if needed and appends a script
 * reference to the given HTML.
 */
using BrileRen.UAP.Common;
using BrileRen.UAP.Common.Utilities;
using BrileRen.UAP.Toutiao.Models.Dto;
using System;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.UI.Xaml;

namespace BrileRen.UAP.Toutiao.Utilities
{
    public static class ContentHelper

    {


        /// <summary>
        /// The template caches are public and settable, so any caller can preload or clear them; a
        /// null or empty value makes the next load refill it from the package.
        /// </summary>
        public static string DarkTemplate { get; set; }//夜间模式模板

        public static string DarkSaveTrafficModeTemplate { get; set; }//省流量夜间模式模板

        public static string DarkBlankTemplate { get; set; }//夜间空白模板



        public static string LightTemplate { get; set; }//白天模式模板

        public static string LightSaveTrafficModeTemplate { get; set; }//省流量白天模式模板

        public static string LightBlankTemplate { get; set; }//白天空白模板

        /// <summary>
        /// Every occurrence of "{content}" is replaced with the raw string and no encoding, so
        /// callers pass markup already built by the Convert helpers; a template without the
        /// placeholder comes back unchanged.
        /// </summary>
        public static async Task<string> ConvertToString(string content)
        {
            StringBuilder stringBuilder = new StringBuilder();

            stringBuilder.Append(await GetTemplate());

            stringBuilder.Replace("{content}", content);


            return stringBuilder.ToString();
        }


        private static async Task<string> GetTemplate()
        {
            // If either dark cache is empty, both dark templates and the dark blank template are
            // reloaded together from the same read.
            if (string.IsNullOrEmpty(DarkSaveTrafficModeTemplate) || string.IsNullOrEmpty(DarkTemplate))
            {
                //dark模板
                var darkUrl = @"ms-appx:///Assets/android/android_Dark.html";

                var darkFile = await StorageFile.GetFileFromApplicationUriAsync(new Uri(darkUrl));

                var darkFileTxt = await FileIO.ReadTextAsync(darkFile);

                DarkSaveTrafficModeTemplate = darkFileTxt;

                // The normal template is the save-traffic file with every `event: "click"` text
                // removed; save-traffic mode keeps the file exactly as read.
                DarkTemplate = DarkSaveTrafficModeTemplate.Replace("event: \"click\"", "");

                var blankDarkUrl = @"ms-appx:///Assets/android/blank_Dark.html";

                var blankDarkFile = await StorageFile.GetFileFromApplicationUriAsync(new Uri(blankDarkUrl));

                var blankDarkFileTxt = await FileIO.ReadTextAsync(blankDarkFile);

                DarkBlankTemplate = blankDarkFileTxt;

            }
            if (string.IsNullOrEmpty(LightSaveTrafficModeTemplate) || string.IsNullOrEmpty(LightTemplate))
            {
                //light模板
                var lightUrl = @"ms-appx:///Assets/android/android_Light.html";

                var lightFile = await StorageFile.GetFileFromApplicationUriAsync(new Uri(lightUrl));

                var lightFileTxt = await FileIO.ReadTextAsync(lightFile);

                LightSaveTrafficModeTemplate = lightFileTxt;

                LightTemplate= LightSaveTrafficModeTemplate.Replace("event: \"click\"", "");

                var blankLightUrl = @"ms-appx:///Assets/android/blank_Light.html";

                var blankLightFile = await StorageFile.GetFileFromApplicationUriAsync(new Uri(blankLightUrl));

                var blankLightFileTxt = await FileIO.ReadTextAsync(blankLightFile);

                LightBlankTemplate = blankLightFileTxt;
            }

            // Any theme other than Dark, including the default, falls through to the light
            // templates. Settings are read on each call, so a theme or mode change shows up on the
            // next page built.
            if(SingletonProvider<CommonAppSettings>.Instance.CurrentTheme==ElementTheme.Dark)
            {
                //是否是省流模式
                if (SingletonProvider<CommonAppSettings>.Instance.IsEnableSaveTrafficMode)
                {
                    //省流
                    return  DarkSaveTrafficModeTemplate;
                }
                else
                {
                    //正常模式
                    return DarkTemplate;
                }
            }
            else
            {
                //是否是省流模式
                if (SingletonProvider<CommonAppSettings>.Instance.IsEnableSaveTrafficMode)
                {
                    //省流
                    return LightSaveTrafficModeTemplate;
                }
                else
                {
                    //正常模式
                    return LightTemplate;
                }
            }
        }

        public static string ConvertTextToContent(DtoArticleListItem item)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // Avatar, name and time are HTML-encoded before they are inserted. The onerror handler
            // hides the whole header bar when the avatar fails to load. The time is written via
            // Convert.ToString with no date formatting.
            stringBuilder.AppendFormat("<header><div class=\"pgc_bar\"><a href=\"\"><div class=\"avatar\"><img src=\"{0}\" style=\"width:80px; height:80px;\" class=\"avatar\" onerror=\"document.querySelector('.pgc_bar').style.display='none'\">" +
                "        </div>   <span class=\"name\">{1}</span>   </a>   </div><span class=\"time\">{2}</span><div class=\"clear\"></div></header>", WebUtility.HtmlEncode(item.AvatarUrl), WebUtility.HtmlEncode(item.ScreenName), WebUtility.HtmlEncode(Convert.ToString(item.BehotTime)));
            // Encoding runs before the newline swap so the added <br> tags stay markup: "a<b\nc"
            // becomes "a&lt;b<br>c".
            stringBuilder.AppendFormat("<article><div><p>{0}</p></div></article>", WebUtility.HtmlEncode(item.Content).Replace("\n", "<br>"));
            return stringBuilder.ToString();
        }

        public static string ConvertImageTextToContent(DtoArticleListItem item)
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendFormat("<header><div class=\"pgc_bar\"><a href=\"\"><div class=\"avatar\"><img src=\"{0}\" style=\"width:80px; height:80px;\" class=\"avatar\" onerror=\"document.querySelector('.pgc_bar').style.display='none'\">" +
    "        </div>   <span class=\"name\">{1}</span>   </a>   </div><span class=\"time\">{2}</span><div class=\"clear\"></div></header>", WebUtility.HtmlEncode(item.AvatarUrl), WebUtility.HtmlEncode(item.ScreenName), WebUtility.HtmlEncode(Convert.ToString(item.BehotTime)));
            // Only the first URL of the large image list is used, so a null LargeImage or an empty
            // UrlList throws here.
            stringBuilder.AppendFormat("<article><div><p>{0}</p><p><img src=\"{1}\" style=\"width:100%\" /></p></div></article>", WebUtility.HtmlEncode(item.Content).Replace("\n", "<br>"), WebUtility.HtmlEncode(item.LargeImage.UrlList[0].Url));
            return stringBuilder.ToString();
        }

        public static async Task<string> ConvertSubjectHtml(string html)
        {
            // Blank templates are loaded only while still empty, independently of the themed
            // templates that GetTemplate loads.
            if (string.IsNullOrEmpty(DarkBlankTemplate))
            {
                var blankDarkUrl = @"ms-appx:///Assets/android/blank_Dark.html";

                var blankDarkFile = await StorageFile.GetFileFromApplicationUriAsync(new Uri(blankDarkUrl));

                var blankDarkFileTxt = await FileIO.ReadTextAsync(blankDarkFile);

                DarkBlankTemplate = blankDarkFileTxt;
            }

            if (string.IsNullOrEmpty(LightBlankTemplate))
            {

                var blankLightUrl = @"ms-appx:///Assets/android/blank_Light.html";

                var blankLightFile = await StorageFile.GetFileFromApplicationUriAsync(new Uri(blankLightUrl));

                var blankLightFileTxt = await FileIO.ReadTextAsync(blankLightFile);

                LightBlankTemplate = blankLightFileTxt;
            }
            StringBuilder stringBuilder = new StringBuilder();

            stringBuilder.Append(html);

            // The script tag goes after the given HTML rather than into any template, so the
            // result is the input plus one trailing script element.
            stringBuilder.Append("<script type=\"text/javascript\" src=\"ms-appx-web:///Assets/android/subject.js\"></script>");

            return stringBuilder.ToString();
        }
    }
}
