/*
 * Declares a data-free marker attribute, allowed once per class and not inherited by subclasses.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace OneOf
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    internal sealed class GenerateOneOfAttribute : Attribute
    {
        public GenerateOneOfAttribute() { }
    }
}
