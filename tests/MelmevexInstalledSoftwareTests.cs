/*
 * Adds two Uninstall entries under LocalMachine, one from the publisher the catalog recognises and
 * one from another, then checks MelmevexInstalledSoftware. Products holds six products in a fixed
 * order with their feature codes, whatever is installed. InstalledProducts holds only the entry
 * with the recognised publisher, matched to "Trace Profile" even though its display name ends in a
 * year. That product formats as its name, parses InstallDate as yyyyMMdd and keeps DisplayVersion
 * as text. The finally block deletes both entries.
 */
using System;
using System.Linq;
using LanneVio.Core;
using Microsoft.Win32;
using Xunit;

namespace LanneVio.Tests
{
    public class MelmevexInstalledSoftwareTests
    {
        private const string Uninstall = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\";

        [Fact]
        public void Catalog_ListsEveryProduct_AndMarksOnlyThePublishersInstalledOnes()
        {
            // GUID-suffixed key names keep these entries apart from real uninstall entries.
            string ours = "MelmevexTest-" + Guid.NewGuid().ToString("N");
            string theirs = "MelmevexTest-" + Guid.NewGuid().ToString("N");
            try
            {
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Uninstall + ours))
                {
                    key.SetValue("Publisher", "Example Software Inc.");
                    key.SetValue("DisplayName", "Trace Profile 2024");
                    key.SetValue("InstallDate", "20240305");
                    key.SetValue("DisplayVersion", "3.1.4");
                }
                // This display name matches a catalog name exactly, so only the publisher keeps it
                // out of InstalledProducts.
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Uninstall + theirs))
                {
                    key.SetValue("Publisher", "Other Publisher Ltd.");
                    key.SetValue("DisplayName", "Xref Stationing");
                    key.SetValue("InstallDate", "20230101");
                    key.SetValue("DisplayVersion", "1.0");
                }

                var software = new MelmevexInstalledSoftware();

                Assert.Equal(new[] { "Copy Profile View Labels", "Civil 3D Find", "Network Quantities", "Trace Profile", "Surface Analysis, Labels", "Xref Stationing" },
                    software.Products.Select(p => p.Name));
                Assert.Equal("melmevexIESurfLbls", software.Products[4].FeatureCode);
                Assert.Equal("melmevexC3DTraceProfile", software.Products[3].FeatureCode);

                MelmevexProduct installed = Assert.Single(software.InstalledProducts);
                Assert.Equal("Trace Profile", installed.Name);
                Assert.Equal("Trace Profile", string.Format("{0}", installed));
                // "20240305" gives 5 March 2024.
                Assert.Equal(new DateTime(2024, 3, 5), installed.InstallDate);
                Assert.Equal("3.1.4", installed.InstalledVersion);
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(Uninstall + ours, false);
                Registry.LocalMachine.DeleteSubKeyTree(Uninstall + theirs, false);
            }
        }
    }
}
