namespace Automation.Resources
{
    /// <summary>
    /// The schedule control's resource look-up (new ResourceManager().GetString("kR…")). Its texts are not in the
    /// product's files: a key reads as itself, except the names the code binds its combo boxes by and the pad digit:
    /// | key                                        | value  | used as                                   |
    /// | kRQONE kRQFIVE kRQS kRQTWELVE kRQELEVEN    | Key    | ValueMember of the KeyValuePair lists     |
    /// | kRFOUR kRFIVE kRS kRTEN                    | Value  | DisplayMember of the KeyValuePair lists   |
    /// | kSixZeroOne                                | 0      | pad of days below 10 (as the hour lists)  |
    /// </summary>
    public class ResourceManager
    {
        public string GetString(string key)
        {
            switch (key)
            {
                case "kRQONE":
                case "kRQFIVE":
                case "kRQS":
                case "kRQTWELVE":
                case "kRQELEVEN":
                    return "Key";
                case "kRFOUR":
                case "kRFIVE":
                case "kRS":
                case "kRTEN":
                    return "Value";
                case "kSixZeroOne":
                    return "0";
                default:
                    return key;
            }
        }
    }
}
