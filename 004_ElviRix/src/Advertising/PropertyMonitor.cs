/*
 * Watches one property of a XAML element by binding it to a private dependency property on this
 * object. The binding system then calls OnValueChanged whenever the watched value changes, and no
 * polling is needed.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace ElviRix.Advertising
{
    /// <summary>
    /// 监视元素的一个属性，值改变时通知
    /// </summary>
    internal class PropertyMonitor<T> : DependencyObject
    {
        private static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(object), typeof(PropertyMonitor<T>), new PropertyMetadata(null, OnValueChanged));

        public PropertyMonitor(FrameworkElement element, string propertyName)
        {
            BindingOperations.SetBinding(this, ValueProperty, new Binding { Source = element, Path = new PropertyPath(propertyName) });
        }

        public event PropertyChangedEventHandler<PropertyChangedEventArgs<T>> Changed;

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var monitor = (PropertyMonitor<T>)d;
            // Changed is raised only when both the old and new values are T. The first update from
            // the null default never fires, and neither does a change to or from null or to a
            // value of another type.
            if (e.OldValue is T && e.NewValue is T)
            {
                monitor.Changed?.Invoke(monitor, new PropertyChangedEventArgs<T>((T)e.OldValue, (T)e.NewValue));
            }
        }
    }
}
