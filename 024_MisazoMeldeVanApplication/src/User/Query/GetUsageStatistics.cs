/*
 * Request with no parameters for usage statistics as string pairs.
 */
using OneOf;

namespace Misazo.MeldeVan.Application.User.Query;

public record GetUsageStatistics : IRequest<Dictionary<string, string>>;
