/*
 * Adapts the descriptions panel's command contract to a set of optional delegates, so a caller
 * supplies only the members it needs. The constructor picks, for each member, either the delegate
 * passed or a delegate bound to the contract's default body, and stores it in a readonly field.
 * Each public method then just invokes its field. The choice is made once, at construction, so the
 * class holds no other state and its members can be called in any order.
 */
using System;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Module.Controls2;
using Misazo.MeldeVan.Module.Views.Budgeting.SubQuantities;
using Misazo.MeldeVan.Module.Views.Chat;
using Misazo.MeldeVan.Xml.Description;

namespace Misazo.MeldeVan.Module.Views.Budgeting.Descriptions;

/// <summary>
/// Each member runs the delegate passed for it, or the contract's default body when none is passed.
/// </summary>
public class DescriptionsViewCommand : IDescriptionsViewCommand
{
    /// <summary>
    /// Defines no member itself, so every call on it lands in the interface's default bodies.
    /// </summary>
    private class DefaultImplementation : IDescriptionsViewCommand { }
    /// <summary>
    /// Typed as the interface because default interface members can be reached only through a
    /// reference of the interface type. The method groups read from it in the constructor therefore
    /// bind to those default bodies.
    /// </summary>
    private readonly IDescriptionsViewCommand _impl = new DefaultImplementation();

    private readonly Func<Task> _viewReadyAsync;
    private readonly Func<Budget> _getBudget;
    private readonly Func<Task<DescriptionTemplate>> _getWorkCodeTextEditAsync;
    private readonly Func<DescriptionTemplate, Task> _populateBudgetAsync;
    private readonly Func<Budget, Task> _budgetChangedAsync;
    private readonly Func<string, Task> _saveInternalNotesAsync;
    private readonly Func<string, string, Task> _saveDescriptionAsync;
    private readonly Func<string, string, Task> _saveExternalNotesAsync;
    private readonly Func<string> _getMessagePrefix;
    /// <summary>
    /// Only the order of the tuple's elements fixes its type; the names let the view read
    /// TextWritePermission and CostWritePermission by name. For example, a delegate returning
    /// (false, false, true, false, false) grants text writing but not cost writing.
    /// </summary>
    private readonly Func<(bool UnitsWritePermission, bool CodeWritePermission, bool TextWritePermission, bool CodeCheckBoxWritePermission, bool CostWritePermission)> _getWritePermission;
    private readonly Func<Xml.Description.Models.Text, Task> _generateDescriptionAsync;
    private readonly Func<Task<bool>> _shouldInstallMissingStandardAsync;
    private readonly Func<Task<bool>> _allowedRegenerateDescriptionAsync;
    private readonly Func<Task> _reloadProjectAsync;
    private readonly Func<ISubQuantitiesView> _getSubQuantitiesView;
    private readonly Func<DescriptionEditor> _getDescriptionEditor;
    private readonly Func<IChatView> _getChatView;

