/*
 * Implements ISyncChangesViewCommand by forwarding every call to a delegate chosen at
 * construction. The delegate is the caller's own when one is given; otherwise it is the matching
 * method of a nested DefaultImplementation, which has no members of its own and so uses the
 * interface's default bodies. This lets a presenter pass only the operations it handles while the
 * rest keep the interface defaults.
 */
using Misazo.MeldeVan.Module.Views.GeminiConnected.SyncChanges.Models;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Application.GeminiConnected.Models;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Application.GeminiConnected.Query;

namespace Misazo.MeldeVan.Module.Views.GeminiConnected.SyncChanges;

// Default implementation using delegation.
public class SyncChangesViewCommand : ISyncChangesViewCommand, ICommand
{
    /// <summary>
    /// Declared nullable, but the constructor assigns each of these a non-null delegate, either the
    /// argument or a method group on _impl.
    /// </summary>
    private readonly Func<Task<List<Post>>>? _getPostsAsync;
    private readonly Func<CancellationToken, Task<UploadResult>>? _submitChangesAsync;
    private readonly Func<Task<bool>>? _permittedSynchronizeAsync;
    private readonly Func<Post, MeasurementType[], Task<string?>>? _getOriginalPostAsync;
    private readonly Func<Task<string?>>? _getGeminiConnectedProjectLinkAsync;
    private readonly Func<Task<bool>>? _hasNewerInstallationAsync;
    private readonly Func<Task<bool>>? _isProjectOpenAsync;
    private readonly Func<Task<GeminiConnectedContractInfo?>>? _getConnectedContractStatusAsync;

    public SyncChangesViewCommand(
        Func<Task<List<Post>>>? getPostsAsync = null, 
        Func<CancellationToken, Task<UploadResult>>? submitChangesAsync = null, 
        Func<Task<bool>>? permittedSynchronizeAsync = null, 
        Func<Post, MeasurementType[], Task<string?>>? getOriginalPostAsync = null, 
        Func<Task<string?>>? getGeminiConnectedProjectLinkAsync = null, 
        Func<Task<bool>>? hasNewerInstallationAsync = null, 
        Func<Task<bool>>? isProjectOpenAsync = null,
        Func<Task<GeminiConnectedContractInfo?>>? getConnectedContractStatusAsync = null) 
    {
        // _impl is already set here although declared below, because field initializers run before
        // the constructor body.
        _getPostsAsync = getPostsAsync ?? _impl.GetPostsAsync;
        _submitChangesAsync = submitChangesAsync ?? _impl.SubmitChangesAsync;
        _permittedSynchronizeAsync = permittedSynchronizeAsync ?? _impl.PermittedSynchronizeAsync;
        _getOriginalPostAsync = getOriginalPostAsync ?? _impl.GetOriginalPostAsync;
        _getGeminiConnectedProjectLinkAsync = getGeminiConnectedProjectLinkAsync ?? _impl.GetGeminiConnectedProjectLinkAsync;
        _hasNewerInstallationAsync = hasNewerInstallationAsync ?? _impl.HasNewerInstallationAsync;
        _isProjectOpenAsync = isProjectOpenAsync ?? _impl.IsProjectOpenAsync;
        _getConnectedContractStatusAsync = getConnectedContractStatusAsync ?? _impl.GetConnectedContractStatusAsync;
    }

    /// <summary>
    /// Typed as the interface because default interface members can only be called through the
    /// interface type, not through the class.
    /// </summary>
    private readonly ISyncChangesViewCommand _impl = new DefaultImplementation(); 

    /// <summary>
    /// Empty on purpose in the sense that every member resolves to the interface's default
    /// implementation.
    /// </summary>
    private class DefaultImplementation : ISyncChangesViewCommand, ICommand
    {

    }
  
    /// <summary>
    /// Each public member below invokes the delegate picked in the constructor and returns its task
    /// unchanged.
    /// </summary>
    public Task<List<Post>> GetPostsAsync()
    {
        return _getPostsAsync();
    }
    public Task<UploadResult> SubmitChangesAsync(CancellationToken cancellationToken)
    {
        // The token is passed straight through; whether cancellation is honoured depends on the
        // supplied delegate.
        return _submitChangesAsync(cancellationToken);
    }
    public Task<bool> PermittedSynchronizeAsync()
    {
        return _permittedSynchronizeAsync();
    }
    public Task<string?> GetOriginalPostAsync(Post post, MeasurementType[] types)
    {
        return _getOriginalPostAsync(post, types);
    }
    public Task<string?> GetGeminiConnectedProjectLinkAsync()
    {
        return _getGeminiConnectedProjectLinkAsync();
    }
    public Task<bool> HasNewerInstallationAsync()
    {
        return _hasNewerInstallationAsync();
    }
    public Task<bool> IsProjectOpenAsync()
    {
        return _isProjectOpenAsync();
    }
    public Task<GeminiConnectedContractInfo?> GetConnectedContractStatusAsync()
    {
        return _getConnectedContractStatusAsync();
    }
}
