/*
 * Permission values have no JSON name attributes and are numbered implicitly from None = 0.
 * Inserting or reordering a member shifts the numbers of every member after it.
 */
using System.ComponentModel;

namespace Misazo.MeldeVan.Connected.Projects.Models.Enums
{
    [DefaultValue(None)]
    public enum Permission
    {
        /// <summary>
        /// CreateProjectsOwners is 1, counting up from here. For example, Owner is 30 and
        /// ReadTenantConsumptionReport is 36.
        /// </summary>
        None = 0,
        CreateProjectsOwners,
        ReadProjectsOwners,
        UpdateProjectsOwners,
        DeleteProjectsOwners,
        CreateProjectAdministrators,
        ReadProjectsAdministrators,
        UpdateProjectAdministrators,
        DeleteProjectAdministrators,
        CreateProjectMembers,
        ReadProjectMembers,
        UpdateProjectMembers,
        DeleteProjectMembers,
        CreateProjects,
        ReadProjects,
        UpdateProjects,
        CreatePosts,
        ReadPosts,
        UpdatePosts,
        CreateMeasurementProposals,
        ReadMeasurementProposals,
        UpdateMeasurementProposals,
        DeleteMeasurementProposals,
        CreateComments,
        ReadComments,
        CreateDocumentsReferences,
        ReadDocumentsReferences,
        UpdateDocumentsReferences,
        DeleteDocumentsReferences,
        UpdateMeasurementProposalStatus,
        Owner,
        ReadMeasurementProposalsSummaries,
        CreateDocuments,
        ReadDocuments,
        DeleteDocuments,
        ReadProjectConsumptionReport,
        ReadTenantConsumptionReport
    }
}
