// Stand-in for the web recorder's logger (TALRETRA.EditorX.UI.WebAutomation): the recording settings the start
// window hands on, and its messages, written into the log list the window gives it.
using System;
using System.Reflection;
using System.Windows.Forms;

namespace TALRETRA.EditorX.UI.WebAutomation.CommonFiles
{
    public static class WRLogger
    {
        public static ListView LogInView;
        public static string WebRecorderStartURL = string.Empty;
        public static int RecordingOption;

        public static void ThrowMessage(string message)
        {
            if (LogInView != null && !LogInView.IsDisposed)
                LogInView.Items.Add(message);
            else
                MessageBox.Show(message, "Web Recorder", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void ResetRecordingVariables()
        {
            WebRecorderStartURL = string.Empty;
            RecordingOption = 0;
        }
    }

    public enum WebRecorderErrorMessages
    {
        [StringValue("Please enter the URL of the page to record.")]
        Err_UrlEmpty
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class StringValueAttribute : Attribute
    {
        public StringValueAttribute(string value) { Value = value; }
        public string Value { get; private set; }
    }

    public static class WebStringEnum
    {
        public static string GetStringValue(Enum value)
        {
            FieldInfo field = value.GetType().GetField(value.ToString());
            StringValueAttribute[] attributes = (StringValueAttribute[])field.GetCustomAttributes(typeof(StringValueAttribute), false);
            return attributes.Length > 0 ? attributes[0].Value : value.ToString();
        }
    }
}
