/*
 * Outcome of deleting a chapter: success, node not empty, or duplicates not allowed.
 */
namespace Misazo.MeldeVan.Application.Budget.Command;

public enum DeleteChapterResult
{
    Success = 0,
    NodeNotEmpty = 1,
    DuplicatesNotAllowed = 2,
}
