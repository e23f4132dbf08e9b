/*
 * Carries a list of organizations together with the HTTP status code of the call that produced
 * them.
 */
using System.Net;
using Misazo.MeldeVan.Application.Common.Models;

namespace Misazo.MeldeVan.Application.Common.Interfaces;

public class GetOrganizationsResult
{
    public IList<Organization> Organizations { get; init; }
    public HttpStatusCode StatusCode { get; init; }
}
