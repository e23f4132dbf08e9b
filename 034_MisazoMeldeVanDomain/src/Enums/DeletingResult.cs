/*
 * Outcome of a delete, int-based with implicit values 0 to 2. The four aliases fold into Success
 * or NotAllowed.
 */
namespace Misazo.MeldeVan.Domain.Enums;


public enum DeletingResult
{
    None,
    Success,
    NotAllowed,
    Done = Success,
    Failed = NotAllowed,
    Protected = NotAllowed,
    Succeed = Success
}
