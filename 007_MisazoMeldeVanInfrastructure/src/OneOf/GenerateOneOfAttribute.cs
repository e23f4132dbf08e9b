/*
 * A marker attribute for classes that carries no data, can be applied once and is not inherited.
 */
using System;

namespace OneOf;

[AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
internal sealed class GenerateOneOfAttribute : Attribute
{
}
