/*
 * Marker attribute for classes, used at most once and not inherited.
 */
namespace OneOf;

[System.AttributeUsage(System.AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
internal sealed class GenerateOneOfAttribute : System.Attribute
{
}
