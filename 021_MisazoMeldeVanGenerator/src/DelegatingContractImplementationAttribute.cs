/*
 * Marks an interface for the delegating-class generator and keeps the constructor's flag in a
 * read-only property.
 */
using System;

namespace Misazo.MeldeVan.Generator;

[AttributeUsage(AttributeTargets.Interface)]
public class DelegatingContractImplementationAttribute : Attribute
{
    public DelegatingContractImplementationAttribute(bool hasDefaultImplementation = false)
    {
        HasDefaultImplementation = hasDefaultImplementation;
    }

    public bool HasDefaultImplementation { get; }
}
