/*
 * User control whose XAML layout is built by either constructor; the second also binds it to the
 * given VmContainerBase so its bindings resolve against that view model.
 */
using LanneVio.Core;
using System.Windows.Controls;

namespace LanneVio.UI
{
    /// <summary>
    /// Interaction logic for UC_ObjectListBox.xaml
    /// </summary>
    public partial class UC_ObjectListBox : UserControl 
    {
        public UC_ObjectListBox()
        {
            this.InitializeComponent();
        }

        public UC_ObjectListBox(VmContainerBase vm)
        {
            this.InitializeComponent();
            this.DataContext = vm;
        }
    }
}
