using MediatR;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Abstractions.Data;
using Microsoft.EntityFrameworkCore;

namespace Misazo.MeldeVan.Application.Project.Command;

/// <summary>
/// Removes the project's link record if one exists; a project with no link is left as is and
/// nothing is saved.
/// </summary>
public record DisconnectFromSmartDok(Domain.Entities.Project Project) : IRequest;
