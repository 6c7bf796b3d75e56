/*
 * Builds the product catalog from the App_List resource text and marks which entries are installed
 * by scanning the machine's uninstall registry keys. The constructor runs three steps in order. It
 * parses the resource into Products, then scans the native and Wow6432Node uninstall trees,
 * setting IsInstalled, InstallDate and InstalledVersion on matching products. Finally it copies
 * the installed products into InstalledProducts. Parsing and registry errors are swallowed, so a
 * bad resource line or an unreadable key just leaves a product out or unmarked. The property
 * setters raise PropertyChanged, and TriggerChanged lets callers raise it for any name.
 */
using Microsoft.Win32;
using LanneVio.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.AccessControl;

namespace LanneVio.Core
{
    public class MelmevexInstalledSoftware
    {
        private List<MelmevexProduct> _products;
        private List<MelmevexProduct> _installedProducts;

        public List<MelmevexProduct> Products
        {
            get => _products;
            set { _products = value; OnPropertyChanged(); }
        }
        public List<MelmevexProduct> InstalledProducts
        {
            get => _installedProducts;
            set { _installedProducts = value; OnPropertyChanged(); }
        }

        public MelmevexInstalledSoftware() 
        {
            // The empty list is replaced at once by the parsed one. Products must be filled before
            // the scan, because ProcessValueNames walks it to find matches.
            Products = new List<MelmevexProduct>();
            Products = SoftwareList();

            FilterForInstalledProducts();

            // This is a snapshot taken after the scan. Later changes to a product's IsInstalled do
            // not add it here or remove it, and Add raises no change notification.
            InstalledProducts = new List<MelmevexProduct>();
            foreach (var p in Products)
            {
                if (p.IsInstalled)
                {
                    InstalledProducts.Add(p);
                }
            }
        }

