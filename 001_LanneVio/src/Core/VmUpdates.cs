/*
 * Plain data holder for an update dialog: its constructor copies versions and links from an
 * Updates result and picks the message to show. The properties raise no change events, so values
 * set after binding do not refresh the view.
 */
using System;
using LanneVio.Localization;

namespace LanneVio.Core
{
    public class VmUpdates
    {
        public string LongTitle { get; set; }
        public string PrimaryMessage { get; set; }
        public bool UpdatesAvailable { get; set; }

        public Version CurrentVersion { get; set; }
        public Version AvailableVersion { get; set; }

        public string DownloadUrl { get; set; }
        public string UpdatesUrl { get; set; }
        public string AlternativeDownloadUrl { get; set; }
        public string FullUpdatesListUrl { get; set; }

        public VmUpdates(Updates updates, string softwareLongTitle, string versionHistoryLink, string message)
        {
            LongTitle = softwareLongTitle + " | " + Translation.Label_Updates;
            CurrentVersion = updates.CurrentVersion;
            AvailableVersion = updates.NewVersion;      
            DownloadUrl = updates.DownloadUrl;
            UpdatesUrl = updates.UpdatesUrl;
            FullUpdatesListUrl = versionHistoryLink;
            UpdatesAvailable = updates.UpdateAvailable;
            AlternativeDownloadUrl = "https://www.vendor.example/app-installers/";

            // An error takes priority, and its text is shown whatever UpdateAvailable says;
            // otherwise the message is outdated or up to date according to that flag.
            if (updates.ErrorOccured)
            {
                PrimaryMessage = updates.Error;
            }
            else
            {
                if (UpdatesAvailable)
                {
                    PrimaryMessage = Translation.Updates_Outdated;
                }
                else
                {
                    PrimaryMessage = Translation.Updates_UpToDate;
                }
            }
        }
    }
}
