/*
 * Marks an interface with one option, IsVirtual, which is fixed at construction and false when
 * omitted.
 */
using System;

namespace Misazo.MeldeVan.Generator;

[AttributeUsage(AttributeTargets.Interface)]
public class MethodGenerationOptionsAttribute : Attribute
{
    public MethodGenerationOptionsAttribute(bool isVirtual = false)
    {
        IsVirtual = isVirtual;
    }

    public bool IsVirtual { get; }
}
