namespace TALRETRA.Main
{
    /// <summary>How a recording option treats its kind of input: record it, leave it out, or replace it.</summary>
    public enum RecordVal
    {
        Record,
        DoNotRecord,
        Replace
    }
}
