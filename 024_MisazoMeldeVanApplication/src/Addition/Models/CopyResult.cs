/*
 * Pairs an optional copied addition with a TransferRelationsResult that starts as an empty
 * instance.
 */
using AdditionModel = Misazo.MeldeVan.Domain.Entities.Addition;

namespace Misazo.MeldeVan.Application.Addition.Models;

public class CopyResult
{
    public AdditionModel? Addition { get; set; }
    public TransferRelationsResult TransferRelationsResult { get; set; } = new();
}
