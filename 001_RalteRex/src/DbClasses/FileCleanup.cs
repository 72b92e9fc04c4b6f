/*
 * Thins out the files directly inside one folder on a thread-pool thread. Files are grouped by the
 * year and month of their creation time, the newest file of each month is kept, and the rest are
 * deleted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace RalteRex.DbClasses
{
    public class FileCleanup
    {

        public static async Task CleanUpFilesAsync(string directoryPath)
        {
            // تشغيل العملية كاملة في خيط منفصل لضمان عدم تجميد الواجهة
            await Task.Run(() =>
            {
                // A missing folder or an empty one only logs a message and returns. No exception
                // reaches the caller.
                if (!Directory.Exists(directoryPath))
                {
                    Console.WriteLine($"Error: Directory not found at path: {directoryPath}");
                    return;
                }

                Console.WriteLine($"Starting cleanup process in: {directoryPath} on a separate thread.");

                var directoryInfo = new DirectoryInfo(directoryPath);
                // TopDirectoryOnly means files in subfolders are never considered.
                var allFiles = directoryInfo.GetFiles("*.*", SearchOption.TopDirectoryOnly);

                if (allFiles.Length == 0)
                {
                    Console.WriteLine("No files found in the specified directory.");
                    return;
                }

                var sortedFiles = allFiles.OrderBy(f => f.CreationTime).ToArray();

                // Example: if a month holds three files, the two created earlier are deleted and
                // the newest stays.
                var filesByMonth = sortedFiles.GroupBy(f => new { f.CreationTime.Year, f.CreationTime.Month });

                var filesToDelete = new List<FileInfo>();

                foreach (var monthGroup in filesByMonth)
                {
                    // The kept file is matched by FullName. When creation times tie, the stable
                    // sort keeps the tied file that came first in GetFiles order.
                    var latestFileInMonth = monthGroup.OrderByDescending(f => f.CreationTime).First();

                    foreach (var file in monthGroup)
                    {
                        if (file.FullName != latestFileInMonth.FullName)
                        {
                            filesToDelete.Add(file);
                        }
                    }
                }

                int deletedCount = 0;
                foreach (var fileInfo in filesToDelete)
                {
                    // A file that cannot be deleted is logged and skipped, so deletedCount counts
                    // only the files actually removed.
                    try
                    {
                        fileInfo.Delete();
                        deletedCount++;
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine($"Error deleting file {fileInfo.Name}: {ex.Message}");
                    }
                }

                Console.WriteLine($"Cleanup complete. Successfully deleted {deletedCount} files.");
            });
        }
    }
}
