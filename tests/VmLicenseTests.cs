/*
 * Checks that VmLicense.NetworkLicenseString is port@server only while both are non-empty and goes
 * back to empty when either is cleared, so 27000 and licsrv give 27000@licsrv.
 */
using LanneVio.Core;
using Xunit;

namespace LanneVio.Tests
{
    public class VmLicenseTests
    {
        [Fact]
        public void NetworkLicenseString_IsPortAtServer_OnlyWhileBothAreSet()
        {
            var vm = new VmLicense("Test Product");

            vm.Port = "27000";
            Assert.Equal("", vm.NetworkLicenseString);

            vm.ServerName = "licsrv";
            Assert.Equal("27000@licsrv", vm.NetworkLicenseString);

            vm.Port = "";
            Assert.Equal("", vm.NetworkLicenseString);
        }
    }
}
