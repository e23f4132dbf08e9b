/*
 * Declares a request to load measurement items for one Budget.
 */
namespace Misazo.MeldeVan.Application.Measurement.Query;

using Misazo.MeldeVan.Domain.Entities;
public record LoadMeasurementItems(Budget Budget) : IRequest;
