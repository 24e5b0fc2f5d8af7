/*
 * Defines an attribute holding three boolean flags (enabled, required, inherited), each read and
 * written through a get/set method pair marked SpecialName. A new instance starts with all three
 * flags set to true.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Annotations
{
    /// <summary>
    /// The attribute may be applied many times to the same target, including the assembly.
    /// Inherited = false means derived types do not pick it up; this is separate from the inherited
    /// field.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Interface | AttributeTargets.Parameter | AttributeTargets.Delegate, AllowMultiple = true, Inherited = false)]
    [ComVisible(true)]
    internal sealed class ComplianceAttribute : Attribute
    {
        private bool enabled;

        private bool required;

        private bool inherited;

        [SpecialName]
        public bool GetEnabled()
        {
            return this.enabled;
        }

        [SpecialName]
        public void SetEnabled(bool e)
        {
            this.enabled = e;
        }

        [SpecialName]
        public bool GetRequired()
        {
            return this.required;
        }

        [SpecialName]
        public void SetRequired(bool e)
        {
            this.required = e;
        }

        [SpecialName]
        public bool GetInherited()
        {
            return this.inherited;
        }

        [SpecialName]
        public void SetInherited(bool e)
        {
            this.inherited = e;
        }

        /// <summary>
        /// Every flag starts on, so each stays true until its setter clears it.
        /// </summary>
        public ComplianceAttribute()
        {
            this.enabled = true;
            this.required = true;
            this.inherited = true;
        }
    }
}
