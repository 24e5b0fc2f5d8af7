namespace TALRETRA.EditorX.App
{
    /// <summary>Jobs of the editor's background worker.</summary>
    public enum bgWorkerArg { loadtask, gettaskviewerstatus, settaskviewer }
}
