/*
 * Rejects a project update when its Name or ProjectNumber is null or empty.
 */
using FluentValidation;
using Misazo.MeldeVan.Connected.Projects.Models;

namespace Misazo.MeldeVan.Connected.Projects.Validators;

public class UpdateProjectValidator : AbstractValidator<Project>
{
    public UpdateProjectValidator()
    {
        RuleFor(x => x.Name).NotEmpty();
        RuleFor(x => x.ProjectNumber).NotEmpty();
    }
}
