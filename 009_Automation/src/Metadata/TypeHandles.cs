using System;
using System.Collections.Generic;

namespace Metadata
{
    /// <summary>Resolves the type tokens used by the licensing classes to the types of this assembly.</summary>
    internal static class TypeHandles
    {
        private static readonly Dictionary<int, Type> Types = new Dictionary<int, Type>
        {
            { 33554661, typeof(Licensing.LicenseGate) },
            { 33554664, typeof(Activation.LicenseActivator) },
            { 33554665, typeof(Encryption.CipherHelper) },
            { 33554666, typeof(KeyedHashing.KeyedHasher) },
        };

        internal static RuntimeTypeHandle Resolve(int token)
        {
            Type type;
            return (Types.TryGetValue(token, out type) ? type : typeof(Licensing.LicenseGate)).TypeHandle;
        }
    }
}
