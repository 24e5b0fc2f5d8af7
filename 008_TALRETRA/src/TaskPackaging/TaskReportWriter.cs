using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace TaskPackaging
{
    /// <summary>
    /// Packs a task's files into one zip (to send it): AddToZip collects files, CreateZip writes them with a
    /// ReadMe text into the temp folder and gives the zip's path.
    /// </summary>
    public class TaskReportWriter
    {
        private readonly List<string> files = new List<string>();

        public void AddToZip(string filePath)
        {
            files.Add(filePath);
        }

        public string CreateZip(string zipName, string readMeText)
        {
            string zipPath = Path.Combine(Path.GetTempPath(), zipName.EndsWith(".zip") ? zipName : zipName + ".zip");
            if (File.Exists(zipPath))
                File.Delete(zipPath);
            using (ZipArchive archive = ZipFile.Open(zipPath, ZipArchiveMode.Create))
            {
                foreach (string file in files)
                    if (File.Exists(file))
                        archive.CreateEntryFromFile(file, Path.GetFileName(file));
                using (StreamWriter writer = new StreamWriter(archive.CreateEntry("ReadMe.txt").Open()))
                    writer.Write(readMeText);
            }
            return zipPath;
        }
    }
}
