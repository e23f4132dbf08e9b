/*
 * Marker attribute allowed once per class and not inherited.
 */
using System;

namespace OneOf
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    internal sealed class GenerateOneOfAttribute : Attribute
    {
    }
}
