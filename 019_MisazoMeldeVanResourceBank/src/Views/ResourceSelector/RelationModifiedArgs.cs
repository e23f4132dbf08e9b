/*
 * Event data holding two resources and the ResourceResourceRelation between them. All three values
 * are set by the primary constructor and are read-only afterwards.
 */
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.ResourceBank.Views.ResourceSelector;

public class RelationModifiedArgs(
    Resource resource1,
    Resource resource2,
    ResourceResourceRelation relation) : EventArgs
{
    public Resource Resource1 { get; } = resource1;

    public Resource Resource2 { get; } = resource2;

    public ResourceResourceRelation Relation { get; } = relation;
}
