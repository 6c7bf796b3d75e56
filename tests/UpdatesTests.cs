/*
 * Stubs the download of the update list with WebRequest.RegisterPrefix, so
 * SoftwareDefinition.CheckForUpdates reads XML that the test sets. The test then checks the
 * version comparison and VmUpdates' message. Check lists a version under the product's own element
 * and runs the check for a definition at 1.2.0.0. A higher listed version marks an update and
 * carries the download and updates links. An equal version is up to date. Text that is not a
 * version sets the error flag and message, which VmUpdates then shows as its primary message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using LanneVio.Core;
using LanneVio.Localization;
using Xunit;

namespace LanneVio.Tests
{
    public class UpdatesTests
    {
        /// <summary>
        /// Answers every request under the update list's address with the XML the test sets.
        /// </summary>
        private class UpdateListRequest : WebRequest, IWebRequestCreate
        {
            /// <summary>
            /// Static, so every stub that Create returns serves the same text; Check sets it before
            /// each run.
            /// </summary>
            public static string Xml;

            public override ICredentials Credentials { get; set; }
            public override IWebProxy Proxy { get; set; }
            /// <summary>
            /// WebRequest.Create calls this for any address starting with the registered prefix and
            /// gets a fresh stub each time.
            /// </summary>
            public WebRequest Create(Uri uri) => new UpdateListRequest();
            public override WebResponse GetResponse() => new UpdateListResponse();
        }

        private class UpdateListResponse : WebResponse
        {
            /// <summary>
            /// A new stream is built from the current Xml on each call, encoded as UTF-8.
            /// </summary>
            public override Stream GetResponseStream() => new MemoryStream(Encoding.UTF8.GetBytes(UpdateListRequest.Xml));
        }

        private static SoftwareDefinition Check(string listedVersion)
        {
            // The element name must equal the id given to SoftwareDefinition, melmevexTestProduct,
            // for the entry to be found.
            UpdateListRequest.Xml = "<products><melmevexTestProduct><version>" + listedVersion + "</version>" +
                "<downloadurl>https://download.vendor.example/test.msi</downloadurl>" +
                "<updatesurl>https://www.vendor.example/test-updates</updatesurl></melmevexTestProduct></products>";
            var software = new SoftwareDefinition("melmevexTestProduct", "Test Product", "", "", "https://history.vendor.example/",
                new Version(1, 2, 0, 0), "", new List<string>(), new List<string>(), false, "", "");
            software.CheckForUpdates();
            return software;
        }

        private static VmUpdates Shown(SoftwareDefinition software) =>
            new VmUpdates(software.Updates, software.LongTitle, software.VersionHistoryLink, "");

        [Fact]
        public void CheckForUpdates_ComparesTheListedVersion_AndReportsItThroughVmUpdates()
        {
            // The registration stays in force for the rest of the process, so later requests under
            // this prefix also reach the stub.
            WebRequest.RegisterPrefix("https://www.vendor.example/", new UpdateListRequest());

            SoftwareDefinition newer = Check("1.3.0.0");
            Assert.True(newer.Updates.UpdateAvailable);
            Assert.Equal(new Version(1, 3, 0, 0), newer.Updates.NewVersion);
            Assert.Equal("https://download.vendor.example/test.msi", newer.Updates.DownloadUrl);
            Assert.Equal("https://www.vendor.example/test-updates", newer.Updates.UpdatesUrl);
            Assert.Equal(Translation.Updates_Outdated, Shown(newer).PrimaryMessage);

            SoftwareDefinition same = Check("1.2.0.0");
            Assert.False(same.Updates.UpdateAvailable);
            Assert.Equal(Translation.Updates_UpToDate, Shown(same).PrimaryMessage);

            SoftwareDefinition unreadable = Check("not a version");
            Assert.True(unreadable.Updates.ErrorOccured);
            Assert.False(unreadable.Updates.UpdateAvailable);
            Assert.Equal(Translation.Error_UpdatesCheck, unreadable.Updates.Error);
            Assert.Equal(Translation.Error_UpdatesCheck, Shown(unreadable).PrimaryMessage);
        }
    }
}
