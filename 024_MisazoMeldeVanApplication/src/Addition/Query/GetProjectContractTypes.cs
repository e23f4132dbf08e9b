/*
 * Declares a request for a project's contract types, answered as a dictionary from ContractType to
 * a string.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Addition.Query;

public record GetProjectContractTypes(Guid ProjectId)
    : IRequest<Dictionary<ContractType, string>>;
