using Mapster;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Docs.Command;

/// <summary>
/// MeasurementItemId selects a row in Measurements; a Document with a null FileName removes the
/// link.
/// </summary>
public record SaveMeasurementDocument(Guid MeasurementItemId, Domain.Entities.Document Document) : IRequest;
