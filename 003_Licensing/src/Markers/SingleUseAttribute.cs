/*
 * Stateless marker attribute, allowed once per class or struct, and not inherited by subclasses.
 */
using System;

namespace Markers
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple = false, Inherited = false)]
    internal sealed class SingleUseAttribute : Attribute
    {
        public SingleUseAttribute()
        {
        }
    }
}
