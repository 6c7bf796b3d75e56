using System.Windows;

namespace LanneVio.Core
{
    /// <summary>
    /// Tab control whose side bar can be expanded; MelmevexUiFrame collapses it on a click outside.
    /// </summary>
    public class MelmevexTabControl : System.Windows.Controls.TabControl
    {
        public static readonly DependencyProperty IsSideBarExpandedProperty =
            DependencyProperty.Register("IsSideBarExpanded", typeof(bool),
            typeof(MelmevexTabControl), new PropertyMetadata(false));

        public bool IsSideBarExpanded
        {
            get => (bool)GetValue(IsSideBarExpandedProperty);
            set => SetValue(IsSideBarExpandedProperty, value);
        }
    }
}
