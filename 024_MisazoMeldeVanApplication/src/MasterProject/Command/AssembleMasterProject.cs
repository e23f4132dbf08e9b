/*
 * A MediatR request with no result, carrying one master project id and an array of subproject ids.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Budget.Command;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.MasterProject.Command;

public record AssembleMasterProject(Guid MasterProjectId, Guid[] SubprojectIds)
    : IRequest;
