namespace TALRETRA.Main
{
    /// <summary>Editions of the product.</summary>
    public enum Editions
    {
        Basic,
        Standard,
        Premier
    }
}
