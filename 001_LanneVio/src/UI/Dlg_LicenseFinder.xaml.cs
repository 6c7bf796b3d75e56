using LanneVio.Core;
using System.Windows;

namespace LanneVio.UI
{
    /// <summary>
    /// Interaction logic for Dlg_LicenseFinder.xaml
    /// </summary>
    public partial class Dlg_LicenseFinder : Window
    {
        /// <summary>
        /// Builds the layout defined in the XAML and binds it to vm.
        /// </summary>
        public Dlg_LicenseFinder(VmLicense vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
