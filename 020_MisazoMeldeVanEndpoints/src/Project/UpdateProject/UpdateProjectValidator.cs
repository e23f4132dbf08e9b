/*
 * Update rules, checked before the handler runs: Id must not be Guid.Empty, Name needs at least
 * two characters, Number is required, and Status must differ from None.
 */
using FastEndpoints;
using FluentValidation;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Endpoints.Project.UpdateProject;
internal sealed class UpdateProjectValidator : Validator<UpdateProjectRequest>
{
    public UpdateProjectValidator()
    {
        RuleFor(x => x.Id)
            .NotEmpty()
            .WithMessage("Project Id cannot be empty.");

        RuleFor(x => x.Name)
            .NotEmpty().WithMessage("Name is required.")
            .MinimumLength(2).WithMessage("Name is too short.");

        // Unlike create, Number is mandatory on update, and it keeps the same 100-character cap.
        RuleFor(x => x.Number)
            .NotEmpty().WithMessage("Number is required.")
            .MaximumLength(100);

        RuleFor(x => x.Status)
            .NotEqual(ProjectStatus.None)
            .WithMessage("Status must be set to a valid value and cannot be 'None'.");
    }
}
