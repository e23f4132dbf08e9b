/*
 * Immutable positional record of a project id and name, compared by value.
 */
using System;

namespace Misazo.MeldeVan.Infrastructure.EventTopics
{
    public record OpenMasterProjectArgs(Guid ProjectId, string ProjectName);
}
