/*
 * Behavior that animates its attached element in or out whenever the bound IsVisible flag flips.
 * Showing makes the element visible and then fades it in downward. Hiding fades it out upward and
 * then collapses it. Changes that arrive before Attach, or on an element that is not a
 * FrameworkElement, do nothing.
 */
using Brain.Animate;
using Windows.UI.Xaml;
using Microsoft.Xaml.Interactivity;
using Windows.UI.Xaml.Shapes;
using Windows.UI.Xaml.Controls;

namespace BrileRen.UAP.Toutiao.ControlHelper
{
    /// <summary>
    /// 控制控件显示与隐藏时的动画
    /// </summary>
    public class ShowAndHideAnimationBehavior : DependencyObject, IBehavior
    {
        /// <summary>
        /// 获取或设置当前控件的可见性。
        /// </summary>
        public bool IsVisible
        {
            get { return (bool)GetValue(IsVisibleProperty); }
            set { SetValue(IsVisibleProperty, value); }
        }
        /// <summary>
        /// IsVisibleProperty
        /// </summary>
        public static readonly DependencyProperty IsVisibleProperty =
     DependencyProperty.Register("IsVisible", typeof(bool), typeof(ShowAndHideAnimationBehavior),
     new PropertyMetadata(false, OnIsVisibleChanged));


        /// <summary>
        /// 绑定
        /// </summary>
        /// <param name="associatedObject"></param>
        public void Attach(DependencyObject associatedObject)
        {
            AssociatedObject = associatedObject;
        }

        public void Detach()
        {

        }

        public DependencyObject AssociatedObject { get; private set; }

        private static async void OnIsVisibleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            bool isVisible = (bool)e.NewValue;
            FrameworkElement element = ((ShowAndHideAnimationBehavior)d).AssociatedObject as FrameworkElement;
            if (element != null)
            {
                if (isVisible)
                {
                    // The element is made visible before the animation starts so the fade-in can
                    // be seen; the fade-in is not awaited, so the handler returns at once.
                    element.Visibility = Visibility.Visible;
                    element.AnimateAsync(new FadeInDownAnimation());
                }
                else
                {
                    // Collapsed once the fade-out has been seen.
                    await element.AnimateAsync(new FadeOutUpAnimation());
                    element.Visibility = Visibility.Collapsed;
                }
            }
        }


    }
}
