using System.Windows.Controls;

namespace LanneVio.UI
{
    /// <summary>
    /// Interaction logic for Testing.xaml
    /// </summary>
    public partial class Testing
    {
        /// <summary>
        /// Builds the layout defined in the XAML; no data context is set.
        /// </summary>
        public Testing()
        {
            this.InitializeComponent();
        }
    }
}
