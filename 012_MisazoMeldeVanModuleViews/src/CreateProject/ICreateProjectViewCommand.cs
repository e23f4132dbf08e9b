using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Module.Views.Budgeting.AmaImport;
using Misazo.MeldeVan.Module.Views.CreateCustomer;
using Misazo.MeldeVan.Module.Views.CreateProject.Models;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Module.Views.CreateProject;

/// <summary>
/// Every member has a default body, so an implementation supplies only what it uses; the defaults
/// do nothing or return an empty value.
/// </summary>
[DelegatingContractImplementation]
public interface ICreateProjectViewCommand : ICommand
{
    public Task<Project> GetProjectAsync() => Task.FromResult<Project>(default!);

    public Task<Partner> GetPartnerAsync() => Task.FromResult<Partner>(default!);

    public Task SaveAsync(Project project) => Task.CompletedTask;

    public ICreateCustomerView GetCreateCustomerView() => default!;

    public void ImportFromXml(Project project) { }

    public ProductMarket GetMarket() => default!;

    public ICustomerList GetCustomerList() => default!;

    public IAmaImportView GetAmaImportView(Guid projectId) => default!;

    public IWorkspace GetWorkspace() => default!;

    public void OpenProject(Guid id) { }
}
