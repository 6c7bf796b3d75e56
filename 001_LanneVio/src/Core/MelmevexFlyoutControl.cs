/*
 * Content control with a single bool dependency property for its open state, false by default,
 * which a template or binding can use to show or hide the flyout.
 */
using System.Windows;
using System.Windows.Controls;

namespace LanneVio.Core
{
    public class MelmevexFlyoutControl : ContentControl
    {
        public static readonly DependencyProperty IsFlyoutOpenProperty =
            DependencyProperty.Register("IsFlyoutOpen", typeof(bool), typeof(MelmevexFlyoutControl), new PropertyMetadata(false));

        public bool IsFlyoutOpen
        {
            get { return (bool)GetValue(IsFlyoutOpenProperty); }
            set { SetValue(IsFlyoutOpenProperty, value); }
        }
    }
}
