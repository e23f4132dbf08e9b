/*
 * Decides whether a project may be synced with Gemini Connected. The check needs the current
 * organization, the project's resolved link state and, last, the remote client. Each step runs
 * only if the one before it passes, so the answer is false unless the organization is connected,
 * the project is linked and the remote service permits the sync.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.GeminiConnected.Query
{
    public record IsProjectSyncPermitted(Guid ProjectId) : IRequest<bool>;

    public class IsProjectSyncPermittedHandler : IRequestHandler<IsProjectSyncPermitted, bool>
    {
        private readonly IGeminiConnectedClient geminiConnectedClient;
        private readonly IGeminiProjectResolver geminiProjectResolver;
        private readonly IRequestHandler<GetCurrentOrganization, OrganizationMetadata> sharedHandler;


        public IsProjectSyncPermittedHandler(IGeminiConnectedClient geminiConnectedClient, IGeminiProjectResolver geminiProjectResolver, IRequestHandler<GetCurrentOrganization, OrganizationMetadata> sharedHandler)
        {
            this.geminiConnectedClient = geminiConnectedClient;
            this.geminiProjectResolver = geminiProjectResolver;
            this.sharedHandler = sharedHandler;
        }

        public async Task<bool> Handle(IsProjectSyncPermitted request, CancellationToken cancel)
        {
            // The organization is fetched first because its id is needed for the remote call and
            // its Connected flag decides whether the project needs resolving at all.
            var organization = await sharedHandler.Handle(new GetCurrentOrganization(), cancel).ConfigureAwait(false);
            if (organization.Connected)
            {
                // The resolver supplies both the link status and the Gemini Connected project id
                // used in the remote check below.
                var project = await geminiProjectResolver.ResolveAsync(request.ProjectId, cancel).ConfigureAwait(false);
                if (project.GeminiConnectedProjectStatus == GeminiConnectedProjectStatus.Linked) // If unlinked, no need to check
                {
                    return await geminiConnectedClient.IsProjectSyncPermittedAsync(organization.OrganizationId, project.GeminiConnectedProjectId, cancel).ConfigureAwait(false);
                }
            }

            // Reached when the organization is not connected or the project is in any status other
            // than Linked.
            return false;
        }
    }
}