    /// <summary>
    /// Every parameter is optional, so a caller can pass any subset by name; a caller passing them
    /// by position must keep this order.
    /// </summary>
    public DescriptionsViewCommand(
        Func<Task>? viewReadyAsync = null,
        Func<Budget>? getBudget = null,
        Func<Task<DescriptionTemplate>>? getWorkCodeTextEditAsync = null,
        Func<DescriptionTemplate, Task>? populateBudgetAsync = null,
        Func<Budget, Task>? budgetChangedAsync = null,
        Func<string, Task>? saveInternalNotesAsync = null,
        Func<string, string, Task>? saveDescriptionAsync = null,
        Func<string, string, Task>? saveExternalNotesAsync = null,
        Func<string>? getMessagePrefix = null,
        Func<(bool UnitsWritePermission, bool CodeWritePermission, bool TextWritePermission, bool CodeCheckBoxWritePermission, bool CostWritePermission)>? getWritePermission = null,
        Func<Xml.Description.Models.Text, Task>? generateDescriptionAsync = null,
        Func<Task<bool>>? shouldInstallMissingStandardAsync = null,
        Func<Task<bool>>? allowedRegenerateDescriptionAsync = null,
        Func<Task>? reloadProjectAsync = null,
        Func<ISubQuantitiesView>? getSubQuantitiesView = null,
        Func<DescriptionEditor>? getDescriptionEditor = null,
        Func<IChatView>? getChatView = null)
    {
        // The ?? fallback applies only to a null argument. With viewReadyAsync null, the field
        // becomes a delegate bound to _impl whose body returns Task.CompletedTask, so the view's
        // ready step loads nothing.
        _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
        _getBudget = getBudget ?? _impl.GetBudget;
        _getWorkCodeTextEditAsync = getWorkCodeTextEditAsync ?? _impl.GetWorkCodeTextEditAsync;
        _populateBudgetAsync = populateBudgetAsync ?? _impl.PopulateBudgetAsync;
        _budgetChangedAsync = budgetChangedAsync ?? _impl.BudgetChangedAsync;
        _saveInternalNotesAsync = saveInternalNotesAsync ?? _impl.SaveInternalNotesAsync;
        _saveDescriptionAsync = saveDescriptionAsync ?? _impl.SaveDescriptionAsync;
        _saveExternalNotesAsync = saveExternalNotesAsync ?? _impl.SaveExternalNotesAsync;
        _getMessagePrefix = getMessagePrefix ?? _impl.GetMessagePrefix;
        _getWritePermission = getWritePermission ?? _impl.GetWritePermission;
        _generateDescriptionAsync = generateDescriptionAsync ?? _impl.GenerateDescriptionAsync;
        _shouldInstallMissingStandardAsync = shouldInstallMissingStandardAsync ?? _impl.ShouldInstallMissingStandardAsync;
        _allowedRegenerateDescriptionAsync = allowedRegenerateDescriptionAsync ?? _impl.AllowedRegenerateDescriptionAsync;
        _reloadProjectAsync = reloadProjectAsync ?? _impl.ReloadProjectAsync;
        _getSubQuantitiesView = getSubQuantitiesView ?? _impl.GetSubQuantitiesView;
        _getDescriptionEditor = getDescriptionEditor ?? _impl.GetDescriptionEditor;
        _getChatView = getChatView ?? _impl.GetChatView;
    }

    /// <summary>
    /// Each member forwards its arguments unchanged and returns the delegate's result, so an
    /// exception or faulted task from a passed delegate reaches the caller directly.
    /// </summary>
    public Task ViewReadyAsync() => _viewReadyAsync();
    /// <summary>
    /// Without a getBudget delegate this returns null, which the view reads as no post, so its
    /// CanWrite is false.
    /// </summary>
    public Budget GetBudget() => _getBudget();
    public Task<DescriptionTemplate> GetWorkCodeTextEditAsync() => _getWorkCodeTextEditAsync();
    public Task PopulateBudgetAsync(DescriptionTemplate template) => _populateBudgetAsync(template);
    public Task BudgetChangedAsync(Budget budget) => _budgetChangedAsync(budget);
    public Task SaveInternalNotesAsync(string text) => _saveInternalNotesAsync(text);
    public Task SaveDescriptionAsync(string rtf, string text) => _saveDescriptionAsync(rtf, text);
    public Task SaveExternalNotesAsync(string rtf, string text) => _saveExternalNotesAsync(rtf, text);
    public string GetMessagePrefix() => _getMessagePrefix();
    public (bool UnitsWritePermission, bool CodeWritePermission, bool TextWritePermission, bool CodeCheckBoxWritePermission, bool CostWritePermission) GetWritePermission() => _getWritePermission();
    public Task GenerateDescriptionAsync(Xml.Description.Models.Text text) => _generateDescriptionAsync(text);
    public Task<bool> ShouldInstallMissingStandardAsync() => _shouldInstallMissingStandardAsync();
    public Task<bool> AllowedRegenerateDescriptionAsync() => _allowedRegenerateDescriptionAsync();
    public Task ReloadProjectAsync() => _reloadProjectAsync();
    public ISubQuantitiesView GetSubQuantitiesView() => _getSubQuantitiesView();
    public DescriptionEditor GetDescriptionEditor() => _getDescriptionEditor();
    public IChatView GetChatView() => _getChatView();
}
