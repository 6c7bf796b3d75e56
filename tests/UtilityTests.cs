/*
 * Checks two helpers of Utility. AddLanguageArgument appends the current UI culture as an l
 * parameter, using & when the address already has a query and ? otherwise. It leaves a mailto
 * address unchanged and throws ArgumentNullException for an empty string. IsDirectoryWritable must
 * probe inside the given folder and leave it empty.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using LanneVio.Core;
using Xunit;

namespace LanneVio.Tests
{
    public class UtilityTests
    {
        [Fact]
        public void AddLanguageArgument_AddsTheUiCultureToWebAddressesOnly()
        {
            CultureInfo before = Thread.CurrentThread.CurrentUICulture;
            // Setting de-DE makes the appended value known; the culture belongs to the whole
            // thread, so finally restores it.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
            try
            {
                Assert.Equal("https://www.vendor.example/support/?topic=borrow&l=de-DE",
                    Utility.AddLanguageArgument("https://www.vendor.example/support/?topic=borrow"));
                Assert.Equal("http://www.vendor.example/?l=de-DE", Utility.AddLanguageArgument("http://www.vendor.example/"));
                Assert.Equal("mailto:licensing@vendor.example", Utility.AddLanguageArgument("mailto:licensing@vendor.example"));
                Assert.Throws<ArgumentNullException>(() => Utility.AddLanguageArgument(""));
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = before;
            }
        }

        [Fact]
        public void IsDirectoryWritable_ProbesInsideTheFolder_AndLeavesItsNeighboursAlone()
        {
            string parent = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string folder = Path.Combine(parent, "logs");
            Directory.CreateDirectory(folder);
            // With no separator this names parent\logstemp.txt beside the folder, and its text
            // must survive the probe.
            File.WriteAllText(folder + "temp.txt", "kept");
            try
            {
                Assert.True(Utility.IsDirectoryWritable(folder));
                Assert.Equal("kept", File.ReadAllText(folder + "temp.txt"));
                // An empty folder afterwards shows the probe file was removed again.
                Assert.Empty(Directory.GetFiles(folder));
            }
            finally
            {
                Directory.Delete(parent, true);
            }
        }
    }
}
