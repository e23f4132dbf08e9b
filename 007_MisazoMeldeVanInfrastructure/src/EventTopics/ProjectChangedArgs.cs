/*
 * Pairs an untyped sender object with a project id.
 */
using System;

namespace Misazo.MeldeVan.Infrastructure.EventTopics;

public class ProjectChangedArgs
{
    public object Sender { get; set; }
    public Guid ProjectId { get; set; }
}
