/*
 * Implements IWorkCodeViewCommand by sending each interface method to a delegate fixed when the
 * object is built. Each delegate the caller leaves null falls back to the matching default member
 * of the interface, reached through an instance of the empty nested DefaultImplementation class.
 * Every delegate field is readonly, so behaviour can't change after construction. A presenter can
 * supply only the callbacks it handles and leave the rest at their defaults.
 */
using Misazo.MeldeVan.Module.Controls2;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Xml.Description;
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Module.Views.Budgeting.Workcodes;

public class WorkCodeViewCommand : IWorkCodeViewCommand
{
    /// <summary>
    /// Typed as the interface rather than the nested class because C# default interface members can
    /// only be called through the interface type. The nested class declares nothing, so every call
    /// through _impl runs the interface's own default body.
    /// </summary>
    private readonly IWorkCodeViewCommand _impl = new DefaultImplementation();

    /// <summary>
    /// Every parameter is optional, and null means "use the default". For example, new
    /// WorkCodeViewCommand(saveWorkCodeAsync: w =&gt; repo.SaveAsync(w)) replaces only
    /// SaveWorkCodeAsync, and the other thirteen members keep their interface defaults.
    /// </summary>
    public WorkCodeViewCommand(Func<Task>? viewReadyAsync = null, Func<Standard, Task>? workCodeStandardChangedAsync = null, Func<Standard, Task>? saveWorkCodeStandardAsync = null, Func<WorkCode, Task>? saveWorkCodeAsync = null, Func<Task<int>>? getNextCustomRevisionAsync = null, Func<Standard, Task<bool>>? deleteWorkCodeStandardAsync = null, Func<WorkCode, string, Task>? updateChildrenPathAsync = null, Func<List<WorkCode>, Task<bool>>? deleteWorkCodeAsync = null, Func<Guid, Task<Stream>>? getDocumentStreamAsync = null, Func<Budget, WorkCode, Task<DescriptionTemplate>>? getBudgetDescriptionAsync = null, Func<WorkCode, Task>? loadWorkCodeAsync = null, Func<List<WorkCode>, Task>? fillMissingDescriptionsAsync = null, Func<DescriptionTemplate, string>? generateDescription = null, Func<DescriptionEditor>? getDescriptionEditor = null)
    {
        // The ?? choice happens once, here. A method group such as _impl.ViewReadyAsync becomes a
        // delegate bound to the _impl instance, so later calls never test for null again.
        _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
        _workCodeStandardChangedAsync = workCodeStandardChangedAsync ?? _impl.WorkCodeStandardChangedAsync;
        _saveWorkCodeStandardAsync = saveWorkCodeStandardAsync ?? _impl.SaveWorkCodeStandardAsync;
        _saveWorkCodeAsync = saveWorkCodeAsync ?? _impl.SaveWorkCodeAsync;
        _getNextCustomRevisionAsync = getNextCustomRevisionAsync ?? _impl.GetNextCustomRevisionAsync;
        _deleteWorkCodeStandardAsync = deleteWorkCodeStandardAsync ?? _impl.DeleteWorkCodeStandardAsync;
        _updateChildrenPathAsync = updateChildrenPathAsync ?? _impl.UpdateChildrenPathAsync;
        _deleteWorkCodeAsync = deleteWorkCodeAsync ?? _impl.DeleteWorkCodeAsync;
        _getDocumentStreamAsync = getDocumentStreamAsync ?? _impl.GetDocumentStreamAsync;
        _getBudgetDescriptionAsync = getBudgetDescriptionAsync ?? _impl.GetBudgetDescriptionAsync;
        _loadWorkCodeAsync = loadWorkCodeAsync ?? _impl.LoadWorkCodeAsync;
        _fillMissingDescriptionsAsync = fillMissingDescriptionsAsync ?? _impl.FillMissingDescriptionsAsync;
        _generateDescription = generateDescription ?? _impl.GenerateDescription;
        _getDescriptionEditor = getDescriptionEditor ?? _impl.GetDescriptionEditor;
    }
    /// <summary>
    /// Each public member adds no logic of its own and returns the delegate's task directly.
    /// Exceptions thrown by a callback therefore reach whoever awaits the call.
    /// </summary>
    public  Task ViewReadyAsync()
    {
        return _viewReadyAsync();
    }
    private readonly Func<Task> _viewReadyAsync;
    public  Task WorkCodeStandardChangedAsync(Standard standard)
    {
        return _workCodeStandardChangedAsync(standard);
    }
    private readonly Func<Standard, Task> _workCodeStandardChangedAsync;
    public  Task SaveWorkCodeStandardAsync(Standard standard)
    {
        return _saveWorkCodeStandardAsync(standard);
    }
    private readonly Func<Standard, Task> _saveWorkCodeStandardAsync;
    public  Task SaveWorkCodeAsync(WorkCode workCode)
    {
        return _saveWorkCodeAsync(workCode);
    }
    private readonly Func<WorkCode, Task> _saveWorkCodeAsync;
    public  Task<int> GetNextCustomRevisionAsync()
    {
        return _getNextCustomRevisionAsync();
    }
    private readonly Func<Task<int>> _getNextCustomRevisionAsync;
    public  Task<bool> DeleteWorkCodeStandardAsync(Standard standard)
    {
        return _deleteWorkCodeStandardAsync(standard);
    }
    private readonly Func<Standard, Task<bool>> _deleteWorkCodeStandardAsync;
    /// <summary>
    /// Both arguments pass through unchanged and in the same order, so the callback receives the
    /// work code together with the path it had before.
    /// </summary>
    public  Task UpdateChildrenPathAsync(WorkCode workCode, string previousPath)
    {
        return _updateChildrenPathAsync(workCode, previousPath);
    }
    private readonly Func<WorkCode, string, Task> _updateChildrenPathAsync;
    public  Task<bool> DeleteWorkCodeAsync(List<WorkCode> workCodes)
    {
        return _deleteWorkCodeAsync(workCodes);
    }
    private readonly Func<List<WorkCode>, Task<bool>> _deleteWorkCodeAsync;
    public  Task<Stream> GetDocumentStreamAsync(Guid documentId)
    {
        return _getDocumentStreamAsync(documentId);
    }
    private readonly Func<Guid, Task<Stream>> _getDocumentStreamAsync;
    public  Task<DescriptionTemplate> GetBudgetDescriptionAsync(Budget budget, WorkCode workCode)
    {
        return _getBudgetDescriptionAsync(budget, workCode);
    }
    private readonly Func<Budget, WorkCode, Task<DescriptionTemplate>> _getBudgetDescriptionAsync;
    public  Task LoadWorkCodeAsync(WorkCode workCode)
    {
        return _loadWorkCodeAsync(workCode);
    }
    private readonly Func<WorkCode, Task> _loadWorkCodeAsync;
    public  Task FillMissingDescriptionsAsync(List<WorkCode> workCodes)
    {
        return _fillMissingDescriptionsAsync(workCodes);
    }
    private readonly Func<List<WorkCode>, Task> _fillMissingDescriptionsAsync;
    /// <summary>
    /// Unlike most members, this one and GetDescriptionEditor are synchronous, so their callbacks
    /// run on the caller's thread and return a value directly.
    /// </summary>
    public  string GenerateDescription(DescriptionTemplate workCodeText)
    {
        return _generateDescription(workCodeText);
    }
    private readonly Func<DescriptionTemplate, string> _generateDescription;
    public  DescriptionEditor GetDescriptionEditor()
    {
        return _getDescriptionEditor();
    }
    private readonly Func<DescriptionEditor> _getDescriptionEditor;
    /// <summary>
    /// Has no members, so it can only compile while every member of IWorkCodeViewCommand has a
    /// default body. Adding a member without one to the interface means this class must implement
    /// it.
    /// </summary>
    private class DefaultImplementation : IWorkCodeViewCommand
    {
    }
}
