using System.Windows;

namespace LanneVio.Core
{
    /// <summary>
    /// Tab item with an expanded state; StoryboardConverter sets it and runs storyboards on it.
    /// </summary>
    public class MelmevexTabItem : System.Windows.Controls.TabItem
    {
        public static readonly DependencyProperty ExpandedProperty =
            DependencyProperty.Register("Expanded", typeof(bool),
            typeof(MelmevexTabItem), new PropertyMetadata(false));

        public bool Expanded
        {
            get => (bool)GetValue(ExpandedProperty);
            set => SetValue(ExpandedProperty, value);
        }
    }
}
