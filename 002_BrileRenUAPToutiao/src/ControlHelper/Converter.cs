/*
 * Value converters for the article list bindings. Three of them turn an article's mark code into a
 * brush, a text or a visibility. The others map a channel id, an image list, a string or a date to
 * a visibility, a width or display text. Every ConvertBack throws, so these converters only work
 * on one-way bindings.
 */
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
            // The value is compared by its ToString form, so an int 1 and the string "1" take the
            // same branch.
            if (value != null)
            {
                string temp = value.ToString();
                SolidColorBrush defaultColorSolidColorBrush;
                switch (temp)
                {

                    // Codes "1" and "2" are the same ones ArticleTipToTextConverter and
                    // ArticleTipToVisibilityConverter recognise; every other code gets a
                    // transparent brush.
                    case "2":
                        defaultColorSolidColorBrush =
                            Application.Current.Resources["BelizeHoleColorBrush"] as SolidColorBrush;
                        break;

                    case "1":

                        // Resource lookups use as, so a resource stored under this key with a
                        // different brush type yields null rather than an exception.
                        defaultColorSolidColorBrush = Application.Current.Resources["AlizarinColorBrush"] as SolidColorBrush;
                        break;

                    default:
                        defaultColorSolidColorBrush =
                            Application.Current.Resources["TransparentBrush"] as SolidColorBrush;
                        break;
                }
                return defaultColorSolidColorBrush;
            }
            // Null gets the same transparent brush as an unknown code.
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
            throw new NotImplementedException();
        }

    }

    /// <summary>
    /// 文章标记转换文字转换器：标记"1"为"热"，"2"为"荐"。
    /// </summary>
    public class ArticleTipToTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // Null is switched on as a null string and lands in the default case, giving an empty
            // string rather than throwing.
            switch (value == null ? null : value.ToString())
            {
                case "1":
                    return "热";
                case "2":
                    return "荐";
                default:
                    return string.Empty;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// 文章标记转换可见性转换器：有标记（"1"或"2"）时可见。
    /// </summary>
    public class ArticleTipToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            string temp = value == null ? null : value.ToString();
            // For example, a value of 2 or "2" gives Visible, while 3 or null gives Collapsed.
            return temp == "1" || temp == "2" ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// 频道Id转换可见性转换器：频道Id与参数相同时可见。
    /// </summary>
    public class CategoryIdToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // Both sides are compared as strings, so an int id 5 with the parameter "5" written in
            // XAML is Visible; a missing parameter always collapses the element.
            return value != null && parameter != null && value.ToString() == parameter.ToString() ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// 图片列表转换可见性转换器：列表有图片时可见。
    /// </summary>
    public class ImageListVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // Values that do not implement ICollection, such as a bare IEnumerable, are treated
            // like null and collapse the element.
            var list = value as System.Collections.ICollection;
            return list != null && list.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// 图片列表为空转换可见性转换器：列表为空或没有图片时可见。
    /// </summary>
    public class ImageListNullVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var list = value as System.Collections.ICollection;
            // This is the exact complement of ImageListVisibilityConverter, so binding both
            // converters to the same list shows exactly one of the two elements.
            return list == null || list.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// 小图宽度转换器：窗口宽度按参数（默认3）等分。
    /// </summary>
    public class SmallImageWidthConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            double count;
            // A missing, non-numeric, zero or negative parameter falls back to 3; the zero check
            // also keeps the division below from producing infinity.
            if (parameter == null || !double.TryParse(parameter.ToString(), out count) || count <= 0)
            {
                count = 3;
            }
            // The bound value itself is ignored and only the window width at conversion time
            // counts. With a window 480 wide, the parameter "4" gives 120 and no parameter gives
            // 160.
            return Window.Current.Bounds.Width / count;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// 空字符串转换可见性转换器：字符串为空时隐藏。
    /// </summary>
    public class EmptyStringToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // Non-string values such as numbers become null through the as cast and are therefore
            // collapsed too.
            return string.IsNullOrEmpty(value as string) ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// 完整日期时间转换器：本地时间"yyyy-MM-dd HH:mm"。
    /// </summary>
    public class FullDateTimeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // ToLocalTime treats a DateTime of unspecified kind as UTC; anything that is not a
            // DateTime, including a DateTimeOffset, shows as an empty string.
            return value is DateTime ? ((DateTime)value).ToLocalTime().ToString("yyyy-MM-dd HH:mm") : string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }

    #endregion
}
