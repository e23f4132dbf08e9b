/*
 * Creates a local project from a Gemini Connected project and marks it as linked. The handler
 * fetches the external details and refuses if the external project already has posts. Otherwise it
 * builds a project through the CreateProject handler, copies the external id and fields onto it,
 * finds or adds the customer by name, and queues a project sync record. The edited project is
 * returned in the result, and this handler makes no save call for those edits.
 */
using MediatR;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.GeminiConnected.Models;
using Misazo.MeldeVan.Application.GeminiConnected.Query;
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Shared.Extensions;

namespace Misazo.MeldeVan.Application.GeminiConnected.Command;

/// <summary>
/// Handler for downloading an external project.
/// </summary>
public class DownloadExternalProjectHandler : IRequestHandler<DownloadExternalProject, DownloadProjectResult>
{
    private readonly IUser user;
    private readonly IRequestHandler<GetProjectById, Common.Models.GeminiConnectedProjectDetails> getGeminiConnectedProject;
    private readonly IRequestHandler<CreateProject, Domain.Entities.Project> createProject;
    private readonly ICustomerList customerList;

    /// <summary>
    /// Construct <see cref="DownloadExternalProjectHandler"/>.
    /// </summary>
    /// <param name="user">Logged in user.</param>
    /// <param name="getGeminiConnectedProject">Get gemini connected project.</param>
    /// <param name="createProject">Create project.</param>
    /// <param name="customerList">Customer list.</param>
    public DownloadExternalProjectHandler(
        IUser user,
        IRequestHandler<GetProjectById, Common.Models.GeminiConnectedProjectDetails> getGeminiConnectedProject,
        IRequestHandler<CreateProject, Domain.Entities.Project> createProject,
        ICustomerList customerList)
    {
        this.user = user;
        this.getGeminiConnectedProject = getGeminiConnectedProject;
        this.createProject = createProject;
        this.customerList = customerList;
    }

    /// <inheritdoc />
    public async Task<DownloadProjectResult> Handle(DownloadExternalProject request, CancellationToken cancel)
    {
        var externalProject = await getGeminiConnectedProject
            .Handle(new GetProjectById(request.GeminiConnectedProjectId), cancel)
            .ConfigureAwait(false);

        // An external project that has posts is refused before any local project is built, and the
        // result carries only ProjectIsNotEmpty.
        if (externalProject.HasPosts)
        {
            return new()
            {
                ErrorCode = DownloadProjectErrorCode.ProjectIsNotEmpty,
            };
        }

        Domain.Entities.Project project = await createProject
            .Handle(new CreateProject(user.Id), cancel)
            .ConfigureAwait(false);

        // The local project takes the external id as its own Id, so both systems share one id.
        // This is why the loop below repoints any UserProject links already on the project to that
        // id.
        project.Id = externalProject.GeminiConnectedProjectId;
        project.GeminiConnectedProjectId = externalProject.GeminiConnectedProjectId;
        project.GeminiConnectedProjectStatus = GeminiConnectedProjectStatus.LinkedToExternalProject;
        project.Name = externalProject.Name;
        project.Number = externalProject.Number;
        project.ContractType = externalProject.ContractType;
        project.GeoJsonBoundary = externalProject.GeoJsonBoundary;
        project.TenantRoleInProject = externalProject.TenantRoleInProject;

        foreach (UserProject userProject in project.UserProject)
        {
            userProject.ProjectId = externalProject.GeminiConnectedProjectId;
        }

        if (!string.IsNullOrEmpty(externalProject.Customer))
        {
            // Customers are matched by exact, case-sensitive name in the loaded list. When none
            // matches, a new customer with a version 7 Guid is added, and its name is cut by
            // Truncate(1000).
            var customer = customerList.BindingList.FirstOrDefault(p => p.Name == externalProject.Customer);
            if (customer is null)
            {
                customer = new()
                {
                    Id = Guid.CreateVersion7(),
                    Name = externalProject.Customer.Truncate(1000),
                };
                await customerList.AddAsync(customer);
            }

            // The project is linked to a customer only when the external customer name is
            // non-empty.
            project.CustomerId = customer.Id;
        }

        // The sync record stores the external project as JSON and uses project.Id, which by this
        // point equals the external id.
        project.ProjectSyncInfoProject.Add(new()
        {
            Id = Guid.CreateVersion7(),
            ProjectId = project.Id,
            Resource = SyncResource.Projects,
            RequestBody = externalProject.AsJson(),
        });

        return new()
        {
            Project = project,
            Success = true,
        };
    }
}
