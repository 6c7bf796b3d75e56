/*
 * Checks a remote XML list for a newer release of one product and exposes the outcome as
 * properties that raise PropertyChanged. The constructor does all the work synchronously: it
 * resets the state, downloads the list and scans it for the element named after the product code,
 * then compares the version found there with the current one. Any failure while loading or parsing
 * goes through SetErrors, which marks an error and makes the comparison skip. UpdateAvailable is
 * therefore true only when a higher version was read without any error.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml;
using LanneVio.Localization;

namespace LanneVio
{
    public class Updates
    {
        private System.Version _curVersion;
        private bool _errorOccurred;
        private string _error;
        private System.Version _newVersion;
        private string _productFeatCode;
        private string _dwnldUrl;
        private string _updatesUrl;
        private bool _updateAvailable;

        public event PropertyChangedEventHandler PropertyChanged;

        public System.Version CurrentVersion
        {
            get => _curVersion;
            set
            {
                _curVersion = value;
                OnPropertyChanged(nameof(CurrentVersion));
            }
        }

        public System.Version NewVersion
        {
            get => _newVersion;
            set
            {
                _newVersion = value;
                OnPropertyChanged(nameof(NewVersion));
            }
        }

        public string ProductFeatCode
        {
            get => _productFeatCode;
            set
            {
                _productFeatCode = value;
                OnPropertyChanged(nameof(ProductFeatCode));
            }
        }

        public string DownloadUrl
        {
            get => _dwnldUrl;
            set
            {
                _dwnldUrl = value;
                OnPropertyChanged(nameof(DownloadUrl));
            }
        }

        public string UpdatesUrl
        {
            get => _updatesUrl;
            set
            {
                _updatesUrl = value;
                OnPropertyChanged(nameof(UpdatesUrl));
            }
        }

        public bool ErrorOccured
        {
            get => _errorOccurred;
            set
            {
                _errorOccurred = value;
                OnPropertyChanged(nameof(ErrorOccured));
            }
        }

        public string Error
        {
            get => _error;
            set
            {
                _error = value;
                OnPropertyChanged(nameof(Error));
            }
        }

        public bool UpdateAvailable
        {
            get => _updateAvailable;
            set
            {
                _updateAvailable = value;
                OnPropertyChanged(nameof(UpdateAvailable));
            }
        }

        public Updates(System.Version currentVersion, string productFeatCode)
        {
            ErrorOccured = false;
            CurrentVersion = currentVersion;
            ProductFeatCode = productFeatCode;
            NewVersion = new System.Version("0.0.0.0");
            UpdateAvailable = false;
            // Download and parsing run here on the calling thread, so construction blocks until
            // the request ends; PropertyChanged raised during construction reaches no handler,
            // since none can be attached yet.
            PullAppUpdaterXml();
            CompareVersions();
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Lets outside code raise PropertyChanged for any property name without changing a value.
        /// </summary>
        public void TriggerChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Pulls and parses the updates information from the remote xml file. Sets that data in fields
        /// provided.
        /// </summary>
        private void PullAppUpdaterXml()
        {
            // The list is read from this fixed address, and any DTD in it is ignored.
            string uri = "https://www.vendor.example/AppUpdatesList.xml";
            try
            {
                var updatesXml = new XmlDocument();
                using (XmlReader reader = XmlReader.Create(uri, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore }))
                {
                    updatesXml.Load(reader);
                }

                if (updatesXml != null)
                {
                    // Expected shape: a products root holding one element per product code, each
                    // with version, downloadurl and updatesurl children. Names match
                    // case-insensitively, so the code AbC matches an abc element, and a repeated
                    // child overwrites the earlier value.
                    foreach (XmlNode productsNodes in updatesXml.ChildNodes)
                    {
                        if (productsNodes.Name.ToLower() == "products" && productsNodes.HasChildNodes)
                        {
                            foreach (XmlNode toolsetNode in productsNodes.ChildNodes)
                            {
                                // A null ProductFeatCode throws here, and the outer catch records
                                // it as an update error.
                                if (toolsetNode.Name.ToLower() == ProductFeatCode.ToLower() && toolsetNode.HasChildNodes)
                                {
                                    foreach (XmlNode updatesNode in toolsetNode.ChildNodes)
                                    {
                                        if (updatesNode.Name.ToLower() == "version")
                                        {
                                            try
                                            {
                                                // Version text that cannot be parsed, such as 1.x,
                                                // throws and is recorded through SetErrors, while
                                                // the scan goes on with the following nodes.
                                                NewVersion = new System.Version(updatesNode.InnerText);
                                            }
                                            catch (Exception)
                                            {
                                                SetErrors();
                                            }
                                        }

                                        if (updatesNode.Name.ToLower() == "downloadurl")
                                        {
                                            try
                                            {
                                                DownloadUrl = updatesNode.InnerText;
                                            }
                                            catch (Exception)
                                            {
                                                SetErrors();
                                            }
                                        }

                                        if (updatesNode.Name.ToLower() == "updatesurl")
                                        {
                                            try
                                            {
                                                UpdatesUrl = updatesNode.InnerText;
                                            }
                                            catch (Exception)
                                            {
                                                SetErrors();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Covers download failures, malformed XML and any other exception raised during
                // the scan.
                SetErrors();
            }
        }

        /// <summary>
        /// Compares the two versions for weather an update
        /// or error should occur. Updates the associated fields
        /// to initiate observer.
        /// </summary>
        private void CompareVersions()
        {
            // Nothing resets ErrorOccured once SetErrors has run, so a version parsed after an
            // earlier error still leaves UpdateAvailable false.
            if (ErrorOccured)
            {
            }
            else
            {
                UpdateAvailable = CurrentVersion.CompareTo(NewVersion) < 0;
            }
        }

        /// <summary>
        /// Method to prevent code redundancy within class. Sets
        /// required fields if any errors occur.
        /// </summary>
        private void SetErrors()
        {
            // May run several times during one check, and each run writes the same three values.
            UpdateAvailable = false;
            ErrorOccured = true;
            Error = Translation.Error_UpdatesCheck;
        }
    }
}
