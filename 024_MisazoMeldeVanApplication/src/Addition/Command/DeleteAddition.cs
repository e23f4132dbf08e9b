/*
 * Defines the MediatR request for deleting the given additions, which also carries the full list
 * of additions and is answered with a DeleteResult.
 */
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Addition.Models;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Shared;

namespace Misazo.MeldeVan.Application.Addition.Command;

public record DeleteAddition(List<Domain.Entities.Addition> Additions, List<Domain.Entities.Addition> AllAdditions) : IRequest<DeleteResult>;
