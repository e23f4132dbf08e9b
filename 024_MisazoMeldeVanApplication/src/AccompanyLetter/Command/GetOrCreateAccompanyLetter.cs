/*
 * Declares a MediatR request that carries a project identifier and expects an accompany letter
 * entity as its response.
 */
using System;

using MediatR;

using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.AccompanyLetter.Command;

public record GetOrCreateAccompanyLetter(Guid ProjectId) : IRequest<Domain.Entities.AccompanyLetter>;