        private List<MelmevexProduct> SoftwareList()
        {
            List<MelmevexProduct> products = new List<MelmevexProduct>();
            // Splitting on '\n' leaves '\r' at the end of CRLF lines, so each line is trimmed of it
            // before the image source is split off.
            string[] allProducts = Resources.App_List.Split('\n');
            foreach (var s in allProducts)
            {
                // Text before the first '{' holds the fields, and what follows, with every '}'
                // removed, becomes the image source. A line with no '{' throws when app[1] is
                // read, and the catch drops the line. Lines that are neither quoted nor contain a
                // comma, such as blank lines, are skipped without error.
                string[] app = s.TrimEnd('\r').Split('{');
                if (app[0].StartsWith("\""))
                {
                    // Quoted names may contain commas. For the line "A, B",p,q,F1{icon.png}, the
                    // split on '"' gives the name A, B and the rest ,p,q,F1. After the leading
                    // comma is trimmed, app2[2] is F1, the third field after the name, and it
                    // becomes the feature code.
                    string[] app1 = app[0].TrimEnd('\r').TrimStart('"').Split('"');
                    try
                    {
                        string[] app2 = app1[1].TrimStart(',').Split(',');
                        products.Add(new MelmevexProduct(app1[0], app2[2], app[1].Replace("}",""), default(DateTime)));
                    }
                    catch (Exception ex)
                    {
                    }
                }
                else if (app[0].Contains(","))
                {
                    try
                    {
                        // An unquoted line takes its first field as the name and its second as the
                        // feature code, so Tool,F2{tool.png} yields Tool, F2 and tool.png. Any
                        // further fields are ignored.
                        string[] app1 = app[0].TrimEnd('\r').Split(',');
                        products.Add(new MelmevexProduct(app1[0], app1[1], app[1].Replace("}", ""), default(DateTime)));
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }

            return products;
        }

        public void FilterForInstalledProducts()
        {
            // RegistryView.Default follows the process's bitness. The second path reads the
            // Wow6432Node tree by name, which is where 64-bit Windows keeps 32-bit uninstall
            // entries.
            RegistryKey reg = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default);
            string path = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\";
            RegistryKey key = reg.OpenSubKey(path, RegistryKeyPermissionCheck.ReadSubTree, RegistryRights.ExecuteKey);
            // A missing key makes OpenSubKey return null. OutputRegKey's catch absorbs the
            // resulting exception, so that tree is skipped, and key?.Dispose also tolerates the
            // null.
            OutputRegKey(key);
            key?.Dispose();

            path = @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall";
            key = reg.OpenSubKey(path, RegistryKeyPermissionCheck.ReadSubTree, RegistryRights.ExecuteKey);
            OutputRegKey(key);
            key?.Dispose();
            reg.Dispose();
        }

        private void OutputRegKey(RegistryKey Key)
        {
            try
            {

                // Walks the tree depth first. Each subkey is recursed into before this key's own
                // values are read, and a key with no subkeys has its values read through the early
                // return.
                string[] strKeyNames = Key.GetSubKeyNames();

                // Is there any subkeys?
                if ((strKeyNames == null) || (strKeyNames.Length == 0))
                {
                    ProcessValueNames(Key);
                    return;
                }

                // Loop through to get sub key
                foreach (string strKeyName in strKeyNames)
                {
                    // A subkey removed since its name was read opens as null, and the recursive
                    // call then throws and catches inside itself, leaving the siblings unaffected.
                    // An exception from OpenSubKey itself reaches this level's catch. That ends
                    // the loop and skips this key's own values.
                    using (RegistryKey subKey = Key.OpenSubKey(strKeyName, false))
                    {
                        // Recursively call this method
                        OutputRegKey(subKey);
                    }
                }


                ProcessValueNames(Key);


            }
            catch (Exception ex)
            {
            }
        }
        private void ProcessValueNames(RegistryKey Key)
        {
            string[] valueNames = Key.GetValueNames();

            // Is there any value names?
            if (valueNames == null || valueNames.Length == 0) return;

            // An entry counts only if all four values exist, even though only the publisher and
            // the display name decide a match. An entry lacking InstallDate or DisplayVersion is
            // ignored.
            if (!valueNames.Contains("DisplayName")) return;
            if (!valueNames.Contains("Publisher")) return;
            if (!valueNames.Contains("InstallDate")) return;
            if (!valueNames.Contains("DisplayVersion")) return;

            var pub = Key.GetValue("Publisher");
            var disp = Key.GetValue("DisplayName");
            if (pub != null && disp != null)
            {
                var publisher = Key.GetValue("Publisher").ToString();
                // Only entries from one fixed publisher name are matched, compared exactly and
                // case-sensitively.
                if (publisher == "Example Software Inc.")
                {
                    var app = Key.GetValue("DisplayName").ToString();
                    foreach (var product in Products)
                    {
                        // Matching is a case-sensitive substring test in either direction, so one
                        // entry can mark several products. For example, a display name of Suite
                        // Editor marks both an Editor product and a Suite Editor product.
                        if (product.Name.Contains(app) || (app.Contains(product.Name)))
                        {
                            product.IsInstalled = true;
                            var dt = Key.GetValue("InstallDate");
                            if (dt != null)
                            {
                                var instDate = Key.GetValue("InstallDate").ToString();
                                // InstallDate must be exactly eight digits for year, month and
                                // day. Anything else throws FormatException, which OutputRegKey
                                // catches. The version is then not set, and no further products
                                // are checked for this entry.
                                DateTime year = DateTime.ParseExact(instDate, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
                                product.InstallDate = year;
                            }
                            var tempDt = Key.GetValue("DisplayVersion");
                            if (tempDt != null)
                            {
                                var version = Key.GetValue("DisplayVersion").ToString();
                                product.InstalledVersion = version;
                            }

                        }
                    }
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Lets callers raise a change for any name, for example after editing a list in place,
        /// which the list setters cannot detect.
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
