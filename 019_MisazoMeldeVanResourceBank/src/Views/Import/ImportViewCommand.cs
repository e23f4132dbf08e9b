/*
 * Adapts the import view's operations to replaceable delegates, so each operation can be supplied
 * by the caller or left to a default. Each public method forwards its arguments unchanged to the
 * matching delegate field. The constructor chooses every delegate once: the argument passed in, or
 * else the matching method on a private default object. The default object declares no members, so
 * it relies on the method bodies provided by the interface itself.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls.Excel;
using Misazo.MeldeVan.Domain.Entities;
using Microsoft.OpenApi;

namespace Misazo.MeldeVan.ResourceBank.Views.Import;

using ResourceGroup = Misazo.MeldeVan.Domain.Entities.ResourceGroup;

public class ImportViewCommand : IImportViewCommand, ICommand
{
    /// <summary>
    /// Delegate behind ImportAsync; its parameters are, in order, the available mappings, the
    /// chosen mappings, the group, the resources, and the add, update and delete flags.
    /// </summary>
    private readonly Func<SpreadsheetMapping[], SpreadsheetMapping[], ResourceGroup, Resource[], bool, bool, bool, Task> _importAsync;
    private readonly Func<ResourceGroup, Task> _saveResourceGroupAsync;
    private readonly Func<Misazo.MeldeVan.ResourceBank.Views.ImportMapping.IImportMappingView> _getImportMappingView;
    private readonly Action<Guid> _reloadResourceBank;
    private readonly Func<Task<List<Misazo.MeldeVan.Domain.Entities.ResourceBank>>> _getResourceBanksAsync;
    private readonly Func<Task<IOpenApiSchema>> _getResourceSchemaAsync;
    /// <summary>
    /// Field initializers run before the constructor body, so this object already exists when the
    /// constructor falls back to its methods.
    /// </summary>
    private readonly IImportViewCommand _impl = new DefaultImplementation();

    public ImportViewCommand(
        Func<SpreadsheetMapping[], SpreadsheetMapping[], ResourceGroup, Resource[], bool, bool, bool, Task>? importAsync = null,
        Func<ResourceGroup, Task>? saveResourceGroupAsync = null,
        Func<Misazo.MeldeVan.ResourceBank.Views.ImportMapping.IImportMappingView>? getImportMappingView = null,
        Action<Guid>? reloadResourceBank = null,
        Func<Task<List<Misazo.MeldeVan.Domain.Entities.ResourceBank>>>? getResourceBanksAsync = null,
        Func<Task<IOpenApiSchema>>? getResourceSchemaAsync = null)
    {
        // A null argument makes the `??` bind the default object's method, so none of these fields
        // is ever null after construction.
        _importAsync = importAsync ?? _impl.ImportAsync;
        _saveResourceGroupAsync = saveResourceGroupAsync ?? _impl.SaveResourceGroupAsync;
        _getImportMappingView = getImportMappingView ?? _impl.GetImportMappingView;
        _reloadResourceBank = reloadResourceBank ?? _impl.ReloadResourceBank;
        _getResourceBanksAsync = getResourceBanksAsync ?? _impl.GetResourceBanksAsync;
        _getResourceSchemaAsync = getResourceSchemaAsync ?? _impl.GetResourceSchemaAsync;
    }

    /// <summary>
    /// Passes all seven arguments through in the same order as the delegate's parameter list.
    /// </summary>
    public Task ImportAsync(SpreadsheetMapping[] availableMappings, SpreadsheetMapping[] mappings, ResourceGroup group, Resource[] resources, bool add, bool update, bool delete)
    {
        return _importAsync(availableMappings, mappings, group, resources, add, update, delete);
    }

    public Task SaveResourceGroupAsync(ResourceGroup resourceGroup)
    {
        return _saveResourceGroupAsync(resourceGroup);
    }

    public Misazo.MeldeVan.ResourceBank.Views.ImportMapping.IImportMappingView GetImportMappingView()
    {
        return _getImportMappingView();
    }

    public void ReloadResourceBank(Guid resourceBankId)
    {
        _reloadResourceBank(resourceBankId);
    }

    public Task<List<Misazo.MeldeVan.Domain.Entities.ResourceBank>> GetResourceBanksAsync()
    {
        return _getResourceBanksAsync();
    }

    public Task<IOpenApiSchema> GetResourceSchemaAsync()
    {
        return _getResourceSchemaAsync();
    }

    /// <summary>
    /// Has no members of its own, so each call made through it runs the interface's default body.
    /// </summary>
    private class DefaultImplementation : IImportViewCommand, ICommand
    {
    }
}
