/*
 * Small file-system helpers that probe a folder for write access with a self-deleting temporary
 * file. They detect whether a folder or file is held open by trying to rename or exclusively open
 * it. They also read a file's last write time in UTC and let the user pick a folder.
 */
using System.IO;
using System.Windows.Forms;

namespace LanneVio.Common
{
    public class Directories
    {
        public Directories()
        {
        }
    }

    public class DirectoryProperties
    {
        public static bool DoesDirectoryHaveWriteAccess(string path)
        {
            try
            {
                // Buffer size 1 and DeleteOnClose make the probe file vanish when the using block
                // closes it; any failure, including a missing folder, counts as no access.
                string tempFile = Path.Combine(path, Path.GetRandomFileName());
                using (File.Create(tempFile, 1, FileOptions.DeleteOnClose))
                { }
                return true;
            }
            catch
            {
                return false;
            }
        }
        public static bool IsDirectoryOpen(string path)
        {
            try
            {
                // A folder that another process holds open cannot be renamed; it is moved back at once.
                string tempPath = path.TrimEnd(Path.DirectorySeparatorChar) + Path.GetRandomFileName();
                // The random name is appended to the folder name itself, so "C:\Data\Proj\" moves
                // to a sibling such as "C:\Data\Projk3j2.qw1" in the same parent.
                Directory.Move(path, tempPath);
                Directory.Move(tempPath, path);
                return false;
            }
            catch (System.Exception)
            {
                // A missing folder also throws, and Directory.Exists turns that case into false.
                return Directory.Exists(path);
            }
        }
    }

    public class FileProperties
    {
        public static bool IsFileOpen(string filePath)
        {
            try
            {
                // Exclusive write access fails with an IOException while another handle is open. A
                // read-only or access-denied file raises UnauthorizedAccessException instead,
                // which is not caught here.
                FileStream fileStream = File.Open(filePath, FileMode.Open, FileAccess.Write, FileShare.None);
                fileStream.Close();
                fileStream.Dispose();
                fileStream = null;
            }
            catch (IOException)
            {
                // If some other process is already using the file; a missing file is not open
                return File.Exists(filePath);
            }

            return false;
        }
        public static System.DateTime LastModifyDateTime(string filePath)
        {
            return File.GetLastWriteTimeUtc(filePath);
        }
    }

    public class FolderSelect
    {
        /// <summary>
        /// Returns null on cancel; initialPath is preselected only when the folder exists.
        /// </summary>
        public static string SelectFolder(string title, string initialPath)
        {
            using (var folderDlgLaTSwDir = new FolderBrowserDialog())
            {
                folderDlgLaTSwDir.Description = title;
                if (Directory.Exists(initialPath))
                {
                    folderDlgLaTSwDir.SelectedPath = initialPath;
                }
                folderDlgLaTSwDir.ShowNewFolderButton = true;
                if (folderDlgLaTSwDir.ShowDialog() == DialogResult.OK)
                {
                    return folderDlgLaTSwDir.SelectedPath;
                }
                else
                {
                    return null;
                }
            }
        }
    }
}
