using LanneVio.Core;
using LanneVio.Localization;
using System;
using System.Diagnostics;
using System.Windows;

namespace LanneVio.UI
{
    /// <summary>
    /// Interaction logic for Dlg_Updates.xaml
    /// </summary>
    public partial class Dlg_Updates
    {
        public Dlg_Updates(VmUpdates vmUpates)
        {
            InitializeComponent();
            DataContext = vmUpates;
        }

        /// <summary>
        /// Closes the window if MelmevexActionButton is clicked
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void MelmevexActionButton_Click(object sender, RoutedEventArgs e)
        {
            // Closes without a result; nothing is returned to the caller.
            this.Close();
        }

        /// <summary>
        /// Hyperlinks the click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Navigation.RequestNavigateEventArgs"/> instance containing the event data.</param>
        private void Hyperlink_Click(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            try
            {
                // The link opens through the shell with the language argument added to its URL.
                Process.Start(Utility.AddLanguageArgument(e.Uri.AbsoluteUri));
            }
            catch
            {
                // Any failure to start the link is shown in a message box instead of being raised,
                // with the link's URL in the message.
                _ = MelmevexMessageBox.Show(((VmUpdates)DataContext).LongTitle, Translation.Error_OpeningLink, e.Uri.AbsoluteUri, MelmevexMessageBox.MelmevexMessageBoxImages.Error, null, MelmevexMessageBox.MelmevexMessageBoxResults.None, MelmevexMessageBox.MelmevexMessageBoxResults.None);
            }
        }
    }
}
