namespace Automation.Common.UI.Forms
{
    /// <summary>
    /// Localized message look-up. The localized texts are not in the sources: a message reads as its key.
    /// </summary>
    public static class FormsHelper
    {
        public static string GetLocalizedMessage(string key)
        {
            return key;
        }
    }
}
