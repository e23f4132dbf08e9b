using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Tender.Command;

/// <summary>
/// Represents a command for saving a subcontractor.
/// </summary>
/// <param name="Subcontractor">The subcontractor to be saved.</param>
public record SaveSubcontractor(Subcontractor Subcontractor) : IRequest;
