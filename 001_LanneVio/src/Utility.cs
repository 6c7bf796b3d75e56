using System;
using System.Diagnostics;
using System.IO;
using System.Collections.Specialized;
using System.Globalization;
using System.Web;

namespace LanneVio.Core
{
    /// <summary>
    /// Handles general utility methods.
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// Adds language query argument (e.g. ?l=en-US) to the end of a url.
        /// </summary>
        /// <param name="baseUrl">Url to check.</param>
        /// <returns>Wide string of url with language arugment.</returns>
        public static string AddLanguageArgument([System.ComponentModel.Localizable(false)] string baseUrl)
        {
            if (string.IsNullOrEmpty(baseUrl))
            {
                throw new ArgumentNullException(nameof(baseUrl));
            }

            // check if the link is a web link
            // only change urls that start with http or https
            // do not alter file addressed or any other non-web links
            if (!baseUrl.StartsWith("http", StringComparison.CurrentCultureIgnoreCase))
            {
                return baseUrl;
            }

            // Create an instance of a UriBuilder that makes editing uri easy
            var uri = new UriBuilder(baseUrl);

            // Get the query string from the uri as a Name Value Collection
            // This allows for easy adding, editing, and deleting of name/value pairs
            NameValueCollection queryString = HttpUtility.ParseQueryString(uri.Query);

            // Add a new name/value pair for the language
            queryString["l"] = CultureInfo.CurrentUICulture.Name;

            // Convert the query string to a collection of key/value pairs
            uri.Query = queryString.ToString();

            // This is a hack to get rid of the default port definitions on the generated uri
            // for some reason UriBuilder adds it even though its not needed for the protocols we are woking with
            uri.Port = -1;

            // Return the Uri that will have the language name/value pair added to the end of the query string
            // This Uri is a well built uri that has language query string argument.
            return uri.Uri.AbsoluteUri;
        }

        /// <summary>
        /// Called to attempt to navigate to a link. Returns error if there
        /// was an issue trying to navigate to the site.
        /// </summary>
        /// <param name="link">The url link to attempt navigation to.</param>
        public static void TryNavigateToLink(string link)
        {
            try
            {
                Process.Start(link);
            }
            catch
            {
                MelmevexMessageBox.Show(Localization.Translation.Title, Localization.Translation.Error_OpeningLink,
                    link, MelmevexMessageBox.MelmevexMessageBoxImages.Error, null);
            }
        }

        /// <summary>
        /// Determines whether a particular directory accepts create permissions.
        /// </summary>
        /// <param name="dirPath">The full directory path.</param>
        /// <returns>True if the directory accepts creation of files, false otherwise.</returns>
        public static bool IsDirectoryWritable(string dirPath)
        {
            try
            {
                File.Create(Path.Combine(dirPath, "temp.txt")).Close();
                File.Delete(Path.Combine(dirPath, "temp.txt"));
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }

            return true;
        }
    }
}
