/*
 * Marks a class with a non-inherited, single-use attribute.
 */
using System;

namespace OneOf
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    internal sealed class GenerateOneOfAttribute : Attribute
    { }
}
