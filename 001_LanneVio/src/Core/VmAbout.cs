/*
 * Holds the text, version and web addresses an About page binds to, and tells bound views through
 * PropertyChanged when any of them changes. The constructor fills every value except ShowEeSlides
 * from a SoftwareDefinition, the localized labels and the assembly, so the object is ready to bind
 * once built. Each settable property stores its value and then raises the event with its own name.
 * TriggerChanged lets outside code raise the event for any name.
 */
using System;
using System.ComponentModel;

namespace LanneVio.Core
{
    /// <summary>
    /// The view model for the About page
    /// </summary>
    public class VmAbout : INotifyPropertyChanged
    {
        #region "EVENTS"

        /// <summary>
        /// Notify UI of property change
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Property changed notification
        /// </summary>
        /// <param name="propertyName"></param>
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            // The null-conditional call skips raising when nothing is subscribed. When called with
            // no argument, CallerMemberName supplies the calling member's name.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region "PROPERTIES"

        private string _windowTitle;
        public string WindowTitle
        {
            get => _windowTitle;

            set
            {
                // Every setter raises the event on each assignment, even when the new value equals
                // the old one.
                _windowTitle = value;
                OnPropertyChanged(nameof(WindowTitle));
            }
        }

        private string _copyright;
        public string Copyright
        {
            get => _copyright;

            set
            {
                _copyright = value;
                OnPropertyChanged(nameof(Copyright));
            }
        }

        private Version _currentVersion;
        public Version CurrentVersion
        {
            get => _currentVersion;

            set
            {
                _currentVersion = value;
                OnPropertyChanged(nameof(CurrentVersion));
            }
        }

        private SoftwareDefinition _software;
        public SoftwareDefinition Software
        {
            get => _software;

            set
            {
                _software = value;
                OnPropertyChanged(nameof(Software));
            }
        }

        private string _legalLink;
        public string LegalLink
        {
            get => _legalLink;

            set
            {
                _legalLink = value;
                OnPropertyChanged(nameof(LegalLink));
            }
        }

        private string _privacyLink;
        public string PrivacyLink
        {
            get => _privacyLink;

            set
            {
                _privacyLink = value;
                OnPropertyChanged(nameof(PrivacyLink));
            }
        }

        private string _licenseLink;
        public string LicenseLink
        {
            get => _licenseLink;

            set
            {
                _licenseLink = value;
                OnPropertyChanged(nameof(LicenseLink));
            }
        }

        private bool _showSpecialThanks;
        public bool ShowSpecialThanks
        {
            get => _showSpecialThanks;

            set
            {
                _showSpecialThanks = value;
                OnPropertyChanged(nameof(ShowSpecialThanks));
            }
        }

        private string _specialThanksText;
        public string SpecialThanksText
        {
            get => _specialThanksText;

            set
            {
                _specialThanksText = value;
                OnPropertyChanged(nameof(SpecialThanksText));
            }
        }

        private string _specialThanksLink;
        public string SpecialThanksLink
        {
            get => _specialThanksLink;

            set
            {
                _specialThanksLink = value;
                OnPropertyChanged(nameof(SpecialThanksLink));
            }
        }

        /// <summary>
        /// The constructor never assigns this, so it stays false until it is set from outside.
        /// </summary>
        private bool _showEeSlides;
        public bool ShowEeSlides
        {
            get => _showEeSlides;

            set
            {
                _showEeSlides = value;
                OnPropertyChanged(nameof(ShowEeSlides));
            }
        }

        /// <summary>
        /// Read-only to binders: only the constructor writes the field, setting it to an empty
        /// string, and there is no setter to announce a change.
        /// </summary>
        private string _CoreResourcesVersion;
        public string CoreResourcesVersion
        {
            get
            {
                return _CoreResourcesVersion;
            }
        }

        public VmAbout(SoftwareDefinition softwareDefinition)
        {
            _CoreResourcesVersion = "";
            Copyright = String.Format(LanneVio.Localization.Translation.Label_Copyright, DateTime.Now.Year);

            if (softwareDefinition == null)
                throw new ArgumentNullException(nameof(softwareDefinition));

            Software = softwareDefinition;
            // Reads the version of the assembly that contains VmAbout, which need not be the
            // running program's entry assembly.
            CurrentVersion = typeof(VmAbout).Assembly.GetName().Version;
            // Each of the three fixed addresses is passed through Utility.AddLanguageArgument
            // before it is stored.
            LegalLink = Utility.AddLanguageArgument("https://www.vendor.example/company/legal-notices-trademarks");
            PrivacyLink = Utility.AddLanguageArgument("https://www.vendor.example/company/legal-notices-trademarks/privacy-statement");
            LicenseLink = Utility.AddLanguageArgument("http://download.vendor.example/us/FY19/Suites/LSA/en-US/lsa.html");
            // For example, a LongTitle of Editor with an About label of About gives the title
            // "Editor | About".
            WindowTitle = $"{softwareDefinition.LongTitle} | {LanneVio.Localization.Translation.Label_About}";
            // The special-thanks values are copied once, so later changes to the
            // SoftwareDefinition do not show up here.
            ShowSpecialThanks = softwareDefinition.ShowSpecialThanks;
            SpecialThanksText = softwareDefinition.SpecialThanksText;
            SpecialThanksLink = softwareDefinition.SpecialThanksLink;
        }

        public void TriggerChanged(string propertyName)
        {
            // Does the same as OnPropertyChanged but is public, so callers can announce a change
            // for a name such as CoreResourcesVersion, which has no setter of its own.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
