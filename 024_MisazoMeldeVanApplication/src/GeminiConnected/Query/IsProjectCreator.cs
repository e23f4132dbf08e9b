/*
 * Decides whether the current organization may create projects in Gemini Connected. It first gets
 * the organization through the shared handler. The remote permission check runs only when that
 * organization is connected, so a disconnected organization gets false without any call to the
 * client.
 */
using Misazo.MeldeVan.Application.Common.Interfaces;
using System.Threading;
using System.Threading.Tasks;
using MediatR;

namespace Misazo.MeldeVan.Application.GeminiConnected.Query
{
    public record IsProjectCreator() : IRequest<bool>;

    public class IsProjectCreatorHandler : IRequestHandler<IsProjectCreator, bool>
    {
        private readonly IGeminiConnectedClient geminiConnectedClient;
        private readonly IRequestHandler<GetCurrentOrganization, OrganizationMetadata> sharedHandler;

        public IsProjectCreatorHandler(IGeminiConnectedClient geminiConnectedClient, IRequestHandler<GetCurrentOrganization, OrganizationMetadata> sharedHandler)
        {
            this.geminiConnectedClient = geminiConnectedClient;
            this.sharedHandler = sharedHandler;
        }

        public async Task<bool> Handle(IsProjectCreator request, CancellationToken cancel)
        {
            var org = await this.sharedHandler.Handle(new GetCurrentOrganization(), cancel).ConfigureAwait(false);
            // The && short-circuits, so CanCreateProjectsAsync is awaited only when org.Connected
            // is true.
            return org.Connected && await this.geminiConnectedClient.CanCreateProjectsAsync(org.OrganizationId, cancel).ConfigureAwait(false);
        }
    }
}
