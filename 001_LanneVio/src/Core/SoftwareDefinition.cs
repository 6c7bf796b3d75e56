/*
 * Gathers the descriptive and version data of one application that ShowAbout and ShowUpdates pass
 * to their dialogs: titles, links, beta and hotfix flags, and text listing the file versions of
 * referenced and platform files found on disk. The constructor checks the required strings, fills
 * the fixed links and builds both version listings. Updates stays null until CheckForUpdates runs
 * the remote check.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace LanneVio.Core
{
    public class SoftwareDefinition
    {
        public string ProductFeatCode { get; set; }
        public string LongTitle { get; set; }
        public string Description { get; set; }
        public string ReferenceSoftwareVersions { get; set; }
        public string PlatformSoftwareVersions { get; set; }
        public string EndUserLicenseAgreementLink { get; set; }
        public string PrivacyStatementLink { get; set; }
        public string VideoLink { get; set; }
        public string HelpDeskLink { get; set; }
        public string VersionHistoryLink { get; set; }
        public Version CurrentVersion { get; set; }
        public string AppIconPath { get; set; }
        public string Website { get; set; }
        public bool ShowReferences { get; set; }
        public bool ShowPlatformReferences { get; set; }
        public Updates Updates { get; set; }
        public bool ShowSpecialThanks { get; set; }
        public string SpecialThanksText { get; set; }
        public string SpecialThanksLink { get; set; }
        public bool IsBeta { get; set; }
        public string BetaVersion { get; set; }
        public bool IsHotfix { get; set; }
        public string HotfixVersion { get; set; }

        /// <summary>
        /// productFeatCode, longTitle, description, videoLink, versionHistoryLink and
        /// currentVersion must be non-null, or ArgumentNullException is thrown; appIconPath and the
        /// beta, hotfix and special-thanks values are stored without checks. Both path lists must
        /// be non-null because they are enumerated.
        /// </summary>
        public SoftwareDefinition
            (
            string productFeatCode,
            string longTitle,
            string description,
            string videoLink,
            string versionHistoryLink,
            Version currentVersion,
            string appIconPath,
            List<string> refSoftwarePaths,
            List<string> platformSoftwarePaths,
            bool showSpecialThanks,
            string specialThanksText,
            string specialThanksLink,
            bool isBeta = false,
            string betaVersion = "",
            bool isHotfix = false,
            string hotfixVersion = ""
            )
        {
            ProductFeatCode = productFeatCode ?? throw new ArgumentNullException(nameof(productFeatCode));
            LongTitle = longTitle ?? throw new ArgumentNullException(nameof(longTitle));
            Description = description ?? throw new ArgumentNullException(nameof(description));
            // The licence, help desk, privacy and website links are fixed here rather than taken
            // from arguments.
            EndUserLicenseAgreementLink = "https://vendor.example/software-eula/?l=en-US";
            VideoLink = videoLink ?? throw new ArgumentNullException(nameof(videoLink));
            HelpDeskLink = "mailto:support@vendor.example";
            VersionHistoryLink = versionHistoryLink ?? throw new ArgumentNullException(nameof(versionHistoryLink));
            CurrentVersion = currentVersion ?? throw new ArgumentNullException(nameof(currentVersion));
            PrivacyStatementLink = "https://vendor.example/privacy-policy/";
            Website = "https://vendor.example/";
            AppIconPath = appIconPath;
            ShowReferences = false;
            ShowPlatformReferences = false;
            ShowSpecialThanks = false;
            IsBeta = isBeta;
            BetaVersion = betaVersion;
            IsHotfix = isHotfix;
            HotfixVersion = hotfixVersion;

            // When showSpecialThanks is false, the thanks text and link stay null whatever was
            // passed.
            if (showSpecialThanks)
            {
                ShowSpecialThanks = showSpecialThanks;
                SpecialThanksText = specialThanksText;
                SpecialThanksLink = specialThanksLink;
            }

            string refVers = "";
            foreach (string path in refSoftwarePaths)
            {
                if (File.Exists(path))
                {
                    FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(path);
                    refVers += Path.GetFileNameWithoutExtension(fileVersionInfo.FileName) + " v" + fileVersionInfo.FileVersion + Environment.NewLine;
                    ShowReferences = true;
                }
            }

            ReferenceSoftwareVersions = refVers;

            string softVers = "";
            // Same listing for the platform files, which drives ShowPlatformReferences.
            foreach (string path in platformSoftwarePaths)
            {
                if (File.Exists(path))
                {
                    FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(path);
                    softVers += Path.GetFileNameWithoutExtension(fileVersionInfo.FileName) + " v" + fileVersionInfo.FileVersion + Environment.NewLine;
                    ShowPlatformReferences = true;
                }
            }

            PlatformSoftwareVersions = softVers;
        }

        /// <summary>
        /// The Updates constructor fetches the remote list synchronously, so this blocks the caller
        /// for the whole request and replaces any earlier result; ShowUpdates reads Updates, so
        /// this must run first.
        /// </summary>
        public void CheckForUpdates()
        {
            this.Updates = new Updates(this.CurrentVersion, this.ProductFeatCode);
        }
    }
}
