// Stand-in for the Windows Task Scheduler: the scheduler's job folder. Keeps each job as an XML file in Folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace TaskScheduler
{
    public class ScheduledTasks
    {
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(ScheduledJob));

        /// <summary>Where the jobs are kept (the scheduler's Tasks folder).</summary>
        public static string Folder = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TaskScheduler", "Tasks");

        private static string FileOf(string name)
        {
            return Path.Combine(Folder, Uri.EscapeDataString(name) + ".job");
        }

        public string[] GetTaskNames()
        {
            List<string> names = new List<string>();
            if (Directory.Exists(Folder))
            {
                foreach (string file in Directory.GetFiles(Folder, "*.job"))
                    names.Add(Uri.UnescapeDataString(Path.GetFileNameWithoutExtension(file)));
            }
            names.Sort(StringComparer.OrdinalIgnoreCase);
            return names.ToArray();
        }

        /// <summary>Opens a job, or returns null when there is none under that name.</summary>
        public ScheduledJob OpenTask(string name)
        {
            string file = FileOf(name);
            if (!File.Exists(file))
                return null;
            using (FileStream stream = File.OpenRead(file))
                return (ScheduledJob)serializer.Deserialize(stream);
        }

        /// <summary>Saves a job, replacing any job of the same name. A job whose triggers cannot start it is refused.</summary>
        public void SaveTask(ScheduledJob job)
        {
            foreach (TaskTrigger trigger in job.Triggers)
            {
                if (trigger.HasEndDate && trigger.EndDate.Date < trigger.BeginDate.Date)
                    throw new ArgumentException("0x8004130e: The task's trigger ends before it begins.");
            }
            Directory.CreateDirectory(Folder);
            using (FileStream stream = File.Create(FileOf(job.Name)))
                serializer.Serialize(stream, job);
        }

        public bool DeleteTask(string name)
        {
            string file = FileOf(name);
            if (!File.Exists(file))
                return false;
            File.Delete(file);
            return true;
        }
    }
}
