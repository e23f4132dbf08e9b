/*
 * A positional record carrying only a project id, with value-based equality.
 */
using System;

namespace Misazo.MeldeVan.Infrastructure.EventTopics;

public record BudgetChangedEventArgs(Guid ProjectId);
