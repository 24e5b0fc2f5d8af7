namespace TALRETRA.CustomControls.Controls
{
    /// <summary>Holds the TALRETRA.CustomControls.Controls namespace that the task editor imports; nothing in it is called.</summary>
    public static class ControlsNamespace
    {
    }
}
