/*
 * Attached boolean property that shows or hides any FrameworkElement with an animation when its
 * value changes. A true value makes the element visible and then plays a fade-in-down animation. A
 * false value plays a fade-out-up animation and collapses the element only once that animation has
 * finished.
 */
using System;
using Brain.Animate;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls.Primitives;

namespace BrileRen.UAP.Toutiao.ControlHelper
{
    public class ShowAndHideAnimationProperties : DependencyObject
    {
        public static readonly DependencyProperty IsVisibleProperty;

        static ShowAndHideAnimationProperties()
        {
            // The default is false, and the callback runs only when the value actually changes, so
            // setting false on an element that never had true does nothing.
            IsVisibleProperty = DependencyProperty.RegisterAttached("IsVisible", typeof(bool),
                typeof(ShowAndHideAnimationProperties),
                new PropertyMetadata(false, OnChanged));
        }

        public static bool GetIsVisible(DependencyObject obj)
        {
            return (bool) (obj.GetValue(IsVisibleProperty));
        }

        public static void SetIsVisible(DependencyObject obj, bool value)
        {
            obj.SetValue(IsVisibleProperty, value);
        }

        private static async void OnChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var show = (bool)e.NewValue;
            var element = d as FrameworkElement;
            if (element != null)
            {
                if (show)
                {
                    // Visibility must be set before animating, or the fade-in would run on a
                    // collapsed element and never be seen.
                    element.Visibility = Visibility.Visible;
                    await element.AnimateAsync(new Brain.Animate.FadeInDownAnimation());
                }
                else
                {
                    await element.AnimateAsync(new Brain.Animate.FadeOutUpAnimation());
                    // Collapsing only after the awaited fade-out lets the animation play in full
                    // before the element leaves the layout.
                    element.Visibility = Visibility.Collapsed;
                }
            }
        }
    }
}
