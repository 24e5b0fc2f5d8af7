namespace TALRETRA.CustomControls.Util
{
    /// <summary>Holds the TALRETRA.CustomControls.Util namespace that the main window imports; nothing in it is called.</summary>
    public static class ControlUtil
    {
    }
}
