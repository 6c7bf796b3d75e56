/*
 * Writes a Commands group to an XML file and reads one back, using XmlSerializer for the Commands
 * type in both directions.
 */
using LanneVio.Core;
using System;
using System.IO;
using System.Xml.Serialization;

namespace LanneVio.PackageData
{
    public class Utilities
    {
        /// <summary>
        /// Saves to file.
        /// </summary>
        /// <param name="UpdatedCommands">The updated commands.</param>
        /// <param name="pathToUpdatesList">The path to updates list.</param>
        public static void SaveToFile(Commands UpdatedCommands, string pathToUpdatesList)
        {
            // If the target directory does not exist, nothing is written and no error is shown; an
            // existing file at the path is overwritten.
            if (Directory.Exists(Path.GetDirectoryName(pathToUpdatesList)))
            {
                XmlSerializer xmlSerializer = null;
                xmlSerializer = new XmlSerializer(typeof(Commands));

                using (StreamWriter streamWriter = new StreamWriter(pathToUpdatesList))
                {
                    // Serialization failures are shown in an error box rather than thrown to the
                    // caller.
                    try
                    {
                        xmlSerializer.Serialize(streamWriter, UpdatedCommands);
                    }
                    catch (Exception ex)
                    {
                        UiUtility.ShowMessageBoxError("Title", "Error Reading Command XML", ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Reads from file.
        /// </summary>
        /// <param name="pathToUpdatesList">The path to updates list.</param>
        /// <returns></returns>
        public static Commands ReadFromFile(string pathToUpdatesList)
        {
            // This stays null if the file is missing, unreadable or not valid Commands XML,
            // because every exception is swallowed, so callers must check for null.
            Commands UpdatedCommands = null;
            try
            {
                var readfromfile = new XmlSerializer(typeof(Commands));
                using (StreamReader fileReader = new StreamReader(pathToUpdatesList))
                {
                    UpdatedCommands = readfromfile.Deserialize(fileReader) as Commands;
                }
            }
            catch (Exception)
            {
            }

            return UpdatedCommands;
        }
    }
}
