/*
 * User control that, when built with a VmPaletteSupport, binds to it and loads the model's
 * WebsiteURL into WebPageViewer through a WebLoader; the parameterless constructor only builds the
 * layout.
 */
using LanneVio.Core;
using System.Windows.Controls;

namespace LanneVio.UI
{
    /// <summary>
    /// Interaction logic for UcPaletteSupport.xaml
    /// </summary>
    public partial class UcPaletteSupport
    {
        public UcPaletteSupport()
        {
            InitializeComponent();
        }

        public UcPaletteSupport(VmPaletteSupport vm)
        {
            InitializeComponent();
            DataContext = vm;

            WebLoader webLoader = new WebLoader(WebPageViewer);
            webLoader.InitializeWebView(vm.WebsiteURL);
        }
    }
}
