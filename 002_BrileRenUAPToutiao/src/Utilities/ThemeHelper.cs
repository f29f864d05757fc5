/*
 * Applies the saved light or dark theme to the application and loads a palette of brushes from a
 * packaged XAML resource dictionary, which GetRandomBrush picks from. Init must run before
 * GetRandomBrush, because only Init fills the list and its count. GetSolidColorBrush turns hex
 * colour text into a brush, and SetStatusBar hides the current view's status bar.
 */
using System;
using System.Collections.Generic;
using BrileRen.UAP.Common;
using BrileRen.UAP.Common.Utilities;
using Windows.UI.Xaml.Media;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.ViewManagement;
using System.Threading.Tasks;

namespace BrileRen.UAP.Toutiao.Utilities
{
    public class ThemeHelper : SingletonProvider<ThemeHelper>
    {
        /// <summary>
        /// FlatUIColors中的集合
        /// </summary>
        public List<SolidColorBrush> FlatUIColorList { get;  set; }
        /// <summary>
        /// 集合中的数量
        /// </summary>
        public int FlatUIColorCount { get;  set; }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            // Any stored theme other than Dark, including Default, maps to Light.
            if (CommonAppSettings.Instance.CurrentTheme == ElementTheme.Dark)
            {                
                Application.Current.RequestedTheme = ApplicationTheme.Dark;
            }
            else
            {               
                Application.Current.RequestedTheme = ApplicationTheme.Light;
            }

            FlatUIColorList = new List<SolidColorBrush>();
         
            string configFile = "ms-appx:/CustomTheme/FlatUIColorsResources.xaml";
     
            var colorRes = new ResourceDictionary
            {
                Source = new Uri(configFile, UriKind.Absolute)
            };
           
            foreach (var item in colorRes)
            {
                // Entries that are not SolidColorBrush are skipped, so the list may hold fewer
                // items than the dictionary.
                var key = item.Value as SolidColorBrush;
                if (key != null)
                {
                    FlatUIColorList.Add(key);
                }
            }
         

            // The cached count is the exclusive upper bound used by GetRandomBrush.
            FlatUIColorCount = FlatUIColorList.Count;
         
        }

      
        /// <summary>
        /// 隐藏状态栏
        /// </summary>
        public async Task SetStatusBar()
        {
          
            await StatusBar.GetForCurrentView().HideAsync();

        }

        /// <summary>
        /// 获取颜色画刷
        /// </summary>
        public SolidColorBrush GetSolidColorBrush(string color)
        {
            if (color == null)
            {
                
                throw new ArgumentNullException(nameof(color));
            }
            // The null check sits outside the try, so its ArgumentNullException is not wrapped as
            // a FormatException.
            try
            {

                // The leading "#" is optional.
                if (color.StartsWith("#")) color = color.Substring(1);

                // Non-hex text, or text too large for an int, throws here and is rethrown below as
                // a FormatException.
                int argb = Int32.Parse(color, System.Globalization.NumberStyles.HexNumber);

                byte a;
                // Six digits carry no alpha, so it is forced opaque: "#FF8000" gives a=255,
                // r=0xFF, g=0x80, b=0x00, while "80FF8000" gives a=0x80.
                if (color.Length == 6)
                    a = (byte)255;
                else
                    a = (byte)(argb >> 24);
                // Each byte cast keeps only the low 8 bits of the shifted value.
                byte r = (byte)(argb >> 16);
                byte g = (byte)(argb >> 8);
                byte b = (byte)(argb >> 0);

                return new SolidColorBrush(Color.FromArgb(a, r, g, b));

            }
            catch (Exception e)
            {
                throw new FormatException("无法解析的颜色", e);
            }
        }
        /// <summary>
        /// 获取随机颜色
        /// </summary>
        public SolidColorBrush GetRandomBrush()
        {
            // Next's upper bound is exclusive, so the index stays within the list that Init
            // filled.
            return this.FlatUIColorList[CommonContext.Instance.RandomSeed.Next(0, FlatUIColorCount)];
        }

      
    }
}
