using MediatR;

namespace Misazo.MeldeVan.Application.Standard.Query;

/// <summary>
/// Vraća konfiguraciju stadarda u sustavu
/// </summary>
public record GetInstalledNs3420 : IRequest<Dictionary<string, bool>>;
