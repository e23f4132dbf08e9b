/*
 * Codes for why a deletion is blocked, with None meaning no block.
 */
namespace Misazo.MeldeVan.Application.Addition.Models;

public enum DeletionError
{
    None = 0,
    IsInUse = 1,
    IsGeminiConnected = 2,
}
