/*
 * Builds a fake AutoCAD release on disk and in the registry, then checks that AdskVersionControl
 * lists it and reads its paths. The test writes four empty files into a temp folder. It points a
 * CurVer chain in CurrentUser at a release key whose LocalMachine entry holds that folder as
 * AcadLocation, then constructs the control. Constructing again after one file is deleted must
 * find no release. The finally block removes the folder and only the registry keys the test added.
 */
using System;
using System.IO;
using LanneVio.AdskVersionControl;
using LanneVio.Core;
using Microsoft.Win32;
using Xunit;

namespace LanneVio.Tests
{
    public class AdskVersionControlTests
    {
        private const string Acad = @"Software\Autodesk\AutoCAD";

        [Fact]
        public void InstalledVersions_ListAReleaseOnlyWhenItsFolderHoldsAllFourFiles()
        {
            string folder = Path.Combine(Path.GetTempPath(), "Acad-" + Guid.NewGuid().ToString("N"));
            string[] files = { "accoreconsole.exe", "AecBase.dbx", Path.Combine("C3D", "AeccCoreBase.crx"), Path.Combine("ACA", "AecArchCore.crx") };
            // Recorded before any key is created, so cleanup knows whether to remove just the
            // test's keys or the whole Software\Autodesk tree the test brought into being.
            bool userHadAutodesk = Registry.CurrentUser.OpenSubKey(@"Software\Autodesk") != null;
            bool machineHadAutodesk = Registry.LocalMachine.OpenSubKey(@"Software\Autodesk") != null;
            var software = new SoftwareDefinition("melmevexTestProduct", "Test Product", "", "", "", new Version(1, 0), "",
                new System.Collections.Generic.List<string>(), new System.Collections.Generic.List<string>(), false, "", "");
            try
            {
                foreach (string file in files)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(folder, file)));
                    File.WriteAllText(Path.Combine(folder, file), "");
                }
                // The chain runs from the AutoCAD CurVer "R99.0" to that release's CurVer
                // "ACAD-9901:409", whose key under LocalMachine supplies AcadLocation.
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Acad))
                    key.SetValue("CurVer", "R99.0");
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Acad + @"\R99.0"))
                    key.SetValue("CurVer", "ACAD-9901:409");
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Acad + @"\R99.0\ACAD-9901:409"))
                    key.SetValue("AcadLocation", folder);

                var control = new AdskVersionControl.AdskVersionControl(software);

                AdskVersion listed = Assert.Single(control.InstalledVersions);
                Assert.Equal(folder, listed.path);
                Assert.Equal("R99.0", listed.rVersion, ignoreCase: true);
                Assert.Equal(folder, control.CurrentVersionOpened.path);
                // The number is read from the R99.0 name, giving 99.0.
                Assert.Equal(99.0, control.CurrentVersionOpened.rVersionInt);
                Assert.Equal(Path.Combine(folder, "C3D", "AeccCoreBase.crx"), control.CurrentVersionOpened.pathC3D);

                // files[3] is the ACA crx; removing just this one file is enough to drop the
                // release from the list.
                File.Delete(Path.Combine(folder, files[3]));
                Assert.Empty(new AdskVersionControl.AdskVersionControl(software).InstalledVersions);
            }
            finally
            {
                Directory.Delete(folder, true);
                // When the Autodesk tree existed beforehand, only the R99.0 subkey and the CurVer
                // value are removed, so other entries stay in place.
                if (userHadAutodesk)
                {
                    Registry.CurrentUser.DeleteSubKeyTree(Acad + @"\R99.0", false);
                    using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Acad, true))
                        key.DeleteValue("CurVer", false);
                }
                else Registry.CurrentUser.DeleteSubKeyTree(@"Software\Autodesk", false);
                if (machineHadAutodesk) Registry.LocalMachine.DeleteSubKeyTree(Acad + @"\R99.0", false);
                else Registry.LocalMachine.DeleteSubKeyTree(@"Software\Autodesk", false);
            }
        }
    }
}
