/*
 * Declares a marker attribute for classes, allowed once and not inherited.
 */
namespace OneOf;

[AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
internal sealed class GenerateOneOfAttribute : Attribute
{
    public GenerateOneOfAttribute() { }
}
