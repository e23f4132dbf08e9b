/*
 * A request for the pictures of one measurement item.
 */
using MediatR;

using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Measurement.Query;

public record GetMeasurementItemPictures(Guid MeasurementItemId) : IRequest<List<Picture>>;
