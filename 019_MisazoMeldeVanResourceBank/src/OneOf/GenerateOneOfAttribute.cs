/*
 * Declares GenerateOneOf, an attribute with no members that can be applied once per class and is
 * not inherited; the shown code attaches no behaviour to it.
 */
namespace OneOf
{
    #pragma warning disable 1591
    using OneOf;
    using OneOf.Types;
    using System;
    using System.Runtime.CompilerServices;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    #nullable enable
    
    [System.AttributeUsage(System.AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    sealed class GenerateOneOfAttribute : Attribute
    {
        public GenerateOneOfAttribute(){}
    }

}
#pragma warning restore 1591
