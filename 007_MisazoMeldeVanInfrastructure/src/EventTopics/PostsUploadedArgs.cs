/*
 * Positional record of a project id and an optional addition id, compared by value.
 */
using System;

namespace Misazo.MeldeVan.Infrastructure.EventTopics
{
    public record PostsUploadedArgs(Guid ProjectId, Guid? AdditionId);
}
