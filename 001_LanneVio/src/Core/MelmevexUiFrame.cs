/*
 * Hosts content in a frame with a help flyout and a menu flyout. Their open state lives in the
 * IsHelpOpen and IsMenuOpen dependency properties, alongside title, icon, colour and content slots
 * for a template to bind. Each set of either open flag first passes through a coerce callback,
 * which raises the matching Opening or Closing event at once. A real change then reaches the
 * changed callback, which raises Opened or Closed 250 ms later on the UI thread. A tunnelling
 * left-click handler closes each flyout unless the click landed inside that flyout or its button,
 * found by walking up parents and matching template part names, and collapses every nested
 * MelmevexTabControl sidebar unless the click was inside PART_Sidebar.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace LanneVio.Core
{
    public class MelmevexUiFrame : ContentControl
    {
        /// <summary>
        /// Each of the eight delegates below has the same shape and passes only the frame that
        /// raised the event.
        /// </summary>
        public delegate void HelpClosedDelegate(MelmevexUiFrame sender);
        public delegate void HelpClosingDelegate(MelmevexUiFrame sender);
        public delegate void HelpOpenedDelegate(MelmevexUiFrame sender);

        public delegate void HelpOpeningDelegate(MelmevexUiFrame sender);

        public delegate void MenuClosedDelegate(MelmevexUiFrame sender);
        public delegate void MenuClosingDelegate(MelmevexUiFrame sender);
        public delegate void MenuOpenedDelegate(MelmevexUiFrame sender);

        public delegate void MenuOpeningDelegate(MelmevexUiFrame sender);

        public static readonly DependencyProperty ControlBarContentProperty = DependencyProperty.Register(
            "ControlBarContent", typeof(FrameworkElement), typeof(MelmevexUiFrame),
            new PropertyMetadata(null));

        public static readonly DependencyProperty HelpContentProperty = DependencyProperty.Register(
            "HelpContent", typeof(FrameworkElement), typeof(MelmevexUiFrame),
            new PropertyMetadata(null));

        /// <summary>
        /// WPF runs the coerce callback on every set, before deciding whether the value changed,
        /// but runs the changed callback only on a real change; so setting false while help is
        /// already closed still raises HelpClosing but never HelpClosed.
        /// </summary>
        public static readonly DependencyProperty IsHelpOpenProperty = DependencyProperty.Register(
            "IsHelpOpen", typeof(bool), typeof(MelmevexUiFrame),
            new FrameworkPropertyMetadata(false, HelpOpenChanged, HelpOpenCoerce));

        /// <summary>
        /// Same pairing as IsHelpOpen: MenuOpening or MenuClosing comes from coercion on each set,
        /// and MenuOpened or MenuClosed only after a real change.
        /// </summary>
        public static readonly DependencyProperty IsMenuOpenProperty = DependencyProperty.Register(
            "IsMenuOpen", typeof(bool), typeof(MelmevexUiFrame),
            new FrameworkPropertyMetadata(false, MenuOpenChanged, MenuOpenCoerce));

        public static readonly DependencyProperty IsSecondaryDlgProperty = DependencyProperty.Register(
            "IsSecondaryDlg", typeof(bool), typeof(MelmevexUiFrame),
            new PropertyMetadata(false));

        public static readonly DependencyProperty MenuContentProperty = DependencyProperty.Register(
            "MenuContent", typeof(FrameworkElement), typeof(MelmevexUiFrame),
            new PropertyMetadata(null));

        public static readonly DependencyProperty ShowHelpProperty = DependencyProperty.Register(
            "ShowHelp", typeof(bool), typeof(MelmevexUiFrame),
            new PropertyMetadata(true));

        public static readonly DependencyProperty ShowMenuProperty = DependencyProperty.Register(
            "ShowMenu", typeof(bool), typeof(MelmevexUiFrame),
            new PropertyMetadata(true));

        /// <summary>
        /// A default value given in metadata is one brush instance shared by every frame that
        /// leaves UiColorHover unset; the same holds for UiColor below.
        /// </summary>
        public static readonly DependencyProperty UiColorHoverProperty = DependencyProperty.Register(
            "UiColorHover", typeof(Brush), typeof(MelmevexUiFrame),
            new PropertyMetadata(new SolidColorBrush(Colors.DeepPink)));

        public static readonly DependencyProperty UiColorProperty = DependencyProperty.Register(
            "UiColor", typeof(Brush), typeof(MelmevexUiFrame),
            new PropertyMetadata(new SolidColorBrush(Colors.Red)));

        public static readonly DependencyProperty UiIconProperty = DependencyProperty.Register(
            "UiIcon", typeof(ImageSource), typeof(MelmevexUiFrame),
            new PropertyMetadata(null));

        public static readonly DependencyProperty UiTitleProperty = DependencyProperty.Register(
            "UiTitle", typeof(string), typeof(MelmevexUiFrame),
            new PropertyMetadata(string.Empty));

        /// <summary>
        /// Raised synchronously from the coerce callback, ahead of the change being applied.
        /// </summary>
        public event HelpOpeningDelegate HelpOpening;
        /// <summary>
        /// Raised 250 ms after the change, through NotifyHelpChanged.
        /// </summary>
        public event HelpOpenedDelegate HelpOpened;
        public event HelpClosingDelegate HelpClosing;
        public event HelpClosedDelegate HelpClosed;

        public event MenuOpeningDelegate MenuOpening;
        public event MenuOpenedDelegate MenuOpened;
        public event MenuClosingDelegate MenuClosing;
        public event MenuClosedDelegate MenuClosed;

        public Brush UiColor
        {
            get { return (Brush)GetValue(UiColorProperty); }
            set { SetValue(UiColorProperty, value); }
        }

        public Brush UiColorHover
        {
            get { return (Brush)GetValue(UiColorHoverProperty); }
            set { SetValue(UiColorHoverProperty, value); }
        }

        public ImageSource UiIcon
        {
            get { return (ImageSource)GetValue(UiIconProperty); }
            set { SetValue(UiIconProperty, value); }
        }

        public string UiTitle
        {
            get { return (string)GetValue(UiTitleProperty); }
            set { SetValue(UiTitleProperty, value); }
        }

        public bool ShowHelp
        {
            get { return (bool)GetValue(ShowHelpProperty); }
            set { SetValue(ShowHelpProperty, value); }
        }

        public FrameworkElement HelpContent
        {
            get { return (FrameworkElement)GetValue(HelpContentProperty); }
            set { SetValue(HelpContentProperty, value); }
        }

        public bool IsHelpOpen
        {
            get { return (bool)GetValue(IsHelpOpenProperty); }
            set { SetValue(IsHelpOpenProperty, value); }
        }

        public bool ShowMenu
        {
            get { return (bool)GetValue(ShowMenuProperty); }
            set { SetValue(ShowMenuProperty, value); }
        }

        public FrameworkElement MenuContent
        {
            get { return (FrameworkElement)GetValue(MenuContentProperty); }
            set { SetValue(MenuContentProperty, value); }
        }

        public bool IsMenuOpen
        {
            get { return (bool)GetValue(IsMenuOpenProperty); }
            set { SetValue(IsMenuOpenProperty, value); }
        }

        public FrameworkElement ControlBarContent
        {
            get { return (FrameworkElement)GetValue(ControlBarContentProperty); }
            set { SetValue(ControlBarContentProperty, value); }
        }

        public bool IsSecondaryDlg
        {
            get { return (bool)GetValue(IsSecondaryDlgProperty); }
            set { SetValue(IsSecondaryDlgProperty, value); }
        }

        /// <summary>
        /// Runs on the tunnelling pass, so it sees every left click inside the frame before a child
        /// can handle it; it never marks the event handled and always calls the base.
        /// </summary>
        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            if (e.OriginalSource is DependencyObject source)
            {
                // Example: a click on a TextBlock inside PART_Flyout walks up to PART_Flyout and
                // matches, so help stays open; a click on PART_HelpButton also leaves IsHelpOpen
                // untouched here.
                if (IsSelfOrVisualChild(source, "PART_Flyout") || IsSelfOrVisualChild(source, "PART_HelpButton"))
                {
                }
                else
                {
                    IsHelpOpen = false;
                }

                if (IsSelfOrVisualChild(source, "PART_FlyoutMenu") || IsSelfOrVisualChild(source, "PART_MenuButton"))
                {
                }
                else
                {
                    IsMenuOpen = false;
                }

                // Collapses the sidebar of every MelmevexTabControl below this frame, including
                // nested ones, unless the click came from inside an element named PART_Sidebar.
                if (IsSelfOrVisualChild(source, "PART_Sidebar"))
                {
                }
                else
                {
                    // Only descendants are searched, not the frame itself, and the whole visual
                    // tree is walked again on each such click.
                    foreach (var item in GetVisualChildren<MelmevexTabControl>(this))
                    {
                        item.IsSideBarExpanded = false;
                    }
                }
            }

            base.OnPreviewMouseLeftButtonDown(e);
        }

        /// <summary>
        /// baseValue is returned unchanged, so coercion never alters the value and serves only to
        /// announce the coming change; closing is the negation of the requested value.
        /// </summary>
        private static object HelpOpenCoerce(DependencyObject d, object baseValue)
        {
            ((MelmevexUiFrame)d).InvokeHelpEvents(true, !((bool)baseValue));
            return baseValue;
        }

        private static object MenuOpenCoerce(DependencyObject d, object baseValue)
        {
            ((MelmevexUiFrame)d).InvokeMenuEvents(true, !((bool)baseValue));
            return baseValue;
        }

        /// <summary>
        /// Reached only when the effective value really changed; a NewValue of false means the
        /// flyout closed.
        /// </summary>
        private static void HelpOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((MelmevexUiFrame)d).InvokeHelpEvents(false, !((bool)e.NewValue));
        }

        private static void MenuOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((MelmevexUiFrame)d).InvokeMenuEvents(false, !((bool)e.NewValue));
        }

        /// <summary>
        /// preChange true raises Opening or Closing synchronously; false hands off to the delayed
        /// notifier, which returns at once. Being public, it lets outside code raise these events
        /// without touching IsHelpOpen.
        /// </summary>
        public void InvokeHelpEvents(bool preChange, bool closing)
        {
            if (!preChange)
            {
                NotifyHelpChanged(closing);
                return;
            }

            if (closing)
            {
                HelpClosing?.Invoke(this);
            }
            else
            {
                HelpOpening?.Invoke(this);
            }
        }

        public void InvokeMenuEvents(bool preChange, bool closing)
        {
            if (!preChange)
            {
                NotifyMenuChanged(closing);
                return;
            }

            if (closing)
            {
                MenuClosing?.Invoke(this);
            }
            else
            {
                MenuOpening?.Invoke(this);
            }
        }

        /// <summary>
        /// Walks up from child, following the visual parent for Visual and Visual3D nodes and the
        /// logical parent otherwise, until a node whose Name equals parentName is found; a null
        /// parent ends the walk with false. The start node itself counts, so a click directly on
        /// the named part matches.
        /// </summary>
        private bool IsSelfOrVisualChild(DependencyObject child, string parentName)
        {
            while ((child?.GetValue(NameProperty)?.ToString() != parentName))
            {
                if (child == null) return false;

                // Get 'visual parent' if the child is a visual or 3D visual
                // Otherwise call the logical tree
                child = child is Visual || child is System.Windows.Media.Media3D.Visual3D
                            ? VisualTreeHelper.GetParent(child)
                            : LogicalTreeHelper.GetParent(child);
            }

            return true;
        }

        /// <summary>
        /// Collects every descendant of type T in depth-first pre-order, nested matches included;
        /// each level allocates its own list and merges it upward.
        /// </summary>
        private List<T> GetVisualChildren<T>(DependencyObject parent) where T : DependencyObject
        {
            var listOfChildren = new List<T>();
            int childrenCount = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < childrenCount; i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                var children = child as T;
                if (children != null)
                {
                    listOfChildren.Add(children);
                }

                var descendants = GetVisualChildren<T>(child);
                if (descendants.Any())
                {
                    listOfChildren.AddRange(descendants);
                }
            }

            return listOfChildren;
        }

        /// <summary>
        /// Being async void, the caller continues immediately; ConfigureAwait(true) resumes on the
        /// captured UI context, so handlers may touch the frame. The state is captured per call, so
        /// opening and then closing within 250 ms still fires both delayed notifications, each
        /// reporting the state passed to it.
        /// </summary>
        private async void NotifyHelpChanged(bool isClosed)
        {
            var sender = this;
            await Task.Delay(250).ConfigureAwait(true);

            if (isClosed)
            {
                sender.HelpClosed?.Invoke(sender);
            }
            else
            {
                sender.HelpOpened?.Invoke(sender);
            }
        }

        /// <summary>
        /// Same delayed pattern as NotifyHelpChanged, for the menu events.
        /// </summary>
        private async void NotifyMenuChanged(bool isClosed)
        {
            var sender = this;
            await Task.Delay(250).ConfigureAwait(true);

            if (isClosed)
            {
                sender.MenuClosed?.Invoke(sender);
            }
            else
            {
                sender.MenuOpened?.Invoke(sender);
            }
        }
    }
}
