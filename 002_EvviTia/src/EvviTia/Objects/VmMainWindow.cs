/*
 * A view model for a license-borrowing window. On construction it sets default dates, builds the
 * program's SoftwareDefinition and checks for updates. It then asks the license server, through
 * lmutil, whether it is up. Only when the server reports up does LoadFeatures run. LoadFeatures
 * feeds the borrow status read from lmborrow into Lmutil_Lmstat_GetProductLicenseCounts, which
 * adds seat counts from lmutil lmstat -a -c. Each of these three helpers starts cmd.exe in the
 * program's own folder, writes a command followed by exit to its input, and parses the text it
 * prints. Properties raise PropertyChanged for binding, and the accepted borrow date is mirrored
 * into a static field.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using LanneVio.Core;
using EvviTia.Localization;
using EvviTia.UI;

namespace EvviTia.Objects
{
    public class VmMainWindow : System.ComponentModel.INotifyPropertyChanged
    {

        #region Attributes
                /// <summary>
                /// A static copy of the last accepted SelectedBorrowDate, readable without a
                /// reference to this view model. Only the SelectedBorrowDate setter writes it in
                /// this class.
                /// </summary>
                public static DateTime BorrowDate;

        /// <summary>
        /// The folder of the executing assembly, taken from Assembly.Location in the constructor.
        /// </summary>
        private string _directory;
        private SoftwareDefinition _softwareDefinition;
        private List<MelmevexProductBorrowLicense> _selectedProducts;
        private List<MelmevexProduct> _installedProducts;
        /// <summary>
        /// The result of LoadFeatures. It holds one entry per matching borrow-status line plus one
        /// per installed product with no such line, with seat counts filled in afterwards.
        /// </summary>
        private List<MelmevexProductBorrowLicense> _installedProductsForBorrowTrack;
        private DateTime _selectedBorrowDate;
        private DateTime _displayDate;
        private bool _productsInstalled;
        #endregion

        #region Properties

        public SoftwareDefinition SoftwareDefinition
        {
            get => _softwareDefinition;
            set
            {
                _softwareDefinition = value;
                OnPropertyChanged(nameof(SoftwareDefinition));
            }
        }
        public List<MelmevexProductBorrowLicense> SelectedProducts
        {
            get => _selectedProducts;
            set
            {
                _selectedProducts = value;
                OnPropertyChanged(nameof(SelectedProducts));
            }
        }
        public List<MelmevexProduct> InstalledProducts
        {
            get => _installedProducts;
            set
            {
                _installedProducts = value;
                OnPropertyChanged(nameof(InstalledProducts));
            }
        }
        public List<MelmevexProductBorrowLicense> InstalledProductsForBorrowTrack
        {
            get => _installedProductsForBorrowTrack;
            set
            {
                _installedProductsForBorrowTrack = value;
                OnPropertyChanged(nameof(InstalledProductsForBorrowTrack));
            }
        }

        public DateTime SelectedBorrowDate
        {
            
            get => _selectedBorrowDate;
            set
            {
                // The difference includes the time of day. At noon on day D, midnight of D+14
                // gives 13.5 days and is accepted, while midnight of D+15 gives 14.5 and is
                // rejected. Dates earlier than now give a negative difference and are accepted.
                if ((value - DateTime.Now).TotalDays < 14)
                {
                    _selectedBorrowDate = value;
                    BorrowDate = _selectedBorrowDate;
                    OnPropertyChanged(nameof(SelectedBorrowDate));
                }
                else
                {
                    // A rejected value leaves both the backing field and BorrowDate unchanged and
                    // raises no PropertyChanged.
                    UiUtility.ShowMessageBoxError(SoftwareDefinition.LongTitle, Translation.Error_BorrowDate, "");
                }
            }
        }//! Can only set within two weeks.
        /// <summary>
        /// The date a bound calendar shows. It is kept apart from the selected borrow date and is
        /// not range-checked.
        /// </summary>
        public DateTime DisplayDate
        {
            get => _displayDate;
            set
            {
                _displayDate = value;
                OnPropertyChanged(nameof(DisplayDate));
            }
        }
        /// <summary>
        /// Written only by LoadFeatures. It stays false when the server check fails, because
        /// LoadFeatures is then never called.
        /// </summary>
        public bool ProductsInstalled
        {
            get => _productsInstalled;
            set
            {
                _productsInstalled = value;
                OnPropertyChanged(nameof(ProductsInstalled));

            }
        }//! Track if there are licensed applications available.

        public Uri NetworkLicenseLink => new Uri("https://support.vendor.example/en/support/solutions/articles/43000063923-network-floating-license-instructions");

        public Uri StandaloneLicenseLink => new Uri("https://support.vendor.example/en/support/solutions/articles/43000063965-standalone-license-instructions");
        public Uri MailSupport => new Uri("mailto:licensing@vendor.example");

        #endregion

        #region Constructors

        public VmMainWindow()
        {
            // This runs before SoftwareDefinition is assigned. That works only because today's
            // date gives a negative difference in the SelectedBorrowDate setter, so its error
            // branch, which reads SoftwareDefinition.LongTitle, is not reached.
            SetDefaults();

            // CodeBase is a file URI, so it is turned into a path and percent-escapes such as %20
            // are unescaped before taking the folder that holds the resource assembly.
            string codeBase = Assembly.GetExecutingAssembly().CodeBase;
            UriBuilder uri = new UriBuilder(codeBase);
            string path = Uri.UnescapeDataString(uri.Path);
            string resFile = Path.GetDirectoryName(path);
            // The single resource assembly is looked for beside the executable. It is the same
            // assembly the AppIconPath pack URI below points into.
            List<string> assemblies = new List<string>
            {
                Path.Combine(resFile, "EvviTia-Resources.dll")
            };

            _directory =
                Path.GetDirectoryName(
                    Assembly.GetExecutingAssembly()
                        .Location); //! The directory that this program was started from.
            // The constructor takes empty strings, a blank Version and empty lists. The object
            // initializer then sets the title, description, links, icon and the assembly's own
            // version, which the About and Updates commands display.
            SoftwareDefinition = new SoftwareDefinition(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, new Version(), "", assemblies, new List<string>(), false, "", "")
            {
                ProductFeatCode = "melmevexNetworkBorrowUtility",
                LongTitle = "Network License Borrow Utility",
                Description = Translation.UIWindowDescription,
                EndUserLicenseAgreementLink = "https://www.vendor.example/software-eula/",
                VideoLink = "",
                HelpDeskLink = Utility.AddLanguageArgument("https://www.vendor.example/support/"),
                VersionHistoryLink = Utility.AddLanguageArgument("https://support.vendor.example/support/solutions/folders/43000331760"),
                CurrentVersion = Assembly.GetExecutingAssembly().GetName().Version,
                PrivacyStatementLink = "https://www.vendor.example/privacy-policy/",
                AppIconPath = "pack://application:,,,/EvviTia-Resources;component/Resources/AboutLogo.png"
            };

            
            // The update check runs here, ahead of the UpdateAvailable test just below and the
            // Updates command, both of which read SoftwareDefinition.Updates.
            SoftwareDefinition.CheckForUpdates();

            if (SoftwareDefinition.Updates.UpdateAvailable)
            {
                UiUtility.ShowMessageBoxInfo(SoftwareDefinition.LongTitle, Translation.UiInfoUpdatedVersionFound, Translation.UiInfoUpdatedVersionHelp);
            }

            // When the server is not reported up, InstalledProductsForBorrowTrack stays the empty
            // list from SetDefaults and ProductsInstalled keeps its default of false.
            if (!Lmutil_Lmstat_IsServerUp())
            {
                UiUtility.ShowMessageBoxInfo(SoftwareDefinition.LongTitle, Translation.Errror_UnableToConnectToServer, Translation.Errror_UnableToConnectToServer_2);
            }
            else LoadFeatures();
        }

        #endregion

        #region Methods

        /// <summary>
        /// An attempt to create some default types.
        /// </summary>
        private void SetDefaults()
        {
            // Empty lists rather than null give bindings and the Count test in LoadFeatures a
            // value even when LoadFeatures never runs.
            InstalledProducts = new List<MelmevexProduct>();
            InstalledProductsForBorrowTrack = new List<MelmevexProductBorrowLicense>();
            SelectedBorrowDate = DateTime.Today; //! Default set to today's date.
            DisplayDate = DateTime.Today; //! Default hover date to today's datepicker.
        }

        /// <summary>
        /// The command parameter is expected to be the window itself. A null parameter does
        /// nothing, and the RelayCommand is created once and then reused.
        /// </summary>
        public System.Windows.Input.ICommand Close => 
            _close ?? (_close = new RelayCommand(x => { ((Window)x)?.Close(); }));

        ///<summary>
        ///Creates a list of installed applications; removes if not found.
        ///</summary>
        private void LoadFeatures()
        {
            //! Create list of installed software.
            MelmevexInstalledSoftware melmevexInstalledSoftware = new MelmevexInstalledSoftware();

            //! Set the borrow information.
            InstalledProductsForBorrowTrack = Lmutil_Lmstat_GetProductLicenseCounts(Lmborrow_SetBorrowedFeatures(melmevexInstalledSoftware.InstalledProducts));

            // Borrow status is read first to create the entries, then seat counts are written onto
            // those same entries. A feature listed on several borrow lines therefore counts more
            // than once here.
            if (InstalledProductsForBorrowTrack.Count > 0)
            {
                ProductsInstalled = true; //! Used to track if there are licensed applications available for this borrow utility.
            }
            else
            {
                ProductsInstalled = false; //! Used to track if there are licensed applications available for this borrow utility.
                // With no entries the user is warned, and ProductsInstalled false lets the view
                // reflect that nothing can be borrowed.
                UiUtility.ShowMessageBoxWarning(SoftwareDefinition.LongTitle, Translation.UIErrorNoProducts, Translation.UIErrorNoProducts_Instructions,null);
            }
        }

        /// <summary>
        /// Checks whether the license server is up.
        /// </summary>
        /// <returns></returns>
        private bool Lmutil_Lmstat_IsServerUp()
        {
            //! This process is used to call the lmutil lmstat.  If this returns false then there is an issue with the server so quit the calling code.

            string sPath =
                Path.GetDirectoryName(
                    Assembly.GetExecutingAssembly()
                        .Location); //! The directory that this program was started from.

            // Any exception from starting or reading the process is shown to the user and treated
            // as the server being down.
            try
            {
                List<string> output = new List<string>();

                using (Process compiler = new Process())
                {
                    // cmd.exe runs in the program folder so a bare lmutil command is found there
                    // first. UseShellExecute must be false for stdin and stdout to be redirected.
                    compiler.StartInfo = new ProcessStartInfo("cmd.exe")
                    {
                        UseShellExecute = false,
                        RedirectStandardInput = true,
                        RedirectStandardOutput = true,
                        CreateNoWindow = false,
                        WorkingDirectory = sPath
                    };
                    compiler.Start();

                    StreamWriter sw = compiler.StandardInput;
                    StreamReader sr = compiler.StandardOutput;
                    // Exit is queued straight after the command so cmd ends when lmutil finishes.
                    // Without it, standard output would never reach end of stream and the read
                    // would wait.
                    sw.WriteLine("lmutil lmstat");
                    sw.WriteLine("exit");
                    while (!compiler.StandardOutput.EndOfStream)
                    {
                        // ReadToEnd returns all remaining output at once, so the list normally
                        // holds one string that the loop below splits into lines.
                        string line = compiler.StandardOutput.ReadToEnd();
                        output.Add(line);
                    }

                    // Waiting only after the output is drained keeps the child from blocking on a
                    // full output pipe.
                    compiler.WaitForExit();
                }

                foreach (string line in output)
                {
                    // Splitting on carriage return and line feed as separate characters turns each
                    // CRLF into a line plus an empty entry. Empty entries never hold the marker
                    // and are passed over.
                    string[] formattedLine = line.Split(Environment.NewLine.ToCharArray());

                    for (int i = 0; i < formattedLine.Length - 1; i++)
                    {
                        // The first line reporting the master server as up ends the search with
                        // true. If no line does, the method falls through to false.
                        if (formattedLine[i].Contains("license server UP (MASTER)"))
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                UiUtility.ShowMessageBoxError("MELMEVEX Licensing", ex.Message, ex.StackTrace);
                return false;
            }

            return false;
        }

        /// <summary>
        /// Updates the loaded string result to a list of names and license information about that feature.
        /// </summary>
        /// <param name="installedProductsLicenseStatus"></param>
        /// <returns></returns>
        private List<MelmevexProductBorrowLicense> Lmutil_Lmstat_GetProductLicenseCounts(
            List<MelmevexProductBorrowLicense> installedProductsLicenseStatus)
        {

            //! This function gets the feature name and its license status (i.e. is it in use or not and is it in another's borrowed license?).
            //! After retrieving the product name and feature, it will update data retrieved from lmutil lmstat.

            List<MelmevexProductBorrowLicense> productLicenses = new List<MelmevexProductBorrowLicense>();

            // The entries are the same objects returned by Lmborrow_SetBorrowedFeatures. Their
            // counts are zeroed so a feature missing from the lmstat output shows 0 of 0 rather
            // than an old value.
            foreach (MelmevexProductBorrowLicense item in installedProductsLicenseStatus)
            {
                item.MaxLicenses = 0;
                item.AvailableLicenses = 0;
                productLicenses.Add(item);
            }

            string sPath =
                Path.GetDirectoryName(
                    Assembly.GetExecutingAssembly()
                        .Location); //! The directory that this program was started from.

            try
            {
                List<string> output = new List<string>();

                using (Process compiler = new Process())
                {
                    compiler.StartInfo = new ProcessStartInfo("cmd.exe")
                    {
                        UseShellExecute = false,
                        RedirectStandardInput = true,
                        RedirectStandardOutput = true,
                        CreateNoWindow = false,
                        WorkingDirectory = sPath
                    };
                    compiler.Start();
                    StreamWriter sw = compiler.StandardInput;
                    StreamReader sr = compiler.StandardOutput;
                    // The same cmd.exe pattern as Lmutil_Lmstat_IsServerUp, but asking for
                    // per-feature usage lines instead of just the server state.
                    sw.WriteLine(
                        $@"lmutil lmstat -a -c");
                    sw.WriteLine("exit");
                    while (!compiler.StandardOutput.EndOfStream)
                    {
                        string line = compiler.StandardOutput.ReadToEnd();
                        output.Add(line);
                    }

                    compiler.WaitForExit();
                }

                foreach (string line in output)
                {
                    string[] formattedLine = line.Split(Environment.NewLine.ToCharArray());

                    for (int i = 0; i < formattedLine.Length - 1; i++)
                    {
                        // A cheap pre-filter for usage lines before each entry's feature code is
                        // compared against the line.
                        if (formattedLine[i].Contains("Users of "))
                        {
                            foreach (MelmevexProductBorrowLicense item in productLicenses)
                            {
                                // The code must stand whole between "Users of " and the colon, so
                                // a feature whose code holds another's does not match it.
                                if (formattedLine[i].Contains("Users of " + item.FeatureCode + ":"))
                                {
                                    // The split is on single spaces, so double spaces leave empty
                                    // tokens that keep their positions. For "Users of ABC:  (Total
                                    // of 10 licenses issued;  Total of 3 licenses in use)", token
                                    // 6 is "10" and token 12 is "3".
                                    string[] formattedLine2 = formattedLine[i].Split(" ".ToCharArray());

                                    // Index 12 is read below, so shorter lines are skipped and
                                    // that entry keeps its zeroed counts.
                                    if (formattedLine2.Length > 12)
                                    {
                                        //! This value is the maximum number of licenses.
                                        int itmp = default(int);
                                        // TryParse writes 0 when the token is not a number, so an
                                        // unexpected layout yields zero counts instead of an
                                        // exception.
                                        int.TryParse(formattedLine2[6], out itmp);

                                        int itmp1 = default(int);
                                        int.TryParse(formattedLine2[12], out itmp1);

                                        item.MaxLicenses = itmp;
                                        // With the example above this gives MaxLicenses 10 and
                                        // AvailableLicenses 10 - 3 = 7.
                                        item.AvailableLicenses = itmp - itmp1;

                                        // When every seat is in use the entry is marked borrowed.
                                        // This only ever sets the flag, so an entry already marked
                                        // by Lmborrow_SetBorrowedFeatures stays marked.
                                        if (item.AvailableLicenses == 0)
                                        {
                                            item.IsLicenseBorrowed = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                // After an error the list is still returned, with counts zeroed or partly filled.
                UiUtility.ShowMessageBoxError("MELMEVEX Licensing", ex.Message, ex.StackTrace);
            }

            return productLicenses;
        }

        /// <summary>
        /// Updates the list of licensed with Borrow status.
        /// </summary>
        /// <param name="installedProducts"></param>
        /// <returns></returns>
        public static List<MelmevexProductBorrowLicense> Lmborrow_SetBorrowedFeatures(
            List<MelmevexProduct> installedProducts)
        {
            //! Determine if any licenses are already borrowed

            List<MelmevexProductBorrowLicense> product = new List<MelmevexProductBorrowLicense>();

            // The method is static, so it works out the program folder itself instead of using
            // _directory.
            string sPath =
                Path.GetDirectoryName(
                    Assembly.GetExecutingAssembly()
                        .Location); //! The directory that this program was started from.

            try
            {
                using (Process compiler = new Process())
                {
                    compiler.StartInfo = new ProcessStartInfo("cmd.exe")
                    {
                        UseShellExecute = false,
                        RedirectStandardInput = true,
                        RedirectStandardOutput = true,
                        CreateNoWindow = false,
                        WorkingDirectory = sPath
                    };
                    compiler.Start();
                    StreamWriter sw = compiler.StandardInput;
                    StreamReader sr = compiler.StandardOutput;
                    // The purge option is passed along with status, so running this lookup is not
                    // read-only from lmborrow's side.
                    sw.WriteLine("lmborrow -purge -status");
                    sw.WriteLine("exit");
                    string line;
                    List<string[]> vals = new List<string[]>();

                    // Unlike the lmutil helpers, output is read line by line here, which needs no
                    // splitting afterwards.
                    while ((line = compiler.StandardOutput.ReadLine()) != null)
                    {
                        if (line.Contains("FLEXRTC"))
                        {
                            // Only lines containing FLEXRTC are treated as borrow records. Runs of
                            // spaces are collapsed by dropping empty tokens, and only the first
                            // four fields are kept.
                            string[] valsFull = line.Trim().Split(' ').Select(n => n).Where(n => !string.IsNullOrEmpty(n))
                                .ToArray();
                            // A matching line with fewer than four fields throws here, and the
                            // catch below reports it and returns what has been built so far.
                            string[] valsShort = new[]
                                {valsFull[0], valsFull[1], valsFull[2], valsFull[3]};
                            vals.Add(valsShort);
                        }
                    }

                    // Field 1 must equal a feature code exactly, and field 3 is taken as the
                    // return date. Each matching record adds its own entry, so one feature can
                    // appear more than once.
                    foreach (string[] item in vals)
                    {
                        foreach (MelmevexProduct ip in installedProducts)
                        {
                            // Exact match here, as for the seat counts.
                            if (item[1] == ip.FeatureCode)
                            {
                                DateTime tmpDateTime;
                                // An unparsable date leaves DateTime.MinValue as the return date.
                                // lmborrow writes English month names whatever the system culture.
                                DateTime.TryParse(item[3], System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out tmpDateTime);

                                MelmevexProductBorrowLicense tmpProductLicenseState = new MelmevexProductBorrowLicense(
                                    ip.Name,
                                    ip.FeatureCode,
                                    ip.ImageSource,
                                    ip.InstallDate);
                                tmpProductLicenseState.IsLicenseBorrowed = true;
                                tmpProductLicenseState.LicenseReturnDate = tmpDateTime;
                                product.Add(tmpProductLicenseState);
                            }
                        }
                    }

                    // This second pass adds every installed product that no borrow record matched.
                    // Together with the first pass, each installed product ends up with at least
                    // one entry.
                    foreach (MelmevexProduct ip in installedProducts)
                    {
                        bool found = false;

                        foreach (MelmevexProductBorrowLicense item in product)
                        {
                            if (item.FeatureCode == ip.FeatureCode)
                            {
                                found = true;
                                break;
                            }
                        }

                        if (!found)
                        {
                            MelmevexProductBorrowLicense tmpProductLicenseState = new MelmevexProductBorrowLicense(
                                ip.Name,
                                ip.FeatureCode,
                                ip.ImageSource,
                                ip.InstallDate);
                            tmpProductLicenseState.IsLicenseBorrowed = false;
                            // Products that are not borrowed get today's date as their return
                            // date.
                            tmpProductLicenseState.LicenseReturnDate = DateTime.Today;
                            product.Add(tmpProductLicenseState);
                        }
                    }

                    // The output is already read to its end, so the child has exited or is about
                    // to.
                    compiler.WaitForExit();
                }
            }
            catch (Exception ex)
            {
                UiUtility.ShowMessageBoxError("MELMEVEX Licensing", ex.Message, ex.StackTrace);
                // The entries built before the failure are still returned, so a partial result
                // reaches the caller.
                return product;
            }

            return product;
        }

        #endregion

        #region Commands
        /// <summary>
        /// Shows the SoftwareDefinition built in the constructor. Like the other commands, it is
        /// created on first access and cached in its backing field.
        /// </summary>
        public ICommand About => _about ?? (_about = new RelayCommand(x => { UiUtility.ShowAbout(SoftwareDefinition); }));
        public ICommand Updates =>
            _updates ??
            (_updates = new RelayCommand(x =>
            {
                string tmpStr = "";
                // This reads the flag left by the check made in the constructor. No new check is
                // run when the command executes.
                if (SoftwareDefinition.Updates.UpdateAvailable)
                {
                    tmpStr = "There is a new version available";
                }
                else
                {
                    tmpStr = "Current version is the latest.";
                }
                UiUtility.ShowUpdates(SoftwareDefinition, tmpStr);
            }));
        public ICommand Help => 
            _help ?? (_help = new RelayCommand(x =>
            {
                HelpWindow helpWindow = new HelpWindow(this);
                // Setting the owner through WindowInteropHelper ties the help dialog to the
                // process's main window handle before it is shown modally.
                new WindowInteropHelper(helpWindow).Owner = Process.GetCurrentProcess().MainWindowHandle;
                helpWindow.ShowDialog();
            }));

        private ICommand _close;
        private ICommand _about;
        private ICommand _updates;
        private ICommand _help;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Setters pass nameof explicitly. CallerMemberName supplies the calling member's name only
        /// when the argument is left out.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Public so outside code can raise PropertyChanged for any name, including properties
        /// whose value depends on another one.
        /// </summary>
        public void TriggerChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }//! For visibility due to change in dependent.
        #endregion

    }
}
