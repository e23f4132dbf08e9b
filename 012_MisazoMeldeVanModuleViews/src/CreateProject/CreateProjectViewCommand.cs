/*
 * Implements the create-project command by forwarding every operation to a delegate chosen at
 * construction. A caller may pass its own delegate for any operation. Each operation left null
 * falls back to the same-named member of a private default instance. After construction the
 * delegates never change.
 */
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Module.Views.Budgeting.AmaImport;
using Misazo.MeldeVan.Module.Views.CreateCustomer;
using Misazo.MeldeVan.Module.Views.CreateProject.Models;

namespace Misazo.MeldeVan.Module.Views.CreateProject;

public class CreateProjectViewCommand : ICreateProjectViewCommand
{
    private readonly Func<Task<Project>> _getProjectAsync;
    private readonly Func<Task<Partner>> _getPartnerAsync;
    private readonly Func<Project, Task> _saveAsync;
    private readonly Func<ICreateCustomerView> _getCreateCustomerView;
    private readonly Action<Project> _importFromXml;
    private readonly Func<ProductMarket> _getMarket;
    private readonly Func<ICustomerList> _getCustomerList;
    private readonly Func<Guid, IAmaImportView> _getAmaImportView;
    private readonly Func<IWorkspace> _getWorkspace;
    private readonly Action<Guid> _openProject;
    
    /// <summary>
    /// This field initializer runs before the constructor body, so the instance already exists when
    /// the fallbacks below bind to it.
    /// </summary>
    private readonly ICreateProjectViewCommand _impl = new DefaultImplementation();

    /// <summary>
    /// Every parameter is optional, so callers override only what they need. For example, new
    /// CreateProjectViewCommand(saveAsync: p =&gt; Task.CompletedTask) replaces SaveAsync, and the
    /// other nine operations use the defaults.
    /// </summary>
    public CreateProjectViewCommand(
        Func<Task<Project>>? getProjectAsync = null,
        Func<Task<Partner>>? getPartnerAsync = null,
        Func<Project, Task>? saveAsync = null,
        Func<ICreateCustomerView>? getCreateCustomerView = null,
        Action<Project>? importFromXml = null,
        Func<ProductMarket>? getMarket = null,
        Func<ICustomerList>? getCustomerList = null,
        Func<Guid, IAmaImportView>? getAmaImportView = null,
        Func<IWorkspace>? getWorkspace = null,
        Action<Guid>? openProject = null)
    {
        // Each method group captures the _impl instance as it is now, so a fallback delegate
        // always calls that one default object.
        _getProjectAsync = getProjectAsync ?? _impl.GetProjectAsync;
        _getPartnerAsync = getPartnerAsync ?? _impl.GetPartnerAsync;
        _saveAsync = saveAsync ?? _impl.SaveAsync;
        _getCreateCustomerView = getCreateCustomerView ?? _impl.GetCreateCustomerView;
        _importFromXml = importFromXml ?? _impl.ImportFromXml;
        _getMarket = getMarket ?? _impl.GetMarket;
        _getCustomerList = getCustomerList ?? _impl.GetCustomerList;
        _getAmaImportView = getAmaImportView ?? _impl.GetAmaImportView;
        _getWorkspace = getWorkspace ?? _impl.GetWorkspace;
        _openProject = openProject ?? _impl.OpenProject;
    }

    public Task<Project> GetProjectAsync()
    {
        return _getProjectAsync();
    }

    public Task<Partner> GetPartnerAsync()
    {
        return _getPartnerAsync();
    }

    public Task SaveAsync(Project project)
    {
        return _saveAsync(project);
    }

    public ICreateCustomerView GetCreateCustomerView()
    {
        return _getCreateCustomerView();
    }

    public void ImportFromXml(Project project)
    {
        _importFromXml(project);
    }

    public ProductMarket GetMarket()
    {
        return _getMarket();
    }

    public ICustomerList GetCustomerList()
    {
        return _getCustomerList();
    }

    /// <summary>
    /// The project id is passed to the chosen delegate unchanged.
    /// </summary>
    public IAmaImportView GetAmaImportView(Guid projectId)
    {
        return _getAmaImportView(projectId);
    }

    public IWorkspace GetWorkspace()
    {
        return _getWorkspace();
    }

    public void OpenProject(Guid id)
    {
        _openProject(id);
    }

    /// <summary>
    /// The class body is empty, so every member it exposes must come from default implementations
    /// declared on the ICreateProjectViewCommand interface itself.
    /// </summary>
    private class DefaultImplementation : ICreateProjectViewCommand;
}
