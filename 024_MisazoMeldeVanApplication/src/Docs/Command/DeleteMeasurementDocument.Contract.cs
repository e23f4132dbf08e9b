using System;
using MediatR;

namespace Misazo.MeldeVan.Application.Docs.Command
{
	/// <summary>
	/// Remove the document from the given measurements.
	/// </summary>
	public record DeleteMeasurementDocument(Guid MeasurementItemId, Guid DocumentId) : IRequest;
}
