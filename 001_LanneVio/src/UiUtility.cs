/*
 * Static helpers for WPF views: depth-first searches of the visual tree by type, and forwarding of
 * mouse-wheel input from an inner ScrollViewer that is already at its edge to the element above
 * it. They also open links with an error box on failure and show modal about, updates,
 * licence-search and message-box dialogs. Each dialog's native owner is set to the given window's
 * handle or else the process main window handle, the dialog is shown modally, and its result is
 * read after it closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using LanneVio.Core;
using LanneVio.Localization;
using LanneVio.UI;

namespace LanneVio.Core
{
    public class UiUtility
    {
        /// <summary>
        /// Helper Method for retrieving the object of a DependencyObject by type.
        /// </summary>
        /// <typeparam name="T"> Type being searched. </typeparam>
        /// <param name="parent"> Object with child to search for. </param>
        /// <returns> A list of DependencyObjects with type T. </returns>
        public static List<DependencyObject> FindVisualChildren<T>(DependencyObject parent)
        {
            // Returns null only for a null parent; otherwise it returns a list, empty when nothing
            // matches. T is unconstrained, so it may be an interface, and the parent itself is
            // never included.
            if (parent == null)
            {
                return null;
            }

            var result = new List<DependencyObject>();

            for (int i = 0; i <= VisualTreeHelper.GetChildrenCount(parent) - 1; i++)
            {
                // Retrieve child visual at specified index value.
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);

                if (child is T)
                {
                    result.Add(child);
                }

                // Recursing on a non-null child always yields a list, so every match in that
                // subtree is appended right after its ancestor, giving pre-order.
                var childList = FindVisualChildren<T>(child);
                if (childList != null)
                {
                    result.AddRange(childList);
                }
            }

            return result;
        }

        /// <summary>
        /// Helper Method for retrieving the object of a DependencyObject by type.
        /// </summary>
        /// <typeparam name="T"> Type being searched. </typeparam>
        /// <param name="parent"> Object with child to search for. </param>
        /// <returns> The first DependencyObject with type T. </returns>
        public static DependencyObject GetFirstVisualChild<T>(DependencyObject parent)
        {
            // Returns the first match in depth-first pre-order, so a match deep inside the first
            // child's subtree wins over a direct match in the second child; null for a null parent
            // or no match.
            if (parent == null)
            {
                return null;
            }

            for (int i = 0; i <= VisualTreeHelper.GetChildrenCount(parent) - 1; i++)
            {
                // Retrieve child visual at specified index value.
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);

                if (child is T)
                {
                    return child;
                }

                var childList = GetFirstVisualChild<T>(child);
                if (childList != null)
                {
                    return childList;
                }
            }

            return null;
        }

        /// <summary>
        /// Forwards a wheel event to the logical parent of sourceControl's first inner ScrollViewer
        /// when that viewer is already at its edge in the wheel direction; in every other case the
        /// event is left as it was.
        /// </summary>
        public static void PassScrollingEventToParent(UIElement sourceControl, RoutedEvent mouseWheelEvent,
            MouseWheelEventArgs e)
        {
            ScrollViewer childScrollViewer = null;
            bool childCanScroll = true;

            // An event that is already handled, or a control without a ScrollViewer, leaves
            // childCanScroll true, so both return without changes.
            if (!e.Handled)
            {
                childScrollViewer = GetFirstVisualChild<ScrollViewer>(sourceControl) as ScrollViewer;
                if (childScrollViewer != null)
                {
                    // A positive Delta means wheel up, and scrolling is possible while the offset
                    // sits above a tiny tolerance of zero; otherwise it is possible while the
                    // offset is below extent minus viewport. Example: offset 300, extent 800,
                    // viewport 500 gives 300 < 300, which is false, so a downward wheel is
                    // forwarded.
                    childCanScroll =
                        (e.Delta > 0 && (Math.Abs(childScrollViewer.VerticalOffset) > 0.00001)) ||
                        (e.Delta <= 0 && (childScrollViewer.VerticalOffset < childScrollViewer.ExtentHeight - childScrollViewer.ViewportHeight));
                }
            }

            if (childCanScroll)
            {
                return;
            }

            // we don't want the parent control to scroll if the child control is already scrolled almost all the way up or almost all the way down
            e.Handled = true;
            // A new args object carries the caller's routed event with sourceControl as its
            // source. If the viewer's Parent is not a UIElement, nothing is raised, yet e stays
            // handled.
            var e2 = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);
            e2.RoutedEvent = mouseWheelEvent;
            e2.Source = sourceControl;
            (childScrollViewer.Parent as UIElement)?.RaiseEvent(e2);
        }

        /// <summary>
        /// Any exception from Process.Start is caught and shown in an error box titled with
        /// applicationShortName, with the exception message as its detail.
        /// </summary>
        public static void AttemptStartLink([Localizable(false)] string link, string applicationShortName)
        {
            try
            {
                Process.Start(link);
            }
            catch (Exception ex)
            {
                MelmevexMessageBox.Show(applicationShortName, Translation.Error_OpeningLink, ex.Message, MelmevexMessageBox.MelmevexMessageBoxImages.Error, null);
            }
        }

        public static void ShowAbout(SoftwareDefinition software)
        {
            var dlg = new Dlg_About(new VmAbout(software));
            // The interop helper exists only to set the native owner before ShowDialog and is not
            // kept.
            new WindowInteropHelper(dlg) { Owner = Process.GetCurrentProcess().MainWindowHandle };
            dlg.ShowDialog();
        }

        /// <summary>
        /// Reads software.Updates, which is null until CheckForUpdates has run on that
        /// SoftwareDefinition.
        /// </summary>
        public static void ShowUpdates(SoftwareDefinition software, string dlgMessage)
        {
            var dlg = new Dlg_Updates(new VmUpdates(software.Updates, software.LongTitle,
                software.VersionHistoryLink, dlgMessage));
            new WindowInteropHelper(dlg) { Owner = Process.GetCurrentProcess().MainWindowHandle };
            dlg.ShowDialog();
        }

        public static string ShowLicenseFinder(string appName)
        {
            var vm = new VmLicense(appName);
            var dlg = new Dlg_LicenseFinder(vm);
            new WindowInteropHelper(dlg) { Owner = Process.GetCurrentProcess().MainWindowHandle };
            // ShowDialog returns a nullable bool; false or null, as when the dialog is cancelled
            // or closed, yields null instead of a path.
            return dlg.ShowDialog() == true ? vm.LicensePath : null;
        }

        /// <summary>
        /// Passes OK and Cancel as the choices and returns dlg.Result once the modal dialog closes;
        /// the owner is ownerWindow's handle when given, else the process main window handle.
        /// </summary>
        public static MelmevexMessageBox.MelmevexMessageBoxResults ShowMessageBoxError(string title, string mainMessage, string subMessage, Window ownerWindow = null)
        {
            var dlg = new Dlg_MelmevexMessageBox(MelmevexMessageBox.MelmevexMessageBoxImages.Error, title, mainMessage, subMessage,
                new List<MelmevexMessageBox.MelmevexMessageBoxResults>
                    {MelmevexMessageBox.MelmevexMessageBoxResults.OK, MelmevexMessageBox.MelmevexMessageBoxResults.Cancel},
                MelmevexMessageBox.MelmevexMessageBoxResults.OK, MelmevexMessageBox.MelmevexMessageBoxResults.Cancel);
            new WindowInteropHelper(dlg) { Owner = ownerWindow != null ? new WindowInteropHelper(ownerWindow).Handle : Process.GetCurrentProcess().MainWindowHandle };
            dlg.ShowDialog();
            return dlg.Result;
        }

        /// <summary>
        /// Same as ShowMessageBoxError, with the warning image.
        /// </summary>
        public static MelmevexMessageBox.MelmevexMessageBoxResults ShowMessageBoxWarning(string title, string mainMessage, string subMessage, Window ownerWindow = null)
        {
            var dlg = new Dlg_MelmevexMessageBox(MelmevexMessageBox.MelmevexMessageBoxImages.Warning, title, mainMessage, subMessage,
                new List<MelmevexMessageBox.MelmevexMessageBoxResults>
                    {MelmevexMessageBox.MelmevexMessageBoxResults.OK, MelmevexMessageBox.MelmevexMessageBoxResults.Cancel},
                MelmevexMessageBox.MelmevexMessageBoxResults.OK, MelmevexMessageBox.MelmevexMessageBoxResults.Cancel);
            new WindowInteropHelper(dlg) { Owner = ownerWindow != null ? new WindowInteropHelper(ownerWindow).Handle : Process.GetCurrentProcess().MainWindowHandle };
            dlg.ShowDialog();
            return dlg.Result;
        }

        /// <summary>
        /// Same as ShowMessageBoxError, with the info image.
        /// </summary>
        public static MelmevexMessageBox.MelmevexMessageBoxResults ShowMessageBoxInfo(string title, string mainMessage, string subMessage, Window ownerWindow = null)
        {
            var dlg = new Dlg_MelmevexMessageBox(MelmevexMessageBox.MelmevexMessageBoxImages.Info, title, mainMessage, subMessage,
                new List<MelmevexMessageBox.MelmevexMessageBoxResults>
                    {MelmevexMessageBox.MelmevexMessageBoxResults.OK, MelmevexMessageBox.MelmevexMessageBoxResults.Cancel},
                MelmevexMessageBox.MelmevexMessageBoxResults.OK, MelmevexMessageBox.MelmevexMessageBoxResults.Cancel);
            new WindowInteropHelper(dlg) { Owner = ownerWindow != null ? new WindowInteropHelper(ownerWindow).Handle : Process.GetCurrentProcess().MainWindowHandle };
            dlg.ShowDialog();
            return dlg.Result;
        }

        /// <summary>
        /// Same pattern, with Yes and No instead of OK and Cancel.
        /// </summary>
        public static MelmevexMessageBox.MelmevexMessageBoxResults ShowMessageBoxQuestion(string title, string mainMessage, string subMessage, Window ownerWindow = null)
        {
            var dlg = new Dlg_MelmevexMessageBox(MelmevexMessageBox.MelmevexMessageBoxImages.Question, title, mainMessage,
                subMessage,
                new List<MelmevexMessageBox.MelmevexMessageBoxResults>
                    {MelmevexMessageBox.MelmevexMessageBoxResults.Yes, MelmevexMessageBox.MelmevexMessageBoxResults.No},
                MelmevexMessageBox.MelmevexMessageBoxResults.Yes, MelmevexMessageBox.MelmevexMessageBoxResults.No);
            new WindowInteropHelper(dlg) { Owner = ownerWindow != null ? new WindowInteropHelper(ownerWindow).Handle : Process.GetCurrentProcess().MainWindowHandle };
            dlg.ShowDialog();
            return dlg.Result;
        }
    }
}
