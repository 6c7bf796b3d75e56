/*
 * Attached property BindableSource that lets XAML bind a WPF WebBrowser's address, since
 * WebBrowser.Source is a plain property that cannot be a binding target; each change of the bound
 * string sets Source.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace LanneVio.Core
{
    public static class WebBrowserUtility
    {
        public static readonly DependencyProperty BindableSourceProperty =
    DependencyProperty.RegisterAttached("BindableSource", typeof(string), typeof(WebBrowserUtility),
    new UIPropertyMetadata(null, BindableSourcePropertyChanged));

        public static string GetBindableSource(DependencyObject obj)
        {
            return (string)obj.GetValue(BindableSourceProperty);
        }

        public static void SetBindableSource(DependencyObject obj, string value)
        {
            obj.SetValue(BindableSourceProperty, value);
        }

        /// <summary>
        /// Ignores any element that is not a WebBrowser. Null or empty clears Source, and any other
        /// string must be an absolute URI, because new Uri(string) throws on a relative one.
        /// </summary>
        public static void BindableSourcePropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            WebBrowser browser = o as WebBrowser;
            if (browser != null)
            {
                string uri = e.NewValue as string;
                browser.Source = !String.IsNullOrEmpty(uri) ? new Uri(uri) : null;
            }
        }
    }
}
