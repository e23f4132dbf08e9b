/*
 * Outcome of deleting calculations: success, a tender-calculation refusal, or an error.
 */
namespace Misazo.MeldeVan.Application.Budget.Command;

public enum DeleteCalculationsResult
{
    Success = 0,
    CannotDeleteTenderCalculations = 1,
    ErrorDeletingCalculation = 2,
}
