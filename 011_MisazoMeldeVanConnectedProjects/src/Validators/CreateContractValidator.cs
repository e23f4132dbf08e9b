using FluentValidation;
using Misazo.MeldeVan.Connected.Projects.Models;
using Misazo.MeldeVan.Connected.Projects.Models.Enums;

namespace Misazo.MeldeVan.Connected.Projects.Validators;

/// <summary>
/// Checks a contract before creation. Only the Active, Closed, NotConnected and ActiveCollaboration statuses are accepted here.
/// </summary>
public class CreateContractValidator : AbstractValidator<Contract>
{
    public CreateContractValidator()
    {
        RuleFor(x => x.Name).NotEmpty();
        RuleFor(x => x.Status)
            .NotNull().WithMessage("Status is required.")
            .Must(status => status is ContractStatus.Active or ContractStatus.Closed or ContractStatus.NotConnected or ContractStatus.ActiveCollaboration)
            .WithMessage("Status must be Active, Closed, NotConnected or ActiveCollaboration.");
    }
}
