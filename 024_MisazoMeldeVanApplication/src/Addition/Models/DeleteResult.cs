/*
 * Holds a deletion outcome; the relations result is get-only, so callers set its flags.
 */
namespace Misazo.MeldeVan.Application.Addition.Models;

public class DeleteResult
{
    public bool Success { get; set; }
    public DeletionError FailedReason { get; set; }

    public TransferRelationsResult TransferRelationsResult { get; } = new();
}
