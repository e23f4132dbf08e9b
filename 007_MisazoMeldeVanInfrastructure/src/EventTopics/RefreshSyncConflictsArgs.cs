/*
 * Positional record holding one project id; two instances with the same id are equal.
 */
using System;

namespace Misazo.MeldeVan.Infrastructure.EventTopics;

public record RefreshSyncConflictsArgs(Guid ProjectId);
