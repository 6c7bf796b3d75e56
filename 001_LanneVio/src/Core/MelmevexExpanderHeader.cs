/*
 * Toggle button that carries the same placement and expand-enable values as dependency properties
 * for its template. It holds no logic of its own, and toggling is left to the base ToggleButton.
 */
using System.Windows;

namespace LanneVio.Core
{
    /// <summary>
    /// Toggle button with the same four expand-button properties as MelmevexExpander and the same
    /// defaults. Keep names, types and defaults in step so bindings between the two match.
    /// </summary>
    public class MelmevexExpanderHeader : System.Windows.Controls.Primitives.ToggleButton
    {

        /// <summary>
        /// Registered with this class as owner, so it is a separate property from the expander's
        /// property of the same name. Only a template binding links the two.
        /// </summary>
        public static readonly DependencyProperty ExpandButtonIsLeftProperty =
            DependencyProperty.Register("ExpandButtonIsLeft", typeof(bool),
            typeof(MelmevexExpanderHeader), new PropertyMetadata(false));

        public bool ExpandButtonIsLeft
        {
            get => (bool)GetValue(ExpandButtonIsLeftProperty);
            set => SetValue(ExpandButtonIsLeftProperty, value);
        }


        /// <summary>
        /// Setting this to false does not by itself stop IsChecked from toggling, because nothing
        /// here ties it to the checked state.
        /// </summary>
        public static readonly DependencyProperty CanExpandProperty =
            DependencyProperty.Register("CanExpand", typeof(bool),
            typeof(MelmevexExpanderHeader), new PropertyMetadata(true));

        public bool CanExpand
        {
            get => (bool)GetValue(CanExpandProperty);
            set => SetValue(CanExpandProperty, value);
        }

        public static readonly DependencyProperty ExpandButtonVerticalAlignmentProperty =
            DependencyProperty.Register("ExpandButtonVerticalAlignment", typeof(VerticalAlignment),
            typeof(MelmevexExpanderHeader), new PropertyMetadata(VerticalAlignment.Center));

        public VerticalAlignment ExpandButtonVerticalAlignment
        {
            get => (VerticalAlignment)GetValue(ExpandButtonVerticalAlignmentProperty);
            set => SetValue(ExpandButtonVerticalAlignmentProperty, value);
        }

        /// <summary>
        /// The Thickness(0) default means no margin until a style or a binding sets one.
        /// </summary>
        public static readonly DependencyProperty ExpandButtonMarginProperty =
           DependencyProperty.Register("ExpandButtonMargin", typeof(System.Windows.Thickness),
           typeof(MelmevexExpanderHeader), new PropertyMetadata(new Thickness(0)));

        public Thickness ExpandButtonMargin
        {
            get => (Thickness)GetValue(ExpandButtonMarginProperty);
            set => SetValue(ExpandButtonMarginProperty, value);
        }
    }
}
