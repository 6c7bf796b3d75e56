/*
 * Describes one application's license request: its name, the feature to check out, and whether
 * checkout succeeded, which starts false.
 */
using System;
using System.IO;

namespace FlexLicense
{
    public class FlexAppData
    {
        public string AppName { get; set; }

        public string FeatureName { get; set; }

        public bool Authorized { get; set; }

        public string AppPath
        {
            get
            {
                // Builds a per-application folder under the user's Documents folder from AppName.
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Harbor Line Software", AppName);
            }
        }

        public FlexAppData()
        {
            Authorized = false;
        }

        public FlexAppData(string appName, string featureName)
        {
            AppName = appName;
            FeatureName = featureName;
            Authorized = false;
        }
    }
}
