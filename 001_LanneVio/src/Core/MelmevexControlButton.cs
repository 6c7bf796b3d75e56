/*
 * Button that adds a text and two image dependency properties, so styles and templates can bind a
 * caption and separate icons for the active and inactive looks. Nothing in this class chooses
 * between the two icons.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace LanneVio.Core
{
    public class MelmevexControlButton : Button
    {

        /// <summary>
        /// The registered name must equal the wrapper's name. XAML and bindings call SetValue
        /// directly and skip the wrapper, so the wrappers should hold no extra logic.
        /// </summary>
        public static readonly DependencyProperty TextProperty =
        DependencyProperty.Register("Text", typeof(string), typeof(MelmevexControlButton), new PropertyMetadata(string.Empty));

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        /// <summary>
        /// Both icons default to null, so whatever displays them has to cope with no image being
        /// set.
        /// </summary>
        public static readonly DependencyProperty IconActiveProperty =
           DependencyProperty.Register("IconActive", typeof(ImageSource), typeof(MelmevexControlButton), new PropertyMetadata(null));

        public ImageSource IconActive
        {
            get { return (ImageSource)GetValue(IconActiveProperty); }
            set { SetValue(IconActiveProperty, value); }
        }

        public static readonly DependencyProperty IconInactiveProperty =
           DependencyProperty.Register("IconInactive", typeof(ImageSource), typeof(MelmevexControlButton), new PropertyMetadata(null));

        public ImageSource IconInactive
        {
            get { return (ImageSource)GetValue(IconInactiveProperty); }
            set { SetValue(IconInactiveProperty, value); }
        }
    }
}
