/*
 * View model for a license dialog that chooses between a standalone license file and a network
 * server. Setting Port or ServerName rebuilds NetworkLicenseString. The apply command checks the
 * inputs for the chosen mode, writes the final value into LicensePath, and closes the window
 * passed as parameter with a true result. Commands are created on first read and then cached.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using LanneVio.Localization;

namespace LanneVio.Core
{
    public class VmLicense : INotifyPropertyChanged
    {
        public string WindowTitle
        {
            get { return _windowTitle; }
            set { _windowTitle = value; OnPropertyChanged(); }
        }
        private string _windowTitle;


        public string Port
        {
            get { return _port; }
            // Each change of port or server rebuilds the combined string, so it stays in step with
            // both fields.
            set { _port = value; OnPropertyChanged();
                UpdateNetworkLicenseString();
            }
        }
        private string _port;

        public string ServerName
        {
            get { return _serverName; }
            set { _serverName = value; OnPropertyChanged(); 
            UpdateNetworkLicenseString();
            }
        }
        private string _serverName;

        public string LicensePath
        {
            get { return _licensePath; }
            set { _licensePath = value; OnPropertyChanged(); }
        }
        private string _licensePath;



        public bool IsLicenseNetwork
        {
            get { return _isLicenseNetwork; }
            set { _isLicenseNetwork = value; OnPropertyChanged(); }
        }
        private bool _isLicenseNetwork;

        public bool IsLicenseStandalone
        {
            get { return _isLicenseStandalone; }
            set { _isLicenseStandalone = value; OnPropertyChanged(); }
        }
        private bool _isLicenseStandalone;



        public string NetworkLicenseString
        {
            get { return _networkLicenseString; }
            set { _networkLicenseString = value; OnPropertyChanged(); }
        }
        private string _networkLicenseString;


        /// <summary>
        /// The dialog opens in standalone mode; both flags are set through their properties so
        /// bindings are notified.
        /// </summary>
        public VmLicense(string appName)
        {
            WindowTitle = appName + " | " + Translation.Label_LicenseInformation;
            IsLicenseStandalone = true;
            IsLicenseNetwork = false;
        }




        /// <summary>
        /// Both parts must be non-empty to build "port@server": for example, Port 27000 and
        /// ServerName lic01 give 27000@lic01, while an empty part gives an empty string.
        /// </summary>
        private void UpdateNetworkLicenseString()
        {
            if (!string.IsNullOrEmpty(Port) &&
                !string.IsNullOrEmpty(ServerName))
            {
                NetworkLicenseString = this.Port + "@" + this.ServerName;
            }
            else
            {
                NetworkLicenseString = "";
            }
        }


        #region commands
        ICommand _applyLicense;
        public ICommand ApplyLicense
        {
            get
            {
                // The parameter must be the dialog Window; a failed check returns early and leaves
                // the window open without any message.
                return _applyLicense ?? (_applyLicense = new RelayCommand(x =>
                {
                    if (x != null)
                    {
                        if (IsLicenseStandalone)
                        {
                            if (string.IsNullOrEmpty(LicensePath))
                            {
                                return;
                            }

                            // A standalone path passes if it names either an existing file or an
                            // existing directory.
                            if (!File.Exists(LicensePath))
                            {
                                if (!Directory.Exists(LicensePath))
                                {
                                    return;
                                }
                            }
                        }

                        // This is not an else branch: if both flags were true, both sets of checks
                        // would have to pass and the network string would be the one stored.
                        if (IsLicenseNetwork)
                        {
                            if (string.IsNullOrEmpty(Port))
                            {
                                return;
                            }

                            if (string.IsNullOrEmpty(ServerName))
                            {
                                return;
                            }

                            // In network mode LicensePath receives the server string, replacing
                            // any file path entered earlier.
                            LicensePath = NetworkLicenseString;
                        }

                        ((Window)x).DialogResult = true;
                        ((Window)x).Close();
                    }
                }));
            }
        }

        ICommand _selectFile;
        public ICommand SelectFile
        {
            get
            {
                return _selectFile ?? (_selectFile = new RelayCommand(x =>
                {
                    if (x != null)
                    {
                        OpenFileDialog openFileDialog = new OpenFileDialog();
                        // Only .lic files are offered, and browsing starts in the roaming
                        // application data folder.
                        openFileDialog.Filter = UIStrings.FileDialogFilterSettingsFile + " (*.lic)|*.lic";
                        openFileDialog.Title = UIStrings.WindowTitleSelectLicenseFile;
                        openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                        // The dialog result is not checked; a cancelled dialog leaves FileName
                        // empty, which fails File.Exists below and keeps LicensePath unchanged.
                        openFileDialog.ShowDialog();

                        if (File.Exists(openFileDialog.FileName))
                        {
                            if (x != null)
                            {
                                LicensePath = openFileDialog.FileName;
                            }
                        }
                    }
                }));
            }
        }


        ICommand _launchLicenseTool;
        public ICommand LaunchLicenseTool
        {
            get
            {
                return _launchLicenseTool ?? (_launchLicenseTool = new RelayCommand(x =>
                {
                    if (x != null)
                    {
                    }
                }));
            }
        }

        ICommand _rbIsNetwork;
        public ICommand RbIsNetwork
        {
            get
            {
                return _rbIsNetwork ?? (_rbIsNetwork = new RelayCommand(x =>
                {
                    if (x != null)
                    {
                        // Only clears the standalone flag; this command does not set
                        // IsLicenseNetwork.
                        IsLicenseStandalone = false;
                    }
                }));
            }
        }

        ICommand _rbIsStandalone;
        public ICommand RbIsStandalone
        {
            get
            {
                return _rbIsStandalone ?? (_rbIsStandalone = new RelayCommand(x =>
                {
                    if (x != null)
                    {
                        // Only clears the network flag; this command does not set
                        // IsLicenseStandalone.
                        IsLicenseNetwork = false;
                    }
                }));
            }
        }
        #endregion // end commands

        #region property changed
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so the setters call it with no
        /// argument.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Lets outside code raise a change for any property name, for values changed without going
        /// through the setters.
        /// </summary>
        public void TriggerChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion //end property changed
    }
}
