/*
 * Selects a database context variant: default, no optimistic concurrency, or soft-delete filtered.
 */
namespace Misazo.MeldeVan.Application.Common.Enums;

public enum DbContextModel
{
    Default = 0,
    WithoutOptimisticConcurrency = 1,
    WithSoftDeleteFilter = 2,
}
