/*
 * A project id plus options for opening it; OpenBudgetFocusId stays null unless a budget id is
 * set.
 */
using System;

namespace Misazo.MeldeVan.Infrastructure.EventTopics;

public class OpenProjectArgs
{
    public Guid ProjectId { get; set; }
    public bool OpenMetadata { get; set; }
    public bool OpenGcTab { get; set; }
    public Guid? OpenBudgetFocusId { get; set; }
}
