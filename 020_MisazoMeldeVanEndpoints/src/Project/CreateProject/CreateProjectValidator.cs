/*
 * Create rules: UserId must not be Guid.Empty, Name is required with at least two characters, and
 * Number is optional up to 100 characters.
 */
using FastEndpoints;
using FluentValidation;

namespace Misazo.MeldeVan.Endpoints.Project.CreateProject;
internal sealed class CreateProjectValidator : Validator<CreateProjectRequest>
{
    public CreateProjectValidator()
    {
        RuleFor(x => x.UserId)
            .NotEmpty();

        RuleFor(x => x.Name)
            .NotEmpty().WithMessage("Name is required.")
            .MinimumLength(2).WithMessage("Name is too short.");

        RuleFor(x => x.Number)
            .MaximumLength(100);
    }
}
