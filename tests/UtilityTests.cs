using System;
using System.Globalization;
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
    }
}
