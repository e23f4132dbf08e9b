/*
 * Marker attribute for classes, allowed once per class and not inherited.
 */
using System;

namespace OneOf
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    sealed class GenerateOneOfAttribute : Attribute
    {
    }
}
