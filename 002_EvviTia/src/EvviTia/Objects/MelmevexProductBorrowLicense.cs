/*
 * Adds license borrowing to a MelmevexProduct entry. The BorrowLicense and ReturnLicense commands,
 * bound from the view, drive private helpers that call the native FlexLicense wrapper and the
 * lmborrow tool in the running assembly's folder. A borrow is confirmed against the shared
 * VmMainWindow.BorrowDate. It then checks the feature out, writes that date with lmborrow, checks
 * in and out again, and clears the date setting. A return runs lmborrow -return for this machine
 * and feature, and both commands update the bound borrow state and seat count locally.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace EvviTia.Objects
{
    public class MelmevexProductBorrowLicense : LanneVio.Core.MelmevexProduct
    {
        /// <summary>
        /// Seat counts for display; the constructor leaves both at zero until the caller sets them.
        /// </summary>
        private int _maxLicenses;
        private int _availableLicenses;

        private bool _isLicenseLicenseBorrowed;
        private DateTime _licenseReturnDate;

        /// <summary>
        /// Each setter calls OnPropertyChanged on every assignment, with no check for an unchanged
        /// value.
        /// </summary>
        public int MaxLicenses
        {
            get { return _maxLicenses; }
            set
            {
                _maxLicenses = value;
                OnPropertyChanged("MaxLicenses");
            }
        }

        public int AvailableLicenses
        {
            get { return _availableLicenses; }
            set
            {
                _availableLicenses = value;
                OnPropertyChanged("AvailableLicenses");
            }
        }

        public bool IsLicenseBorrowed
        {
            get { return _isLicenseLicenseBorrowed; }
            set
            {
                _isLicenseLicenseBorrowed = value;
                OnPropertyChanged("IsLicenseBorrowed");
            }
        }

        public DateTime LicenseReturnDate
        {
            get { return _licenseReturnDate; }
            set
            {
                _licenseReturnDate = value;
                OnPropertyChanged("LicenseReturnDate");
            }
        }

        /// <summary>
        /// Every product starts uninstalled, unselected, unauthorized and not borrowed, with today
        /// as its return date; dateTime becomes InstallDate.
        /// </summary>
        public MelmevexProductBorrowLicense(string name, string featCode, string imageSource, DateTime dateTime)
        {
            Name = name;
            FeatureCode = featCode;
            ImageSource = imageSource;
            InstallDate = dateTime;

            IsInstalled = false;
            InstalledVersion = "";
            IsSelected = false;
            IsLicenseAuthorized = false;
            IsLicenseBorrowed = false;
            LicenseReturnDate = DateTime.Today;

        }

        private void Lmborrow_ClearLmBorrow()
        {
            // lmborrow is run from the folder of the running assembly.
            string exePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            try
            {

                string output;

                using (Process p = new Process())
                {
                    // UseShellExecute must be false to redirect the streams that the commands
                    // below are written to.
                    p.StartInfo = new ProcessStartInfo("cmd.exe")
                    {
                        UseShellExecute = false,
                        RedirectStandardInput = true,
                        RedirectStandardOutput = true,
                        CreateNoWindow = false
                    };
                    p.Start();

                    // Do not wait for the child process to exit before
                    // reading to the end of its redirected stream.
                    // Read the output stream first and then wait.

                    StreamWriter sw = p.StandardInput;
                    StreamReader sr = p.StandardOutput;

                    // The quotes keep an executable folder containing spaces as one cd argument.
                    sw.WriteLine(@"cd\");
                    sw.WriteLine(@"cd " + "\"" + exePath + "\"");
                    sw.WriteLine("lmborrow -clear");
                    // Without exit, cmd.exe keeps waiting for input and ReadToEnd never returns.
                    sw.WriteLine("exit");

                    // Reading to the end before waiting keeps the child from blocking on a full
                    // output pipe.
                    output = sr.ReadToEnd();
                    p.WaitForExit();
                }

            }
            catch (Exception e)
            {
                // Errors are shown and swallowed, so Lmborrow_BorrowLicense carries on and still
                // returns true after a failed lmborrow step.
                LanneVio.Core.UiUtility.ShowMessageBoxError("MELMEVEX Licensing", e.Message, e.StackTrace, null);
            }
        }

        private void Lmborrow_SetLmBorrowDate()
        {
            string exePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            try
            {
                string output;

                using (Process p = new Process())
                {
                    p.StartInfo = new ProcessStartInfo("cmd.exe")
                    {
                        UseShellExecute = false,
                        RedirectStandardInput = true,
                        RedirectStandardOutput = true,
                        CreateNoWindow = false
                    };
                    p.Start();

                    // Do not wait for the child process to exit before
                    // reading to the end of its redirected stream.
                    // Read the output stream first and then wait.

                    StreamWriter sw = p.StandardInput;
                    StreamReader sr = p.StandardOutput;

                    sw.WriteLine(@"cd\");
                    sw.WriteLine(@"cd " + "\"" + exePath + "\"");
                    // Writes the shared VmMainWindow.BorrowDate for the FLEXRTC vendor as
                    // dd-MMM-yyyy with invariant English month names, so the fifth of March
                    // becomes 05-Mar- followed by the four-digit year.
                    sw.WriteLine("lmborrow FLEXRTC " + VmMainWindow.BorrowDate.ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture));
                    sw.WriteLine("exit");

                    output = sr.ReadToEnd();
                    p.WaitForExit();
                }

            }
            catch (Exception e)
            {
                LanneVio.Core.UiUtility.ShowMessageBoxError("MELMEVEX Licensing", e.Message, e.StackTrace, null);
            }
        }

        private bool Lmborrow_BorrowLicense()
        {
            try
            {
                // An existing borrow is reported and nothing is changed; returning false keeps the
                // BorrowLicense command from updating state.
                if (IsLicenseBorrowed)
                {
                    LanneVio.Core.UiUtility.ShowMessageBoxError(Localization.Translation.UITitle, Localization.Translation.Error_LicenseAlreadyBorrowed, "", null);
                    return false;
                }
                else
                {
                    // The second checkout happens after the borrow date is written and the first
                    // checkout is released; the final clear removes that date setting again.
                    Lmborrow_CheckOutLicense();
                    Lmborrow_SetLmBorrowDate();
                    Lmborrow_CheckInLicense();
                    Lmborrow_CheckOutLicense();
                    Lmborrow_ClearLmBorrow();
                    return true;
                }

                
            }
            catch (Exception e)
            {
                LanneVio.Core.UiUtility.ShowMessageBoxError("MELMEVEX Licensing", e.Message, e.StackTrace, null);
                return false;
            }

        }

        /// <summary>
        /// Initializes the native library on every call; status 0 counts as authorized, and the
        /// library's message lands in the shared FlexAppProgram.flexMsg.
        /// </summary>
        private void Lmborrow_CheckOutLicense()
        {
            FlexLicense.FlexAppProgram.Initialize();
            StringBuilder strBuildMsg = new StringBuilder(200);

            int Status = FlexLicense.FlexAppProgram.CheckOut(FeatureCode, strBuildMsg);

            FlexLicense.FlexAppProgram.flexMsg = strBuildMsg.ToString();

            if (Status == 0)
            {
                IsLicenseAuthorized = true;
            }
            else
            {
                IsLicenseAuthorized = false;
            }
        }

        /// <summary>
        /// Releases the feature, then calls CleanUp, and always leaves IsLicenseAuthorized false.
        /// </summary>
        private void Lmborrow_CheckInLicense()
        {
            FlexLicense.FlexAppProgram.CheckIn(FeatureCode);
            FlexLicense.FlexAppProgram.CleanUp();
            IsLicenseAuthorized = false;
        }

        private Boolean Lmborrow_ReturnBorrowedLicense()
        {
            string exePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            try
            {
                string output;

                using (Process p = new Process())
                {
                    // Calls lmborrow.exe directly, without cmd.exe, passing this machine's name
                    // and the feature code as quoted arguments.
                    p.StartInfo = new ProcessStartInfo(Path.Combine(exePath, "lmborrow.exe"), "-return -h \"" + Environment.MachineName + "\" -vendor FLEXRTC \"" + FeatureCode + "\"")
                    {
                        UseShellExecute = false,
                        RedirectStandardOutput = true,
                        WorkingDirectory = exePath,
                        CreateNoWindow = false
                    };
                    p.Start();

                    // Read the output stream first and then wait.

                    StreamReader sr = p.StandardOutput;

                    output = sr.ReadToEnd();
                    p.WaitForExit();
                }

                // True only means the process ran without throwing; its output and exit code are
                // not checked.
                return true;
            }
            catch (Exception e)
            {
                LanneVio.Core.UiUtility.ShowMessageBoxError("MELMEVEX Licensing", e.Message, e.StackTrace, null);
                return false;
            }
        }

        #region Properties

        private ICommand _borrowLicense;
        public ICommand BorrowLicense
        {
            // Built once per instance on first access; the parameter is ignored and, with no
            // can-execute predicate, the command is always enabled.
            get { return _borrowLicense ?? (_borrowLicense = new RelayCommand(x =>
            {
                // The dialog shows the date as MM-dd-yyyy in the current culture, unlike the
                // dd-MMM-yyyy form handed to lmborrow.
                LanneVio.Core.MelmevexMessageBox.MelmevexMessageBoxResults melmevexMessageBoxResults = LanneVio.Core.UiUtility.ShowMessageBoxQuestion(Localization.Translation.UITitle, Localization.Translation.Question_BorrowForSure, Localization.Translation.Question_BorrowForSure_2 + Environment.NewLine + Environment.NewLine + VmMainWindow.BorrowDate.ToString("MM-dd-yyyy"), null);
                if (melmevexMessageBoxResults == LanneVio.Core.MelmevexMessageBox.MelmevexMessageBoxResults.Yes)
                {
                    if(Lmborrow_BorrowLicense())
                    {
                        IsLicenseBorrowed = true;
                        LicenseReturnDate = VmMainWindow.BorrowDate;
                        // Only the local count changes, e.g. 3 becomes 2; the ReturnLicense
                        // command adds the seat back.
                        AvailableLicenses -= 1;
                    }                   
                }

                // remove so license is not taken by mistake
                Lmborrow_ClearLmBorrow();

            })); }
        }

        private ICommand _returnLicense;
        public ICommand ReturnLicense
        {
            get { return _returnLicense ?? (_returnLicense = new RelayCommand(x =>
            {
                // State resets only when lmborrow ran; the return date goes back to today, as in
                // the constructor.
                if(Lmborrow_ReturnBorrowedLicense())
                {
                    // Gives back the seat that the borrow took from the displayed count.
                    if (IsLicenseBorrowed) AvailableLicenses += 1;
                    IsLicenseBorrowed = false;
                    LicenseReturnDate = DateTime.Today;
                }

            })); }
        }

        #endregion

    }
}
