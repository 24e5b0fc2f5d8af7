using System;

namespace Automation.Core.BaseObjects
{
    /// <summary>
    /// Base Interface for all Automation objects
    /// </summary>
    public interface IBaseObject
    {
        /// <summary>
        /// Value
        /// </summary>
        object Value { get; set;}
        /// <summary>
        /// Base Object type
        /// </summary>
        Shared.Enums.BaseObjectsTypes Type { get;}
        /// <summary>
        /// Return the object value in string
        /// </summary>
        /// <returns></returns>
        string ConvertToString();
    }
}
