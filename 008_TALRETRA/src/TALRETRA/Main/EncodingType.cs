namespace TALRETRA.Main
{
    /// <summary>Text encodings a file may be checked against.</summary>
    public enum EncodingType
    {
        Default,
        Unicode,
        UTF8
    }
}
