/*
 * Request to delete one project, carrying its own context factory.
 */
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Project.Command;

public record DeleteProject(Guid ProjectId, IApplicationDbContextFactory DbContextFactory) : IRequest;
