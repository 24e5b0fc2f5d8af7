using Microsoft.Win32;

namespace TALRETRA.Main
{
    /// <summary>Settings of the recorder plug-ins: whether Windows runs with User Account Control (EnableLUA).</summary>
    public class PluginSettings
    {
        public bool CheckUACStatus()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Policies\System", false))
            {
                object value = key == null ? null : key.GetValue("EnableLUA");
                return value is int && (int)value == 1;
            }
        }
    }
}
