/*
 * Defines a request that carries a project id, an optional addition id and four init-only flags,
 * and is answered with a bool.
 */
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using MediatR;
#pragma warning disable CS1591

// ReSharper disable once CheckNamespace
namespace Misazo.MeldeVan.Application.Budget.Command;

public record SyncPostNrSchema
(
    Guid ProjectId,
    Guid? AdditionId) : IRequest<bool>
{
    public bool CheckChapters { get; init; } = false;
    public bool CheckBudget { get; init; } = false;
    /// <summary>
    /// This flag has no initializer but still starts false, like the other three.
    /// </summary>
    public bool HasSequenceNr1 { get; init; }
    public bool HasSequenceNr2 { get; init; }= false;
}
