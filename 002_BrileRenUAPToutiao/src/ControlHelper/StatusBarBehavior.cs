/*
 * Drives the phone status bar from XAML. Each of the four properties has a static change callback
 * that writes the new value straight to StatusBar.GetForCurrentView(). The callbacks ignore both
 * the instance and the attached object, so several behaviours share one bar and the last change
 * wins. They run only when a value changes, so a value equal to the default, such as IsVisible set
 * to true, is never applied. Attach and Detach only record the object.
 */
using System;
using Microsoft.Xaml.Interactivity;
using Windows.UI;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;

namespace BrileRen.UAP.Toutiao.ControlHelper
{
    /// <summary>
    /// 控制页面状态栏的显示与颜色。
    /// </summary>
    public class StatusBarBehavior : DependencyObject, IBehavior
    {
        /// <summary>
        /// 获取或设置状态栏是否显示。
        /// </summary>
        public bool IsVisible
        {
            get { return (bool)GetValue(IsVisibleProperty); }
            set { SetValue(IsVisibleProperty, value); }
        }
        /// <summary>
        /// The default is true, so the bar is hidden only by setting false, and shown again by a
        /// later true.
        /// </summary>
        public static readonly DependencyProperty IsVisibleProperty =
            DependencyProperty.Register("IsVisible", typeof(bool), typeof(StatusBarBehavior), new PropertyMetadata(true, OnIsVisibleChanged));

        /// <summary>
        /// 获取或设置状态栏背景色。
        /// </summary>
        public Color BackgroundColor
        {
            get { return (Color)GetValue(BackgroundColorProperty); }
            set { SetValue(BackgroundColorProperty, value); }
        }
        public static readonly DependencyProperty BackgroundColorProperty =
            DependencyProperty.Register("BackgroundColor", typeof(Color), typeof(StatusBarBehavior), new PropertyMetadata(default(Color), OnBackgroundColorChanged));

        /// <summary>
        /// 获取或设置状态栏前景色。
        /// </summary>
        public Color ForegroundColor
        {
            get { return (Color)GetValue(ForegroundColorProperty); }
            set { SetValue(ForegroundColorProperty, value); }
        }
        public static readonly DependencyProperty ForegroundColorProperty =
            DependencyProperty.Register("ForegroundColor", typeof(Color), typeof(StatusBarBehavior), new PropertyMetadata(default(Color), OnForegroundColorChanged));

        /// <summary>
        /// 获取或设置状态栏背景透明度。
        /// </summary>
        public double BackgroundOpacity
        {
            get { return (double)GetValue(BackgroundOpacityProperty); }
            set { SetValue(BackgroundOpacityProperty, value); }
        }
        /// <summary>
        /// 0 is fully transparent, so a BackgroundColor shows only once this is raised above zero.
        /// </summary>
        public static readonly DependencyProperty BackgroundOpacityProperty =
            DependencyProperty.Register("BackgroundOpacity", typeof(double), typeof(StatusBarBehavior), new PropertyMetadata(0.0, OnBackgroundOpacityChanged));

        /// <summary>
        /// Required by IBehavior; nothing in this class reads it.
        /// </summary>
        public DependencyObject AssociatedObject { get; private set; }

        /// <summary>
        /// 绑定
        /// </summary>
        public void Attach(DependencyObject associatedObject)
        {
            AssociatedObject = associatedObject;
        }

        public void Detach()
        {
            AssociatedObject = null;
        }

        /// <summary>
        /// The method is async void because a property callback cannot be awaited; the property
        /// change completes before the bar has finished showing or hiding.
        /// </summary>
        private static async void OnIsVisibleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue)
            {
                await StatusBar.GetForCurrentView().ShowAsync();
            }
            else
            {
                await StatusBar.GetForCurrentView().HideAsync();
            }
        }

        private static void OnBackgroundColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The bar belongs to the current view, so this must run on that view's UI thread.
            StatusBar.GetForCurrentView().BackgroundColor = (Color)e.NewValue;
        }

        private static void OnForegroundColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            StatusBar.GetForCurrentView().ForegroundColor = (Color)e.NewValue;
        }

        private static void OnBackgroundOpacityChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            StatusBar.GetForCurrentView().BackgroundOpacity = (double)e.NewValue;
        }
    }
}
