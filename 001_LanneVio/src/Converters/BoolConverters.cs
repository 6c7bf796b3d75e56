/*
 * WPF binding converters that turn booleans into Visibility values or into their negation. The
 * multi-value converter hides an element when either of its first two bound values is true. The
 * single-value converters first check for the designer and return a fixed preview value there, so
 * XAML previews render without real data. At run time, a value that is neither null nor of the
 * expected type raises ArgumentException instead of falling back to a default.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace LanneVio.Converters
{
    /// <summary>
    /// Expects values[0] and values[1] as bools; anything that is not a true bool, including null
    /// or an unset value, counts as false. For example, (false, true) gives Collapsed and (false,
    /// false) gives Visible.
    /// </summary>
    public class BetaHotfixToVisibilityConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // With fewer than two bound values the element is collapsed, so a partly wired
            // MultiBinding hides it rather than throwing on the index.
            if (values.Length < 2) return Visibility.Collapsed;

            var isBeta = values[0] is bool b && b;
            var isHotfix = values[1] is bool h && h;

            return isBeta || isHotfix ? Visibility.Collapsed : Visibility.Visible;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // One-way only: any binding that tries to write back through this converter throws.
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// inverts a bool
    /// </summary>
    [ValueConversion(typeof(bool), typeof(bool))]
    public class ConvBoolInvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // In the designer the result is true whatever is bound.
            if (DesignerProperties.GetIsInDesignMode(new System.Windows.DependencyObject())) return true;
            // At run time null maps to false rather than to the inverse of some default.
            if (value == null) return false;

            if (value is bool)
            {
                var val = (bool)value;
                return !val;
            }
            throw new ArgumentException("Value was not a boolean and could not be converted", nameof(value));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (DesignerProperties.GetIsInDesignMode(new System.Windows.DependencyObject())) return true;

            // Unlike Convert, null is not accepted here and ends in the exception below.
            if (value != null && value is bool)
            {
                var val = (bool)value;
                return !val;
            }
            throw new ArgumentException("Value was not a boolean and could not be converted", nameof(value));
        }
    }

    /// <summary>
    /// converts bool to visibility
    /// </summary>
    public class ConvBoolToVisibilityInvertCollapse : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The designer preview shows the element, while at run time null collapses it.
            if (DesignerProperties.GetIsInDesignMode(new System.Windows.DependencyObject())) return Visibility.Visible;
            if (value == null) return Visibility.Collapsed;

            if (value is bool)
            {
                var val = (bool)value;
                // True collapses and false shows, the reverse of the stock
                // BooleanToVisibilityConverter.
                return val ? Visibility.Collapsed : Visibility.Visible;
            }
            throw new ArgumentException("Value was not a boolean and could not be converted.");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (DesignerProperties.GetIsInDesignMode(new System.Windows.DependencyObject())) return true;
            if (value is Visibility)
            {
                var val = (Visibility)value;
                // Any state other than Visible, so Hidden as well as Collapsed, maps back to true.
                return val != Visibility.Visible;
            }
            throw new ArgumentException("Value was not a visibility and could not be converted");
        }
    }

    /// <summary>
    /// converts bool to visibility
    /// </summary>
    public class ConvBoolToVisInvert : IValueConverter
    {
        /// <summary>
        /// Same mapping as the converter above: true gives Collapsed, false gives Visible, and null
        /// gives Collapsed.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (DesignerProperties.GetIsInDesignMode(new System.Windows.DependencyObject())) return Visibility.Visible;
            if (value == null) return Visibility.Collapsed;

            if (value is bool)
            {
                var val = (bool)value;
                return val ? Visibility.Collapsed : Visibility.Visible;
            }
            throw new ArgumentException("Value was not a boolean and could not be converted.");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (DesignerProperties.GetIsInDesignMode(new System.Windows.DependencyObject())) return true;
            if (value is Visibility)
            {
                var val = (Visibility)value;
                // Hidden and Collapsed both read back as true, so false converts to Visible and
                // back to false.
                return val != Visibility.Visible;
            }
            throw new ArgumentException("Value was not a visibility and could not be converted");
        }
    }

}
