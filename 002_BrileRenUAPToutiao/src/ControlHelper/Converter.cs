using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Data;
using BrileRen.UAP.Common;
using BrileRen.UAP.Toutiao.Models.Dto;

namespace BrileRen.UAP.Toutiao.ControlHelper
{
    /// <summary>
    /// 控件Converter.
    /// </summary>
    class Converter
    {
    }

    #region 文章列表XAML转换器

    /// <summary>
    /// 文章标记转换画刷转换器。
    /// </summary>
    public class ArticleTipToBrushConverter : IValueConverter
    {
        /// <summary>
        /// 转换。
        /// </summary>
        /// <param name="value">文章标记实体。</param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="language"></param>
        /// <returns>画刷。</returns>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // Null and unrecognised tags both resolve to TransparentBrush, so the tag shows no
            // colour.
            if (value != null)
            {
                string temp = value.ToString();
                SolidColorBrush defaultColorSolidColorBrush;
                // Matching is on ToString(), so an int 1 and the string "1" give the same brush.
                switch (temp)
                {

                    case "2":
                        // The as-cast gives null when the resource is not a SolidColorBrush.
                        defaultColorSolidColorBrush =
                            Application.Current.Resources["BelizeHoleColorBrush"] as SolidColorBrush;
                        break;

                    case "1":

                        defaultColorSolidColorBrush = Application.Current.Resources["AlizarinColorBrush"] as SolidColorBrush;
                        break;

                    default:
                        defaultColorSolidColorBrush =
                            Application.Current.Resources["TransparentBrush"] as SolidColorBrush;
                        break;
                }
                return defaultColorSolidColorBrush;
            }
            return Application.Current.Resources["TransparentBrush"] as SolidColorBrush;
        }

        /// <summary>
        /// 回转。
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="language"></param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            // One-way only: converting a brush back to a tag is not supported.
            throw new NotImplementedException();
        }

    }

    #endregion
}
