using Automation.Common;
using Automation.Common.Configuration;

namespace TALRETRA.Main
{
    /// <summary>
    /// The two extra options of a password-protected task (Security tab), kept per task in the user configuration.
    /// </summary>
    public class TaskOptions
    {
        private const string Section = "TaskOptions";
        private string taskPath = string.Empty;
        private bool option1;
        private bool option2;
        private bool changed;

        public void Load(string taskFilePath)
        {
            taskPath = taskFilePath;
            option1 = UserConfiguration.GetValue(ProductComponents.Client, Section, Key(1), "false") == "true";
            option2 = UserConfiguration.GetValue(ProductComponents.Client, Section, Key(2), "false") == "true";
            changed = false;
        }

        public void Save(TaskOptions options)
        {
            if (!options.changed)
                return;
            UserConfiguration.SetValue(ProductComponents.Client, Section, options.Key(1), options.option1 ? "true" : "false");
            UserConfiguration.SetValue(ProductComponents.Client, Section, options.Key(2), options.option2 ? "true" : "false");
            options.changed = false;
        }

        public bool GetOption1() { return option1; }
        public bool GetOption2() { return option2; }
        public void SetOption1(bool value) { option1 = value; }
        public void SetOption2(bool value) { option2 = value; }
        public void SetTaskPath(string taskFilePath) { taskPath = taskFilePath; }
        public void SetChanged(bool value) { changed = value; }

        private string Key(int option)
        {
            return Routines.ConvertToRelativePath(taskPath) + ".Option" + option;
        }
    }
}
