/*
 * Defines the shared vocabulary of a diff engine: effort levels, span result kinds, internal match
 * states, and IDiffList's contract for counted, indexed, comparable items.
 */
using System;

namespace TALRETRA.Main
{
    public enum DiffEngineLevel
    {
        FastImperfect,
        Medium,
        SlowPerfect
    }

    public enum DiffResultSpanStatus
    {
        NoChange,
        Replace,
        DeleteSource,
        AddDestination
    }

    internal enum DiffStatus
    {
        Matched = 1,
        NoMatch = -1,
        Unknown = -2
    }

    public interface IDiffList
    {
        int Count();
        IComparable GetByIndex(int index);
    }
}
