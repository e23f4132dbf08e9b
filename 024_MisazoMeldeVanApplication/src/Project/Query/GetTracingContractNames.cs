/*
 * Declares a MediatR request that returns a Guid-to-string dictionary.
 */
using MediatR;
using System.Collections.Generic;

namespace Misazo.MeldeVan.Application.Project.Query;

public record GetTracingContractNames : IRequest<Dictionary<Guid, string>>;
