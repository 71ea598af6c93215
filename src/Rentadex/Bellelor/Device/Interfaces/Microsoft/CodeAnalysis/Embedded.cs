/*
 * Declares EmbeddedAttribute and IsReadOnlyAttribute, which the C# compiler recognises by full
 * name, so readonly-reference features build where the target framework lacks them.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Microsoft.CodeAnalysis
{
    /// <summary>
    /// Internal and sealed, since it has no access modifier, and not inherited by derived types.
    /// </summary>
    [CompilerGenerated]
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class |
                    AttributeTargets.Delegate | AttributeTargets.Enum |
                    AttributeTargets.Event | AttributeTargets.Field |
                    AttributeTargets.Interface | AttributeTargets.Method |
                    AttributeTargets.Parameter | AttributeTargets.Property |
                    AttributeTargets.Struct, Inherited = false)]
    sealed class EmbeddedAttribute : System.Attribute
    {
        public EmbeddedAttribute() { }
    }
}

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Allowed once per property or return value and not inherited.
    /// </summary>
    [CompilerGenerated()]
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.ReturnValue, AllowMultiple = false, Inherited = false)]
    sealed class IsReadOnlyAttribute : System.Attribute {}
}
