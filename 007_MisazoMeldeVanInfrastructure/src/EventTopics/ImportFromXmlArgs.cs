/*
 * Carries a Project that is null-forgiven and must be set, an optional addition id and an optional
 * callback.
 */
using System;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Infrastructure.EventTopics;

public class ImportFromXmlArgs
{
    public Project Project { get; set; } = null!;

    public Guid? AdditionId { get; set; }

    public Action? Callback { get; set; }
}
