using Microsoft.Win32;

namespace Automation.Util
{
    /// <summary>
    /// Values of the product kept under the current user's registry key.
    /// </summary>
    public static class CurrentUserRegistry
    {
        public const string ProductKey = @"Software\ElveRo";

        public static void Write(string name, string value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(ProductKey))
            {
                key.SetValue(name, value);
            }
        }

        public static string Read(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(ProductKey))
            {
                return key == null ? null : key.GetValue(name) as string;
            }
        }
    }
}
