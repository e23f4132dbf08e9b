/*
 * Accepts a contract update only when Name is neither null nor empty.
 */
using FluentValidation;
using Misazo.MeldeVan.Connected.Projects.Models;

namespace Misazo.MeldeVan.Connected.Projects.Validators;

public class UpdateContractValidator : AbstractValidator<Contract>
{
    public UpdateContractValidator()
    {
        RuleFor(x => x.Name).NotEmpty();
    }
}
