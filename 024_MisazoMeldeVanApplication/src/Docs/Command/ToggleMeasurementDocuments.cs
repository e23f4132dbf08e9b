/*
 * Declares a MediatR request without a response, pairing a measurement item id with documents.
 */
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;


namespace Misazo.MeldeVan.Application.Docs.Command;

public record ToggleMeasurementDocuments(Guid MeasurementItemId, List<Document> Documents) : IRequest;
