using System;
using System.Reflection;

namespace Strings
{
    /// <summary>
    /// The hidden-string table of this assembly. A hidden string is not decoded: it reads as a fixed
    /// token made from its id ("S" + id), the same everywhere.
    /// </summary>
    internal static class PayloadUnpacker
    {
        internal static string eRyctNKCYc(int id)
        {
            return GetString(id);
        }

        internal static string GetString(int id)
        {
            return "S" + id;
        }

        /// <summary>Packed payloads stay packed: hidden data is not decoded.</summary>
        internal static object Unpack(object data)
        {
            return data;
        }

        internal static object GetAssemblyPath(Assembly assembly)
        {
            return assembly.IsDynamic ? "" : assembly.Location;
        }
    }
}
