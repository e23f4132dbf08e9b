/*
 * Request that cancels the given revision and is answered with an integer.
 */
using MediatR;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Application.Budget.Command;

public record CancelRevision(IReadonlyRevision Revision) : IRequest<int>;
