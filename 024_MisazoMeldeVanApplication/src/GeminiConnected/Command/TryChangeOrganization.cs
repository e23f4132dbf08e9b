using MediatR;

namespace Misazo.MeldeVan.Application.GeminiConnected.Command;

/// <summary>
/// Command for changing organization id.
/// </summary>
/// <param name="OrganizationId">Organization id.</param>
public record TryChangeOrganization(
    Guid OrganizationId) : IRequest<bool>;
