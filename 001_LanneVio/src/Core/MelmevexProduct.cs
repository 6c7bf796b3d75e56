/*
 * Observable product record holding a name, feature code, image path, install date and version,
 * and flags for installed, selected and license-authorized. Every property raises PropertyChanged
 * through CallerMemberName on each set, even when the value is unchanged. Identity is the name
 * alone. GetHashCode and both Equals overloads compare only Name, so two products with the same
 * name but different codes are equal, and a product also equals a plain string holding its name.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace LanneVio.Core
{
    public class MelmevexProduct : INotifyPropertyChanged, IEquatable<MelmevexProduct>, IEquatable<string>
    {
        private string _name;
        public string Name
        {
            get => _name;
            set { _name = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// The backing stores for this property and ImageSource are private auto-properties rather
        /// than fields. They hold the value but raise no notifications themselves.
        /// </summary>
        private string _featCode { get; set; }
        public string FeatureCode
        { 
            get => _featCode; 
            set { _featCode = value; OnPropertyChanged(); }
        }

        private string _imageSource { get; set; }
        public string ImageSource
        {
            get => _imageSource;
            set { _imageSource = value; OnPropertyChanged(); }
        }


        private DateTime _installDate;
        public DateTime InstallDate
        {
            get => _installDate;
            set { _installDate = value; OnPropertyChanged(); }
        }

        private bool _isInstalled;
        public bool IsInstalled
        {
            get => _isInstalled;
            set {  _isInstalled = value; OnPropertyChanged(); }
        }

        private bool _isSelected;
        public bool IsSelected
        {
            get => _isSelected;
            set { _isSelected = value; OnPropertyChanged(); }
        }

        private bool _isLicenseAuthorized;
        public bool IsLicenseAuthorized
        {
            get => _isLicenseAuthorized;
            set { _isLicenseAuthorized = value; OnPropertyChanged(); }
        }


        private string _installedVersion;
        public string InstalledVersion
        {
            get => _installedVersion;
            set { _installedVersion = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Install state, version, selection and license flag always start cleared; the registry
        /// scan in MelmevexInstalledSoftware sets the first two later.
        /// </summary>
        public MelmevexProduct(
            string name, 
            string featCode, 
            string imageSource,
            DateTime dateTime)
        {
            // Each assignment goes through a property and raises PropertyChanged, but a new object
            // has no subscribers yet, so nothing is notified.
            Name = name;
            FeatureCode = featCode;
            ImageSource = imageSource;
            InstallDate = dateTime;
            IsInstalled = false;
            InstalledVersion = "";
            IsSelected = false;
            IsLicenseAuthorized = false;
        }

        public MelmevexProduct()
        {
            Name = "";
            FeatureCode = "";
            ImageSource = "";
            // The four-argument constructor receives default(DateTime) from the parser, but this
            // one starts at today's date with no time part.
            InstallDate = DateTime.Today;
            IsInstalled = false;
            InstalledVersion = "";
            IsSelected = false;
            IsLicenseAuthorized = false;
        }

        public override string ToString()
        {
            return Name;
        }

        public override int GetHashCode()
        {
            // A null Name hashes to 0. Changing Name while the product sits in a hash set or is a
            // dictionary key changes its hash, and the collection can no longer find it.
            return Name?.GetHashCode() ?? 0;
        }

        public bool Equals(MelmevexProduct other)
        {
            return this.Name == other.Name;
        }

        public bool Equals(string name)
        {
            // String == is ordinal and case-sensitive, so Editor and editor are not equal.
            return this.Name == name;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Raises PropertyChanged for any given name, including names that are not properties here.
        /// A null or empty name tells WPF that all properties changed.
        /// </summary>
        public void TriggerChanged(string propertyName)
        {
            // Manually trigger the PropertyChanged event for the specified property
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
