/*
 * Binding converter that shortens only paths of existing files; other values, and every value
 * converted back, pass through unchanged.
 */
using System;
using System.IO;
using System.Windows.Data;

namespace LanneVio.Converters
{
    public class ConvPathTrimming : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            object targetObj = value;
            if (File.Exists(value?.ToString()))
            {
                string fileName = Path.GetFileName(value.ToString());
                string directory = Path.GetDirectoryName(value.ToString());
                // The folder is cut to ten characters and the ellipsis is always added:
                // "C:\Projects\Site\plan.dwg" becomes "C:\Project...\plan.dwg".
                targetObj = $@"{directory.Substring(0, Math.Min(10, directory.Length))}...\{fileName}";
            }
            else
            {
                targetObj = value;
            }
            return targetObj;
        }
        public object ConvertBack(object value, Type targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }
}
