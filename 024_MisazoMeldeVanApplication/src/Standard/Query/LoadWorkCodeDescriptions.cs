/*
 * Request record that carries a list of work codes.
 */
using MediatR;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Standard.Query;

public record LoadWorkCodeDescriptions(List<WorkCode> WorkCodes) : IRequest
{

}
