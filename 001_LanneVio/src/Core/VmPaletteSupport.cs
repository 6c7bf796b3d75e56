/*
 * View model for a support link that holds a palette name, a website address and an argument
 * string. Its one command opens the address with the system's default handler. Opening first tries
 * a plain Process.Start and, when that throws, falls back to a launch chosen for the current
 * platform.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace LanneVio.Core
{
    public class VmPaletteSupport : INotifyPropertyChanged
    {
        private string _paletteName;
        private string _argument;
        private string _websiteURL;

        #region Properties
        public string PaletteName
        {
            get
            {
                return _paletteName;
            }
            set
            {
                _paletteName = value;
                OnPropertyChanged();
            }
        }
        public string Argument
        {
            get
            {
                return _argument;
            }
            set
            {
                _argument = value;
                OnPropertyChanged();
            }
        }
        public string WebsiteURL
        {
            get
            {
                return _websiteURL;
            }
            set
            {
                _websiteURL = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Built anew on each read from the current address; RelativeOrAbsolute lets a relative
        /// string through instead of throwing, but a null address throws.
        /// </summary>
        public Uri WebsiteUri
        {
            get
            {
                Uri uri = new Uri(_websiteURL, UriKind.RelativeOrAbsolute);
                return uri;
            }
        }
        #endregion //end properties

        #region initialization  
        /// <summary>
        /// Parameterless form that fills placeholder values, so a designer or a default binding has
        /// something to show.
        /// </summary>
        public VmPaletteSupport()
        {
            _paletteName = "paletteName";
            _websiteURL = "https://www.vendor.example/";
            _argument = "#contactForm";
        }

        public VmPaletteSupport(string paletteName, string websiteUrl, string argument)
        {
            _paletteName = paletteName;
            _websiteURL = websiteUrl;
            _argument = argument;
        }
        #endregion //end initialization

        #region methods
        private void OpenUrl()
        {
            try
            {
                // On runtimes where Process.Start with a URL does not go through the shell, this
                // throws and the catch block retries.
                Process.Start(_websiteURL);
            }
            catch
            {
                // hack because of this: https://github.com/dotnet/corefx/issues/10361
                if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                {
                    // UseShellExecute hands the address to the Windows shell, which opens it in
                    // the registered browser.
                    Process.Start(new ProcessStartInfo(_websiteURL) { UseShellExecute = true });
                }
                else if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
                {
                    // Linux relies on the desktop xdg-open command, and macOS on open.
                    Process.Start("xdg-open", _websiteURL);
                }
                else if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
                {
                    Process.Start("open", _websiteURL);
                }
                else
                {
                    // On any other platform the original exception is rethrown to the caller of
                    // the command.
                    throw;
                }
            }
        }
        #endregion

        #region commands
        ICommand _click;
        public ICommand CommandOpenURL
        {
            get
            {
                // The parameter is ignored, and exceptions from the launch propagate out of the
                // command.
                return _click ?? (_click = new RelayCommand(x =>
                {
                    OpenUrl();
                }));
            }
        }

        #endregion

        #region property changed
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public void TriggerChanged(string propertyName)
        {
            // Copies the handler to a local first, so a subscriber removed between the check and
            // the call cannot leave it null.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion //end property changed
    }
}
