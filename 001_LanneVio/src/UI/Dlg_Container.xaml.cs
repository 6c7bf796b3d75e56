namespace LanneVio.UI
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Interop;
    using Core;
    using System;

    /// <summary>
    /// Interaction logic for Dlg_Container.xaml
    /// </summary>
    public partial class Dlg_Container
    {
        /// <summary>
        /// DataContext is usually assigned after construction here, so the DataContextChanged
        /// handler is what hands the window handle to a view model set later.
        /// </summary>
        public Dlg_Container()
        {
            InitializeComponent();
            Loaded += View_Loaded;
            DataContextChanged += View_DataContextChanged;
        }

        public Dlg_Container(UserControl userControl)
        {
            InitializeComponent();
            ContentGrid.Children.Add(userControl);
            // Set DataContext of Dialog_Container to the DataContext of the passed-in UserControl.
            DataContext = userControl.DataContext;
            // Size is copied only when the type derives from VmContainerBase; an instance of
            // VmContainerBase itself keeps the size from the XAML.
            if (userControl.DataContext.GetType().IsSubclassOf(typeof(VmContainerBase)))
            {
                VmContainerBase vm = (VmContainerBase)userControl.DataContext;
                this.Width = (double)vm.WindowWidth;
                this.Height = (double)vm.WindowHeight;
            }
            // The handlers are attached after DataContext is assigned, so that assignment raises
            // no handler call and the handle is handed over on Loaded instead.
            Loaded += View_Loaded;
            DataContextChanged += View_DataContextChanged;
        }

        public Dlg_Container(UserControl userControl, VmContainerBase vm)
        {
            InitializeComponent();
            ContentGrid.Children.Add(userControl);
            // Set dataContext of Dlg_Container to the DataContext of the passed in viewModel.
            DataContext = vm;
            this.Width = vm.WindowWidth;
            this.Height = vm.WindowHeight;
            Loaded += View_Loaded;
            DataContextChanged += View_DataContextChanged;
        }

        /// <summary>
        /// Gets the content grid control.
        /// </summary>
        /// <value>The content grid control.</value>
        public Grid ContentGridControl => ContentGrid;

        #region ~~~~~~~~~~~~~~~~~~~~~~Handle WindowHanlde methods~~~~~~~~~~~~~~~~~~~~~~

        /// <summary>
        /// Handles the ViewLoaded event of the Dlg_Container control and gives the WindowHanlde to the VM.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void View_Loaded(object sender, RoutedEventArgs e)
        {
            GiveWindowHandleToViewModel();
        }

        /// <summary>
        /// Handles the DataContextChanged event of the Dlg_Container control and gives the WindowHanlde to the VM. <br/>
        /// This is necessary because DataContextChanged is alwys called before ViewLoaded event!!!
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private void View_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            GiveWindowHandleToViewModel();
        }

        /// <summary>
        /// Gives the window handle to view model.
        /// </summary>
        private void GiveWindowHandleToViewModel()
        {
            // Other kinds of data context are left alone.
            if (!(DataContext is VmContainerBase vm)) return;

            IntPtr windowHandle = GetWindowHandle();
            // Before the native window exists the handle is IntPtr.Zero; skipping it keeps an
            // earlier valid handle on the view model.
            if (windowHandle == IntPtr.Zero) return;
            vm.WindowsHandle = windowHandle;
        }

        /// <summary>
        /// Gets the window handle.
        /// </summary>
        /// <returns>IntPtr.</returns>
        private IntPtr GetWindowHandle()
        {
            // GetWindow returns null when this element is not hosted in a window, which becomes
            // IntPtr.Zero.
            Window window = GetWindow(this);
            return window == null ? IntPtr.Zero : new WindowInteropHelper(window).Handle;
        }

        #endregion
    }
}
