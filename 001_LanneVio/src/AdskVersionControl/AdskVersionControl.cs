/*
 * Finds AutoCAD installs through the registry and accepts one only if the core console and three
 * add-on binaries exist on disk. A release name under the current user's AutoCAD key leads,
 * through its CurVer value, to a product key under the local machine hive. That key's AcadLocation
 * value gives the install folder, and GetInstalledVersion tests the files and builds an
 * AdskVersion. The constructor scans every release subkey and keeps the highest by numeric
 * release. It then follows the top-level CurVer to fill CurrentVersionOpened.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.IO;
using Microsoft.Win32;
using LanneVio.Core;

namespace LanneVio.AdskVersionControl
{
    public class AdskVersionControl
    {
        /// <summary>
        /// Records whether the latest lookup that reached the file check produced a complete
        /// install; the failing paths in GetAcVersion and GetLatestExecutedVersionOfAcad set it
        /// false.
        /// </summary>
        private bool VerProceed { get; set; }
        public List<AdskVersion> InstalledVersions { get; set; }
        private SoftwareDefinition SoftwareDefinition { get; set; }
        /// <summary>
        /// Null when no install passes the file check, because LINQ Max over an empty list of a
        /// reference type returns null.
        /// </summary>
        public AdskVersion HighestInstalledVersion { get; set; }
        /// <summary>
        /// Null if the registry walk fails. If a folder is found but a required file is missing, it
        /// is a blank AdskVersion with rVersionInt 0, so a non-null value does not by itself mean
        /// success.
        /// </summary>
        public AdskVersion CurrentVersionOpened { get; set; }
        /// <summary>
        /// Leaves every property unset, so InstalledVersions and both version properties are null.
        /// </summary>
        public AdskVersionControl()
        { }
        public AdskVersionControl(SoftwareDefinition softwareDefinition)
        {
            VerProceed = false;
            // Must be assigned before the scan, because a missing AutoCAD key shows a message box
            // titled with its LongTitle.
            SoftwareDefinition = softwareDefinition;
            InstalledVersions = GetInstalledVersions();
            HighestInstalledVersion = InstalledVersions.Max();
            GetCurrentAcVersion();
        }

        /// <summary>
        /// Keeps each release subkey whose name fits CheckVersionString and whose install passes
        /// the file check, in GetSubKeyNames order. Returns an empty list after a message box when
        /// the key is absent; an exception ends the loop and keeps what was gathered.
        /// </summary>
        private List<AdskVersion> GetInstalledVersions()
        {
            List<AdskVersion> installedVersions = new List<AdskVersion>();
            RegistryKey rootUserDir = Registry.CurrentUser;
            string acadKey = @"Software\Autodesk\AutoCAD\";
            RegistryKey acadRegKey = rootUserDir.OpenSubKey(acadKey);
            if (acadRegKey == null)
            {
                MelmevexMessageBox.Show(SoftwareDefinition.LongTitle, "Error getting version", "Can't find it - should probably add more information here", MelmevexMessageBox.MelmevexMessageBoxImages.Error);
                return installedVersions;
            }
            using (acadRegKey)
            {
                try
                {
                    foreach (string subKeyName in acadRegKey.GetSubKeyNames())
                    {
                        if (CheckVersionString(subKeyName).Success)
                        {
                            bool success = false;
                            // The non-ref overload is used, so subKeyName stays the release name
                            // and becomes rVersion of the result.
                            string locAutoCad = GetAcadLocation(subKeyName, out success);
                            if (success || !string.IsNullOrEmpty(locAutoCad) || !string.IsNullOrEmpty(subKeyName))
                            {
                                AdskVersion newAdskVersion = GetInstalledVersion(locAutoCad, subKeyName, out success);
                                if (success)
                                {
                                    installedVersions.Add(newAdskVersion);
                                }
                            }
                        }
                    }
                }
                catch (Exception exc)
                {
                }
                return installedVersions;
            }
        }

        /// <summary>
        /// version starts empty, so the path ends at the bare AutoCAD key and its CurVer names the
        /// release last in use; that release is then resolved like any installed one.
        /// </summary>
        private void GetCurrentAcVersion()
        {
            string version = "";
            bool success = false;
            // The ref overload writes the CurVer value back into version; a missing CurVer makes
            // ToString throw inside it and comes back as success false.
            GetAcadCurVerKey(ref version, out success);
            if (success)
            {
                string locAutoCad = GetAcadLocation(version, out success);
                if (success && locAutoCad != string.Empty)
                {
                    CurrentVersionOpened = GetInstalledVersion(locAutoCad, version, out success);
                    VerProceed = success;
                }
            }
        }

        /// <summary>
        /// Returns the release name to use and sets CurrentVersionOpened. With the flag false,
        /// AcCoreConsoleVersion is resolved as given, with no format or key check. With it true, a
        /// name failing CheckVersionString returns empty and changes nothing, and an absent release
        /// key falls back to the highest installed version.
        /// </summary>
        private string GetAcVersion(bool OverrideAcCoreConsoleVersion = false, string AcCoreConsoleVersion = "R24.0")
        {
            bool success = false;
            VerProceed = false;
            string rVersion = "";
            if (!OverrideAcCoreConsoleVersion)
            {
                rVersion = AcCoreConsoleVersion;
                CurrentVersionOpened = GetLatestExecutedVersionOfAcad(rVersion, out success);
                if (!success)
                {
                    MelmevexMessageBox.Show(SoftwareDefinition.LongTitle, "Failed", "Should probably say why", MelmevexMessageBox.MelmevexMessageBoxImages.Error);
                }
            }
            else
            {
                if (CheckVersionString(AcCoreConsoleVersion).Success)
                {
                    if (IsAcadVersionInstalled(AcCoreConsoleVersion))
                    {
                        rVersion = AcCoreConsoleVersion;
                        CurrentVersionOpened = GetLatestExecutedVersionOfAcad(rVersion, out success);
                        if (!success)
                        {
                            MelmevexMessageBox.Show(SoftwareDefinition.LongTitle, "Failed", "Should probably say why", MelmevexMessageBox.MelmevexMessageBoxImages.Error);
                        }
                    }
                    else
                    {
                        try
                        {
                            // With no install passing the file check, Max returns null and reading
                            // rVersion throws, which the catch turns into VerProceed false and an
                            // empty result.
                            CurrentVersionOpened = GetInstalledVersions().Max();
                            VerProceed = true;
                            rVersion = CurrentVersionOpened.rVersion;
                        }
                        catch (Exception exc)
                        {
                            VerProceed = false;
                        }
                    }
                }
            }
            return rVersion;
        }

        /// <summary>
        /// Returns null when no install folder is found; when a folder is found but a file is
        /// missing, it returns a blank object with success false.
        /// </summary>
        private AdskVersion GetLatestExecutedVersionOfAcad(string rVersion, out bool success)
        {
            string locAutoCad = GetAcadLocation(rVersion, out success);
            if (success && locAutoCad != string.Empty)
            {
                AdskVersion adskVersion = GetInstalledVersion(locAutoCad, rVersion, out success);
                VerProceed = success;
                return adskVersion;
            }
            else
            {
                VerProceed = false;
                return null;
            }
        }

        /// <summary>
        /// Accepts installPath only if accoreconsole.exe, AecBase.dbx, C3D\AeccCoreBase.crx and
        /// ACA\AecArchCore.crx all exist. Otherwise it returns a blank AdskVersion with success
        /// false, so callers must test success rather than null.
        /// </summary>
        private static AdskVersion GetInstalledVersion(string installPath, string rVer, out bool success)
        {
            success = false;
            AdskVersion adskVersion = new AdskVersion();

            if (string.IsNullOrEmpty(installPath) || string.IsNullOrEmpty(rVer))
            {
                success = false;
                return adskVersion;
            }
            else
            {
                string path = Path.Combine(installPath, @"accoreconsole.exe");
                string dbxPath = Path.Combine(installPath, "AecBase.dbx");
                string c3dPath = Path.Combine(installPath, "C3D", "AeccCoreBase.crx");
                string archPath = Path.Combine(installPath, "ACA", "AecArchCore.crx");
                bool accoreconsole_bool = File.Exists(path);
                bool dll_bool = File.Exists(dbxPath);
                bool c3d_bool = File.Exists(c3dPath);
                bool arch_bool = File.Exists(archPath);

                if (accoreconsole_bool && dll_bool && c3d_bool && arch_bool)
                {
                    double rVerDouble = 0;
                    // Only an uppercase R is removed and the current culture's number format
                    // applies: "R24.0" gives 24, while "r24.0" fails to parse and leaves 0, which
                    // then ranks lowest.
                    double.TryParse(rVer.Replace("R", ""), out rVerDouble);
                    adskVersion.rVersion = rVer;
                    adskVersion.rVersionInt = rVerDouble;
                    adskVersion.path = installPath;
                    adskVersion.pathAcCoreConsole = path;
                    adskVersion.pathDBX = dbxPath;
                    adskVersion.pathC3D = c3dPath;
                    adskVersion.pathArch = archPath;
                    success = true;
                }
                return adskVersion;
            }
        }

        /// <summary>
        /// Same lookup as the overload below, except that the caller's rVersion is replaced by the
        /// CurVer value read on the way.
        /// </summary>
        private static string GetAcadLocation(ref string rVersion, out bool success)
        {
            string acadKey = @"";
            try
            {
                RegistryKey rootMachineDir = Registry.LocalMachine;
                acadKey = GetAcadCurVerKey(ref rVersion, out success);
                if (success)
                {
                    RegistryKey acadRegKey = rootMachineDir.OpenSubKey(acadKey);
                    if (acadRegKey == null)
                    {
                        success = false;
                        return string.Empty;
                    }
                    using (acadRegKey)
                    {
                        success = true;
                        return (string)acadRegKey.GetValue("AcadLocation");
                    }
                }
            }
            catch (Exception exc)
            {
                success = false;
            }
            return string.Empty;
        }

        /// <summary>
        /// GetAcadCurVerKey builds the product key path, which is opened under the local machine
        /// hive to read AcadLocation. Returns empty with success false when the key is missing or
        /// anything throws. success is true even without AcadLocation, and then the cast yields
        /// null.
        /// </summary>
        private static string GetAcadLocation(string rVersion, out bool success)
        {
            string acadKey = @"";
            try
            {
                RegistryKey rootMachineDir = Registry.LocalMachine;
                acadKey = GetAcadCurVerKey(rVersion, out success);
                if (success)
                {
                    RegistryKey acadRegKey = rootMachineDir.OpenSubKey(acadKey);
                    if (acadRegKey == null)
                    {
                        success = false;
                        return string.Empty;
                    }
                    using (acadRegKey)
                    {
                        success = true;
                        return (string)acadRegKey.GetValue("AcadLocation");
                    }
                }
            }
            catch (Exception exc)
            {
                success = false;
            }
            return string.Empty;
        }

        /// <summary>
        /// Opens the release key under the current user hive, replaces rVersion with its CurVer
        /// value and returns the release path joined to that value. success is set true first, but
        /// a missing CurVer throws on ToString and the catch resets it to false.
        /// </summary>
        private static string GetAcadCurVerKey(ref string rVersion, out bool success)
        {
            string acadKey = @"Software\Autodesk\AutoCAD\";
            try
            {
                RegistryKey rootUserDir = Registry.CurrentUser;
                acadKey += rVersion;
                RegistryKey acadRegKey = rootUserDir.OpenSubKey(acadKey);
                if (acadRegKey == null)
                {
                    success = false;
                    return string.Empty;
                }
                using (acadRegKey)
                {
                    success = true;
                    rVersion = acadRegKey.GetValue("CurVer").ToString();
                    return acadKey + @"\" + acadRegKey.GetValue("CurVer").ToString();
                }
            }
            catch (Exception exc)
            {
                success = false;
            }
            return string.Empty;
        }

        /// <summary>
        /// Unlike the ref overload, this leaves rVersion alone. A missing CurVer is not an error
        /// here and yields the release path followed by a bare backslash.
        /// </summary>
        private static string GetAcadCurVerKey(string rVersion, out bool success)
        {
            string acadKey = @"Software\Autodesk\AutoCAD\";
            try
            {
                RegistryKey rootUserDir = Registry.CurrentUser;
                acadKey += rVersion;
                RegistryKey acadRegKey = rootUserDir.OpenSubKey(acadKey);
                if (acadRegKey == null)
                {
                    success = false;
                    return string.Empty;
                }
                using (acadRegKey)
                {
                    success = true;
                    return acadKey + @"\" + acadRegKey.GetValue("CurVer")?.ToString();
                }
            }
            catch (Exception exc)
            {
                success = false;
            }
            return string.Empty;
        }

        /// <summary>
        /// True only if the release subkey exists under the current user's AutoCAD key; install
        /// files are not checked.
        /// </summary>
        private static bool IsAcadVersionInstalled(string searchVersion)
        {
            bool isInstalled = false;
            string acadKey = @"Software\Autodesk\AutoCAD\" + searchVersion;
            try
            {
                RegistryKey rootUserDir = Registry.CurrentUser;
                RegistryKey acadRegKey = rootUserDir.OpenSubKey(acadKey);
                if (acadRegKey != null)
                {
                    isInstalled = true;
                    acadRegKey.Dispose();
                }
            }
            catch (Exception exc)
            {
                isInstalled = false;
            }
            return isInstalled;
        }

        private static Match CheckVersionString(string verName)
        {
            // Matches, in either case, R, two digits, a dot or question mark, and one digit at the
            // end: "R24.0" passes but "R24.10" does not. Only the end is anchored, so text before
            // the R is allowed.
            return Regex.Match(verName, @"([R])([0-9])([0-9])([\.?])([0-9])$", RegexOptions.IgnoreCase);
        }
    }

    /// <summary>
    /// One verified install: release name, numeric release, folder and the four checked file paths.
    /// </summary>
    public class AdskVersion : IComparable<AdskVersion>, IEquatable<AdskVersion>
    {
        public string rVersion { get; set; }
        /// <summary>
        /// Numeric form of rVersion that drives all ordering and equality; it is 0 when parsing
        /// failed.
        /// </summary>
        public double rVersionInt { get; set; }
        public string path { get; set; }
        public string pathAcCoreConsole { get; set; }
        public string pathDBX { get; set; }
        public string pathC3D { get; set; }
        public string pathArch { get; set; }

        /// <summary>
        /// pathAcCoreConsole is not set here and stays null until GetInstalledVersion fills it.
        /// </summary>
        public AdskVersion()
        {
            rVersion = "";
            rVersionInt = 0;
            path = "";
            pathDBX = "";
            pathC3D = "";
            pathArch = "";
        }
        /// <summary>
        /// Orders by rVersionInt alone, so two folders with the same release compare equal; a null
        /// other throws.
        /// </summary>
        public int CompareTo(AdskVersion other)
        {
            return this.rVersionInt.CompareTo(other.rVersionInt);
        }
        /// <summary>
        /// Equal whenever rVersionInt matches, whatever the paths.
        /// </summary>
        public bool Equals(AdskVersion other)
        {
            return this.rVersionInt == other.rVersionInt;
        }
    }
}
