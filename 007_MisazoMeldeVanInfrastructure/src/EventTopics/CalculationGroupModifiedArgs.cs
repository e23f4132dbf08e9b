/*
 * Holds a single settable project id and nothing else.
 */
using System;

namespace Misazo.MeldeVan.Infrastructure.EventTopics;

public class CalculationGroupModifiedArgs
{
    public Guid ProjectId { get; set; }
}
