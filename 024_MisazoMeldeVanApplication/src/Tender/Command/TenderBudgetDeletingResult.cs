/*
 * Three budget-deleting outcomes, with None as zero, so an unset value means None.
 */
namespace Misazo.MeldeVan.Application.Tender.Command;


public enum TenderBudgetDeletingResult
{
    None,
    Success,
    DeletingTenderBudgetNotAllowed
}
