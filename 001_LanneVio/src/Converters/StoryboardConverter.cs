using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Animation;
using LanneVio.Core;

namespace LanneVio.Converters
{
    /// <summary>
    /// Used for its side effect: the binding drives a storyboard on a tab item. values[0] must be
    /// an MelmevexTabItem and values[1] a bool, otherwise InvalidCastException is thrown. The
    /// returned value is always true.
    /// </summary>
    public class StoryboardConverter : IMultiValueConverter
    {
        public Storyboard Storyboard { get; set; }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(values[0] is MelmevexTabItem item))
            {
                throw new InvalidCastException($"Value {values[0]} could not be converted to MelmevexTabItem");
            }

            if (!(values[1] is bool isSideBarExpanded))
            {
                throw new InvalidCastException($"Value {values[1]} could not be converted to Bool");
            }

            // On expand, the storyboard is stopped and removed so its animated values no longer
            // override the item, then Expanded is set directly. On collapse, it begins as
            // controllable, which is what lets the later Stop and Remove act on it.
            if (isSideBarExpanded)
            {
                Storyboard.Stop(item);
                Storyboard.Remove(item);
                item.Expanded = true;
            }
            else
            {
                Storyboard.Begin(item, true);
            }

            return true;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
