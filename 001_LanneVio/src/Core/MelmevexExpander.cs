/*
 * Expander whose four added dependency properties can be set from XAML, styles and bindings. The
 * class adds no behavior of its own. Any effect on button placement or on expanding comes from
 * whatever template or style reads these values.
 */
using System.Windows;
using System.Windows.Controls;

namespace LanneVio.Core
{
    /// <summary>
    /// Expander with extra dependency properties for placing its expand button.
    /// MelmevexExpanderHeader has the same four with matching names, types and defaults, so a
    /// template can pass them straight through.
    /// </summary>
    public class MelmevexExpander : System.Windows.Controls.Expander
    {
        /// <summary>
        /// Each property here is registered with this class as owner. The header registers its own
        /// properties under the same names, so the two controls share no storage. A value set on
        /// one reaches the other only through a binding.
        /// </summary>
        public static readonly DependencyProperty ExpandButtonIsLeftProperty =
            DependencyProperty.Register("ExpandButtonIsLeft", typeof(bool),
            typeof(MelmevexExpander), new PropertyMetadata(false));

        public bool ExpandButtonIsLeft
        {
            get => (bool)GetValue(ExpandButtonIsLeftProperty);
            set => SetValue( ExpandButtonIsLeftProperty, value);
        }


        /// <summary>
        /// Defaults to true, unlike the other flag. Nothing in this class checks it before
        /// IsExpanded changes, so only a consumer that reads it can block expansion.
        /// </summary>
        public static readonly DependencyProperty CanExpandProperty =
            DependencyProperty.Register("CanExpand", typeof(bool),
            typeof(MelmevexExpander), new PropertyMetadata(true));

        public bool CanExpand
        {
            get => (bool)GetValue(CanExpandProperty);
            set => SetValue(CanExpandProperty, value);
        }

        public static readonly DependencyProperty ExpandButtonVerticalAlignmentProperty =
            DependencyProperty.Register("ExpandButtonVerticalAlignment", typeof(VerticalAlignment),
            typeof(MelmevexExpander), new PropertyMetadata(VerticalAlignment.Center));

        public VerticalAlignment ExpandButtonVerticalAlignment
        {
            get => (VerticalAlignment)GetValue(ExpandButtonVerticalAlignmentProperty);
            set => SetValue(ExpandButtonVerticalAlignmentProperty, value);
        }

        /// <summary>
        /// Thickness is a struct, so the single default held in the metadata is copied on each read
        /// and cannot be altered through any one control.
        /// </summary>
        public static readonly DependencyProperty ExpandButtonMarginProperty =
           DependencyProperty.Register("ExpandButtonMargin", typeof(System.Windows.Thickness),
           typeof(MelmevexExpander), new PropertyMetadata(new Thickness(0)));

        public Thickness ExpandButtonMargin
        {
            get => (Thickness)GetValue(ExpandButtonMarginProperty);
            set => SetValue(ExpandButtonMarginProperty, value);
        }
    }
}
