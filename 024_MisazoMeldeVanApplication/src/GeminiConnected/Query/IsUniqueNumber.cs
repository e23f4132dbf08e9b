/*
 * Checks whether a project number is still free in Gemini Connected for the current organization.
 * An empty number and a disconnected organization both return false before any remote lookup.
 * Otherwise the number is searched remotely, and it counts as unique only when no project id comes
 * back.
 */
using System;
using Misazo.MeldeVan.Application.Common.Interfaces;
using System.Threading;
using System.Threading.Tasks;
using MediatR;

namespace Misazo.MeldeVan.Application.GeminiConnected.Query
{
    public record IsUniqueNumber(string ProjectNumber) : IRequest<bool>;

    public class IsUniqueNumberHandler : IRequestHandler<IsUniqueNumber, bool>
    {
        private readonly IGeminiConnectedClient geminiConnectedClient;
        private readonly IRequestHandler<GetCurrentOrganization, OrganizationMetadata> getCurrentOrganization;

        /// <summary>
        /// Initializes a new instance of <see cref="IsUniqueNumberHandler"/>.
        /// </summary>
        public IsUniqueNumberHandler(IGeminiConnectedClient geminiConnectedClient,  IRequestHandler<GetCurrentOrganization, OrganizationMetadata> getCurrentOrganization)
        {
            this.geminiConnectedClient = geminiConnectedClient;
            this.getCurrentOrganization = getCurrentOrganization;
        }

        public async Task<bool> Handle(IsUniqueNumber request, CancellationToken cancel)
        {
            // Null and empty numbers are rejected here, so the remote lookup never receives them.
            if (string.IsNullOrEmpty(request.ProjectNumber))
                return false;

            var organization = await getCurrentOrganization.Handle(new GetCurrentOrganization(), cancel).ConfigureAwait(false);
            // False here means the number could not be checked, not that it is taken; callers
            // cannot tell the two apart from the result.
            if (!organization.Connected)
                return false;

            var projectId = await geminiConnectedClient.FindGeminiConnectedProjectByNumberAsync(organization.OrganizationId, request.ProjectNumber, cancel).ConfigureAwait(false);
            // The lookup yields a nullable id: a found project such as an existing "P-12" gives a
            // value and so false, while no match gives null and so true.
            return !projectId.HasValue;
        }
    }
}
