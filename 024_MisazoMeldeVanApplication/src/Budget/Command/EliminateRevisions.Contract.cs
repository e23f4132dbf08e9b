namespace Misazo.MeldeVan.Application.Budget.Command;

using MediatR;
using Misazo.MeldeVan.Abstractions.Data;

public record EliminateRevisions(Guid ProjectId, Guid? AdditionId) : IRequest;
