/*
 * Holds a project id and a revision id; the addition id may be null.
 */
using System;

namespace Misazo.MeldeVan.Infrastructure.EventTopics;

public class OpenRevisionArgs
{
    public Guid ProjectId { get; set; }
    public Guid? AdditionId { get; set; }
    public Guid RevisionId { get; set; }
}
