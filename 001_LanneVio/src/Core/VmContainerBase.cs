/*
 * Serves as a bindable view model for a WPF dialog shell. It holds the window title, size and icon
 * paths, plus the texts, enabled flags and hide flags of the Apply, Cancel, Next, Previous and
 * three menu buttons, and most setters raise PropertyChanged so bound controls refresh. The
 * constructor runs SetDefaults, which fills in localized captions, a 500 by 500 size and the
 * shared icon URI through those same setters. Dialog actions are ICommand properties whose
 * RelayCommand instances are built on first read and cached in the fields at the end of the class.
 * Cancel and Select take the dialog Window as their parameter and close it with a result, while
 * About finds the host window through WindowsHandle and shows an owned About dialog built from
 * SoftwareDefinition.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using LanneVio.Localization;
using LanneVio.UI;

namespace LanneVio.Core
{
    /// <summary>
    /// A derived class can override HasPendingEdits and ApplyPendingEdits, and can replace the
    /// three menu commands through their setters.
    /// </summary>
    public class VmContainerBase : IVmContainerBase, INotifyPropertyChanged
    {
        private SoftwareDefinition _softwareDefinition = default;
        /// <summary>
        /// The initializer true never survives construction, because the constructor's SetDefaults
        /// sets HelpVisibility to false and re-sets menuVisibility to false.
        /// </summary>
        private bool helpVisibility = true;
        private bool menuVisibility = false;

        private string windowTitle;
        private string windowIconPath;
        private string commandName;

        private string _buttonApplyText;
        private string _buttonCancelText;
        private int _windowWidth;
        /// <summary>
        /// The minimum sizes are set only here and SetDefaults leaves them alone, so a later
        /// SetDefaults call keeps whatever value was assigned, e.g. 168 and 300 stay below the 500
        /// by 500 default size.
        /// </summary>
        private int _windowMinWidth = 168;
        private int _windowHeight;
        private int _windowMinHeight = 300;
        private string _commandIconPath;
        private string _activeIconPath;
        private string _inactiveIconPath;

        private bool _buttonApplyEnabled;
        private bool _buttonCancelEnabled;
        private bool _hideApplyButton;
        private bool _hideCancelButton;
        private bool _hideNextButton;
        private bool _buttonNextEnabled;

        private bool _hidePreviousButton;
        private bool _buttonPreviousEnabled;
        private bool _isSecondaryDlg;

        private String _previousButtonText;
        private String _nextButtonText;
      
        private String _menuButton1Text;
        private String _menuButton2Text;
        private String _menuButton3Text;

        /// <summary>
        /// Native handle of the hosting window. AboutClick turns it back into the WPF Window
        /// through HwndSource, so it must be set before About is invoked.
        /// </summary>
        private IntPtr _windowHandle ;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName supplies the calling property's name, so each setter can call this
        /// without arguments. The explicit names passed by the menu command setters give the same
        /// result.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

         /// <summary>
         /// Lets code outside the class raise PropertyChanged for any property name, for example to
         /// refresh a binding on one of the properties whose setter does not notify.
         /// </summary>
         public void TriggerChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// SetDefaults runs through the notifying setters, but no handler can be attached yet, so
        /// here it only fills the fields.
        /// </summary>
        public VmContainerBase()
        {
            SetDefaults();
        }

        public IntPtr WindowsHandle
        {
            get => _windowHandle;
            set
            {
                _windowHandle = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// AboutClick reads this object for the About dialog's contents and special-thanks values,
        /// so it must be set before About is used.
        /// </summary>
        public SoftwareDefinition SoftwareDefinition
        {
            get => _softwareDefinition;
            set
            {
                _softwareDefinition = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// IsSecondaryDlg, HelpVisibility and MenuVisibility store their value without raising
        /// PropertyChanged. A view bound to them reads the value once and only sees later changes
        /// if TriggerChanged is called with the property name.
        /// </summary>
        public bool IsSecondaryDlg
        {
            get => _isSecondaryDlg;
            set => _isSecondaryDlg = value;
        }

        public string WindowTitle
        {
            get => windowTitle;
            set
            {
                windowTitle = value;
                OnPropertyChanged();
            }
        }

         public bool HelpVisibility
        {
            get => helpVisibility;
            set => helpVisibility = value;
        }


        public bool MenuVisibility
        {
            get => menuVisibility;
            set => menuVisibility = value;
        }


        public string CommandName
        {
            get => commandName;
            set
            {
                commandName = value;
                OnPropertyChanged();
            }
        }

        public string ButtonApplyText
        {
            get => _buttonApplyText;
            set
            {
                _buttonApplyText = value;
                OnPropertyChanged();
            }
        }

        public string ButtonCancelText
        {
            get => _buttonCancelText;
            set
            {
                _buttonCancelText = value;
                OnPropertyChanged();
            }
        }

        public int WindowWidth
        {
            get => _windowWidth;
            set
            {
                _windowWidth = value;
                OnPropertyChanged();
            }
        }

        public int WindowMinWidth
        {
            get => _windowMinWidth;
            set
            {
                _windowMinWidth = value;
                OnPropertyChanged();
            }
        }

        public int WindowHeight
        {
            get => _windowHeight;
            set
            {
                _windowHeight = value;
                OnPropertyChanged();
            }
        }

        public int WindowMinHeight
        {
            get => _windowMinHeight;
            set
            {
                _windowMinHeight = value;
                OnPropertyChanged();
            }
        }

        public string CommandIconPath
        {
            get => _commandIconPath;
            set
            {
                _commandIconPath = value;
                OnPropertyChanged();
            }
        }

        public bool ButtonApplyIsEnabled
        {
            get => _buttonApplyEnabled;
            set
            {
                _buttonApplyEnabled = value;
                OnPropertyChanged();
            }
        }

        public bool ButtonCancelIsEnabled
        {
            get => _buttonCancelEnabled;
            set
            {
                _buttonCancelEnabled = value;
                OnPropertyChanged();
            }
        }
        
        public bool HideButtonCancel
        {
            get => _hideCancelButton;
            set
            {
                _hideCancelButton = value;
                OnPropertyChanged();
            }
        }

        public bool HideButtonApply
        {
            get => _hideApplyButton;
            set
            {
                _hideApplyButton = value;
                OnPropertyChanged();
            }
        }

        public bool ButtonNextIsEnabled
        {
            get => _buttonNextEnabled;
            set
            {
                _buttonNextEnabled = value;
                OnPropertyChanged();
            }
        }

        public bool ButtonPreviousIsEnabled
        {
            get => _buttonPreviousEnabled;
            set
            {
                _buttonPreviousEnabled = value;
                OnPropertyChanged();
            }
        }

        public bool HideButtonNext
        {
            get => _hideNextButton;
            set
            {
                _hideNextButton = value;
                OnPropertyChanged();
            }
        }

        public bool HideButtonPrevious
        {
            get => _hidePreviousButton;
            set
            {
                _hidePreviousButton = value;
                OnPropertyChanged();
            }
        }

        public string ButtonNextText
        {
            get => _nextButtonText;
            set
            {
                _nextButtonText = value;
                OnPropertyChanged();
            }
        }

        public string ButtonPreviousText
        {
            get => _previousButtonText;
            set
            {
                _previousButtonText = value;
                OnPropertyChanged();
            }
        }

        public string ActiveIconPath
        {
            get => _activeIconPath;
            set
            {
                _activeIconPath = value;
                OnPropertyChanged();
            }
        }

        public string InactiveIconPath
        {
            get => _inactiveIconPath;
            set
            {
                _inactiveIconPath = value;
                OnPropertyChanged();
            }
        }

        public string WindowIconPath
        {
            get => windowIconPath;
            set
            {
                windowIconPath = value;
                OnPropertyChanged();
            }
        }

        public String MenuButton1Text
        {
            get => _menuButton1Text;
            set
            {
                _menuButton1Text = value;
                OnPropertyChanged();
            }
        }

        public String MenuButton2Text
        {
            get => _menuButton2Text;
            set
            {
                _menuButton2Text = value;
                OnPropertyChanged();
            }
        }

        public String MenuButton3Text
        {
            get => _menuButton3Text;
            set
            {
                _menuButton3Text = value;
                OnPropertyChanged();
            }
        }
        #region General / UI / UserControl

        /// <summary>
        /// Saving Form Data / UserControl container
        /// </summary>
        public virtual bool HasPendingEdits { get; }
        /// <summary>
        /// In the base, HasPendingEdits has no setter and stays false, and this method does
        /// nothing. Unless a derived class overrides them, there is never anything to apply.
        /// </summary>
        public virtual void ApplyPendingEdits()
        {
        }

        /// <summary>
        /// Because this method is public, calling it again later resets the captions, flags, size
        /// and icons and notifies bound views. It leaves the minimum sizes, the Apply and Cancel
        /// hide flags, the menu texts, the active and inactive icon paths, WindowsHandle and
        /// SoftwareDefinition as they are.
        /// </summary>
        public void SetDefaults()
        {
            ButtonApplyText = Translation.Label_Apply;
            ButtonCancelText = Translation.Label_Cancel;
            ButtonNextText = Translation.Label_Next;
            ButtonPreviousText = Translation.Label_Previous;
            HelpVisibility = false;
            MenuVisibility = false;

            // Every navigation button starts enabled, but Previous and Next are hidden below, so
            // of the four only Apply and Cancel start with a false hide flag.
            ButtonApplyIsEnabled = true;
            ButtonCancelIsEnabled = true;
            ButtonNextIsEnabled = true;
            ButtonPreviousIsEnabled = true;

            HideButtonPrevious = true;
            HideButtonNext = true;

            // The starting size is 500 by 500, above the 168 by 300 minimum held in the fields.
            WindowHeight = 500;
            WindowWidth = 500;

            IsSecondaryDlg = false;

            // The pack URI points into the LanneVio assembly, so the icon must be built into it as
            // a resource or the image fails to load.
            CommandIconPath =
                "pack://application:,,,/LanneVio;component/Resources/VelsaBex_32x32.ico";
            WindowIconPath =
                "pack://application:,,,/LanneVio;component/Resources/VelsaBex_32x32.ico";
        }
        #endregion

        #region General / UI / Default-Commands

        /// <summary>
        /// commonly used dialog commands
        /// </summary>
        
        public ICommand CommandCancel
        {
            // The ?? operator builds the command on first read and caches it in _cancel, so every
            // binding and caller gets the same instance.
            get
            {
                return _cancel ?? (_cancel = new RelayCommand(x =>
                {
                    // The command parameter must be the dialog Window. A null parameter does
                    // nothing, and any other type throws on the cast. In WPF, DialogResult can be
                    // set only on a window opened with ShowDialog, and false makes that ShowDialog
                    // call return false.
                    if (x != null)
                    {
                        // If the parameter is not null, then convert x to a Window
                        ((Window)x).DialogResult = false;
                        ((Window)x).Close();
                    }
                }));
            }
        }

        /// <summary>
        /// Works like CommandCancel, except that the dialog ends with DialogResult true, so the
        /// caller's ShowDialog returns true.
        /// </summary>
        public ICommand CommandSelect
        {
            get
            {
                return _select ?? (_select = new RelayCommand(x =>
                {
                    if (x != null)
                    {

                        // When the window's exact type is Dlg_Container, its ContentGrid is
                        // inspected first. That path needs ContentGrid to exist with at least one
                        // child, because the first child is read without checks. The window is
                        // closed with true after the inspection either way.
                        var parentDialog = (Window)x;
                        if (parentDialog.GetType() == typeof(Dlg_Container))
                        {
                            var contentGrid = parentDialog.FindName("ContentGrid") as Grid;
                            // GetType equality matches only a plain UserControl and not a class
                            // derived from it, so a custom user control as the first child skips
                            // the inner lookup.
                            if (contentGrid.Children[0].GetType() == typeof(UserControl))
                            {
                                var contentUC = (contentGrid.Children[0]) as UserControl;
                                if (contentUC != null)
                                {
                                    var tabControl = contentUC.FindName("internalControlName") as ListBox;
                                    if (tabControl != null)
                                    {
                                    }
                                }
                            }
                        }

                        // If the parameter is not null, then convert x to a Window
                        ((Window)x).DialogResult = true;
                        ((Window)x).Close();
                    }


                }));
            }
        }

        public ICommand CommandPrevious
        {
            get
            {
                return _previous ?? (_previous = new RelayCommand(x =>
                {
                    if (x != null)
                    {
                    }
                }));
            }
        }

        public ICommand CommandNext
        {
            get
            {
                return _next ?? (_next = new RelayCommand(x =>
                {
                    if (x != null)
                    {

                    }
                }));
            }
        }

        public ICommand HelpClick
        {
            get
            {
                return _helpClick ?? (_helpClick = new RelayCommand(x =>
                {
                    if (x != null)
                    {
                        // The parameter is expected to be the container's ContentGrid. Anything
                        // else, or a grid with another Name, does nothing. Its first child must be
                        // a UserControl, because FindName is called on the as-cast result without
                        // a null check.
                        var tabControl = x as Grid;
                        if (tabControl != null)
                        {
                            if (tabControl.Name == "ContentGrid")
                            {
                                var uc = (tabControl.Children[0]) as UserControl;
                                // dynamic defers member lookup to runtime, so SelectedItem,
                                // SelectedIndex and the DataContext.VmSettingsCollection chain are
                                // resolved against whatever object is named TabControl. A member
                                // that the object lacks throws a RuntimeBinderException.
                                dynamic tc = uc.FindName("TabControl");
                                if (tc != null)
                                {
                                    var selectedItem = tc.SelectedItem;
                                    if (selectedItem != null)
                                    {
                                        // The selected tab's position picks the entry, e.g.
                                        // SelectedIndex 2 reads VmSettingsCollection[2]. This
                                        // assumes the tabs and the collection entries are in the
                                        // same order. The as-cast yields null for an entry that is
                                        // not a VmContainerBase.
                                        var vmcontainer = selectedItem.DataContext.VmSettingsCollection[tc.SelectedIndex] as VmContainerBase;
                                        if (vmcontainer != null)
                                        {
                                        }
                                    }
                                }
                            }
                        }
                    }
                }));
            }
        }

        /// <summary>
        /// Walks the same ContentGrid, TabControl and VmSettingsCollection path as HelpClick, with
        /// the same preconditions on its parameter.
        /// </summary>
        public ICommand TrainingClick
        {
            get
            {
                return _trainingClick ?? (_trainingClick = new RelayCommand(x =>
                {
                    if (x != null)
                    {
                        var tabControl = x as Grid;
                        if (tabControl != null)
                        {
                            if (tabControl.Name == "ContentGrid")
                            {
                                var uc = (tabControl.Children[0]) as UserControl;
                                dynamic tc = uc.FindName("TabControl");
                                if (tc != null)
                                {
                                    var selectedItem = tc.SelectedItem;
                                    if (selectedItem != null)
                                    {
                                        var vmcontainer = selectedItem.DataContext.VmSettingsCollection[tc.SelectedIndex] as VmContainerBase;
                                        if (vmcontainer != null)
                                        {
                                        }
                                    }
                                }
                            }
                        }
                    }
                }));
            }
        }

        public ICommand NewClick
        {
            get
            {
                return _newClick ?? (_newClick = new RelayCommand(x =>
                {
                    if (x != null)
                    {
                    }
                }));
            }
        }

        public ICommand AboutClick
        {
            get
            {
                return _aboutClick ?? (_aboutClick = new RelayCommand(x =>
                {
                    try
                    {
                        // The command ignores its parameter and finds the owner from WindowsHandle
                        // instead. HwndSource.FromHwnd returns the WPF source for that handle, and
                        // its RootVisual is the Window when the handle belongs to a WPF window. If
                        // anything on this path fails, such as an unset handle or
                        // SoftwareDefinition, the exception is caught and no dialog appears.
                        var source = HwndSource.FromHwnd(WindowsHandle);
                        var window = source.RootVisual as Window;

                        // VmAbout is constructed from the SoftwareDefinition, and the
                        // special-thanks values are then copied over from that same object.
                        var vmDialogAbout = new VmAbout(SoftwareDefinition);

                        vmDialogAbout.ShowSpecialThanks = SoftwareDefinition.ShowSpecialThanks;
                        vmDialogAbout.SpecialThanksText = SoftwareDefinition.SpecialThanksText;
                        vmDialogAbout.SpecialThanksLink = SoftwareDefinition.SpecialThanksLink;
                        var dlgAbout = new Dlg_About(vmDialogAbout);

                        // Setting Owner ties the About dialog to the host window, and ShowDialog
                        // blocks this command until the user closes the dialog.
                        dlgAbout.Owner = window;
                        dlgAbout.ShowDialog();
                    }
                    catch (Exception ex)
                    {
                    }
                }));
            }
        }

        public ICommand MenuButton1Click
        {
            get
            {
                // The getter builds a default command that shows an info message box, but only
                // when no command has been assigned. The setter stores a replacement and notifies,
                // so a caller or derived class can swap in its own action, and assigning null
                // brings back the default on the next read.
                return _menuButton1Click ?? (_menuButton1Click = new RelayCommand(x =>
                {
                    UiUtility.ShowMessageBoxInfo("Menu Item 1", "This is menu item 1", "Look at me, I'm telling you something");
                }));
            }
            set
            {
                _menuButton1Click = value;
                OnPropertyChanged("MenuButton1Click");
            }
        }

        public ICommand MenuButton2Click
        {
            get
            {
                // Same lazy default and replaceable setter as MenuButton1Click, differing only in
                // the message text.
                return _menuButton2Click ?? (_menuButton2Click = new RelayCommand(x =>
                {
                    UiUtility.ShowMessageBoxInfo("Menu Item 2", "This is menu item 2", "Look at me, I'm telling you something");
                }));
            }
            set
            {
                _menuButton2Click = value;
                OnPropertyChanged("MenuButton2Click");
            }
        }

        public ICommand MenuButton3Click
        {
            get
            {
                // Same lazy default and replaceable setter as MenuButton1Click, differing only in
                // the message text.
                return _menuButton3Click ?? (_menuButton3Click = new RelayCommand(x =>
                {
                    UiUtility.ShowMessageBoxInfo("Menu Item 3", "This is menu item 3", "Look at me, I'm telling you something");
                }));
            }
            set
            {
                _menuButton3Click = value;
                OnPropertyChanged("MenuButton3Click");
            }
        }
        #endregion

        #region Variables / UI / Default-Commands

        /// <summary>
        /// Backing fields for the commands. Each stays null until its property is first read, or,
        /// for the three menu commands, until a value is assigned through the setter.
        /// </summary>
        private ICommand _cancel = null;
        private ICommand _select = null;
        private ICommand _previous = null;
        private ICommand _next = null;
        private ICommand _helpClick = null;
        private ICommand _trainingClick = null;
        private ICommand _newClick = null;
        private ICommand _aboutClick = null;
        private ICommand _menuButton1Click = null;
        private ICommand _menuButton2Click = null;
        private ICommand _menuButton3Click = null;

        #endregion
    }
}
