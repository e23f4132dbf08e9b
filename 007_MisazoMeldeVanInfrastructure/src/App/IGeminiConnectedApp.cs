using System;
using System.Net.Http;
using Misazo.MeldeVan.Connected.Projects;

namespace Misazo.MeldeVan.Infrastructure.App;

/// <summary>
/// The Gemini Connected application: its API clients and the links into its web pages.
/// </summary>
public interface IGeminiConnectedApp
{
    IProjectsApi GetProjectsApi(DelegatingHandler handler = null);

    ITenantApi GetTenantApi(DelegatingHandler handler = null);

    string GetBudgetContractLink(Guid geminiConnectedProjectId);

    string GetAdditionContractLink(Guid geminiConnectedProjectId, Guid budgetContractId, Guid additionContractId);
}
