/*
 * Attached boolean property that copies its value into a ToggleButton's IsChecked whenever it
 * changes. Other element types store the value but are left untouched.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls.Primitives;

namespace BrileRen.UAP.Toutiao.ControlHelper
{
    public class ToggleButtonProperties
    {
        public static readonly DependencyProperty IsCheckedProperty;

        static ToggleButtonProperties()
        {
            IsCheckedProperty = DependencyProperty.RegisterAttached("IsChecked", typeof(bool), typeof(ToggleButtonProperties), new PropertyMetadata(false, OnChanged));
        }

        public static bool GetIsChecked(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsCheckedProperty);
        }


        public static void SetIsChecked(DependencyObject obj, bool value)
        {
            obj.SetValue(IsCheckedProperty, value);
        }

        private static void OnChanged(DependencyObject o, DependencyPropertyChangedEventArgs args)
        {
            var d = o as ToggleButton;
            if (d != null)
            {
                // The copy runs only one way: clicking the button changes IsChecked but does not
                // update this attached value.
                d.IsChecked = (bool) args.NewValue;
            }
        }

    }
}
