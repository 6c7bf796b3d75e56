/*
 * Code-behind for a help window bound to the main view model; it opens its hyperlinks outside the
 * application.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace EvviTia.UI
{
    /// <summary>
    /// Interaction logic for HelpWindow.xaml
    /// </summary>
    public partial class HelpWindow : Window
    {
        public HelpWindow(object vm)
        {
            InitializeComponent();
            // A vm of any other type makes the cast throw before DataContext is set.
            DataContext = (Objects.VmMainWindow)vm;
        }

        private void Hyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            try
            {
                // The link gets a language argument before it is started; any failure shows a
                // warning with the application's long title and the link address instead.
                System.Diagnostics.Process.Start(LanneVio.Core.Utility.AddLanguageArgument(e.Uri.AbsoluteUri));
            }
            catch
            {
                Objects.VmMainWindow vm = (Objects.VmMainWindow)DataContext;
                LanneVio.Core.MelmevexMessageBox.Show(vm.SoftwareDefinition.LongTitle, LanneVio.Localization.Translation.Error_OpeningLink, e.Uri.AbsoluteUri, LanneVio.Core.MelmevexMessageBox.MelmevexMessageBoxImages.Warning, null, LanneVio.Core.MelmevexMessageBox.MelmevexMessageBoxResults.None, LanneVio.Core.MelmevexMessageBox.MelmevexMessageBoxResults.None);
            }
        }

    }
}
