using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Domain;

/// <summary>
/// Resource values the handlers compare against.
/// </summary>
public static class ResourceConstants
{
    public const ResourceType TypeMaterial = ResourceType.Material;
}
