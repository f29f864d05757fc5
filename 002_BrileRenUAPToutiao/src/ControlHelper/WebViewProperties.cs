/*
 * Two attached string properties that load content into a WebView. Body renders an HTML string
 * through NavigateToString. Url navigates to an address. Both are registered in the one static
 * constructor with empty-string defaults, so each callback fires only when a different value is
 * assigned.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace BrileRen.UAP.Toutiao.ControlHelper
{
    public class WebViewProperties : DependencyObject
    {
        /*BODY Begin*/

        public static readonly DependencyProperty BodyProperty;

        static WebViewProperties()
        {
            BodyProperty = DependencyProperty.RegisterAttached("Body", typeof(string),
            typeof(WebViewProperties),
            new PropertyMetadata("", OnBodyChanged));
            // UrlProperty is registered here as well, although its field is declared further down,
            // so both properties exist before any getter or setter is used.
            UrlProperty = DependencyProperty.RegisterAttached("Url", typeof(string),
            typeof(WebViewProperties),
            new PropertyMetadata("", OnUrlChanged));
        }

        public static string GetBody(DependencyObject dependencyObject)
        {
            return (string)(dependencyObject.GetValue(BodyProperty));
        }

        public static void SetBody(DependencyObject dependencyObject, string body)
        {
            dependencyObject.SetValue(BodyProperty, body);
        }

        private static void OnBodyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // A direct cast is used, so attaching Body to anything other than a WebView throws
            // InvalidCastException when the value changes.
            var webview = (WebView)d;
            webview.NavigateToString((string)e.NewValue);
        }

        /*BODY End*/

        /*URL Begin*/
        public static readonly DependencyProperty UrlProperty;

        public static string GetUrl(DependencyObject dependencyObject)
        {
            return (string)(dependencyObject.GetValue(UrlProperty));
        }

        public static void SetUrl(DependencyObject dependencyObject, string body)
        {
            dependencyObject.SetValue(UrlProperty, body);
        }

        private static void OnUrlChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var webview = (WebView)d;
            // The value must parse as an absolute URI. Relative or empty text makes the Uri
            // constructor throw before Navigate is called.
            webview.Navigate(new Uri((string)e.NewValue));
        }
        /*URL End*/

    }
}
