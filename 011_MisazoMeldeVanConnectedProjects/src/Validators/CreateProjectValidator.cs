/*
 * Rejects a project for creation when its Name or ProjectNumber is null or empty.
 */
using FluentValidation;
using Misazo.MeldeVan.Connected.Projects.Models;

namespace Misazo.MeldeVan.Connected.Projects.Validators;

public class CreateProjectValidator : AbstractValidator<Project>
{
    public CreateProjectValidator()
    {
        RuleFor(x => x.Name).NotEmpty();
        RuleFor(x => x.ProjectNumber).NotEmpty();
    }
}
