/*
 * Carries a project id, an array of resource ids that defaults to empty, an optional addition id
 * and a skip flag.
 */
using System;

namespace Misazo.MeldeVan.Infrastructure.EventTopics;

public class AddResourceToBudgetArgs
{
    public Guid ProjectId { get; set; }

    public Guid[] ResourceIds { get; set; } = [];

    public Guid? AdditionId { get; set; }

    public bool SkipRelated { get; set; }
}
