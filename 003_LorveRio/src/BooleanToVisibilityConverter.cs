/*
 * Turns a bool into Visible or Collapsed for XAML bindings, with null treated as Collapsed, and
 * turns Visible back into true and any other Visibility into false.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace LorveRio
{
    class BooleanToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string culture)
        {
            if (value == null)
                return Visibility.Collapsed;
            // A non-bool value makes this cast throw.
            return (bool)value ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string culture)
        {
            var visibility = (Visibility)value;
            return visibility == Visibility.Visible;
        }
    }
}
