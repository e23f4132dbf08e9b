using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Statistics.Query;

/// <summary>
/// Dodaci koji imaju status za posebnu eksternu obradu
/// </summary>
public record GetWrongAdditionStats(Guid ProjectId) : IRequest<List<WrongAddition>>;
