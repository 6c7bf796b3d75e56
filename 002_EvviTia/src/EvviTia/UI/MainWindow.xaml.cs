using System.Windows;
using System.Windows.Navigation;

namespace EvviTia.UI
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Creating the view model runs the update check, the server check and the product load
        /// before the window shows.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            DataContext = new Objects.VmMainWindow();
        }

        /// <summary>
        /// Any failure to start the link ends in a warning showing the address, not an unhandled
        /// exception.
        /// </summary>
        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            try
            {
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
