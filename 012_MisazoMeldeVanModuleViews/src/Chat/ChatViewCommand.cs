/*
 * Implements the chat view's command contract by sending every call through a delegate chosen once
 * in the constructor: either a function the caller passes in or the matching default method of the
 * contract. Each of the eight public methods only invokes its stored delegate and returns the
 * result. Callers can therefore replace any single operation, for example in a test, and leave the
 * rest on the defaults. The delegate fields are readonly, so these bindings cannot change after
 * construction.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Module.Views.Chat;

namespace Misazo.MeldeVan.Module.Views.Chat;

public class ChatViewCommand : IChatViewCommand, ICommand
{
    /// <summary>
    /// The field initializer runs before the constructor body, so this instance already exists when
    /// the constructor binds the fallbacks to its methods.
    /// </summary>
    private readonly IChatViewCommand _impl = new DefaultImplementation();

    public ChatViewCommand(
        Func<INotesConverter> getNotesConverter = null,
        Func<string> getUsername = null,
        Func<Guid> getUserId = null,
        Func<Task<List<User>>> getBudgetUsersAsync = null,
        Func<Guid, Task<List<BudgetNoteRecipient>>> getBudgetNoteRecipientAsync = null,
        Func<Guid, Guid, Guid[], bool, Task> saveBudgetNoteRecipientAsync = null,
        Func<Budget, Task> saveBudgetAsync = null,
        Func<Right, Task<bool>> hasWriteRightAsync = null)
    {
        // A null argument falls back to the default method. The method group captures _impl as its
        // target, so an omitted getUserId, for example, makes GetUserId return Guid.Empty.
        _getNotesConverter = getNotesConverter ?? _impl.GetNotesConverter;
        _getUsername = getUsername ?? _impl.GetUsername;
        _getUserId = getUserId ?? _impl.GetUserId;
        _getBudgetUsersAsync = getBudgetUsersAsync ?? _impl.GetBudgetUsersAsync;
        _getBudgetNoteRecipientAsync = getBudgetNoteRecipientAsync ?? _impl.GetBudgetNoteRecipientAsync;
        _saveBudgetNoteRecipientAsync = saveBudgetNoteRecipientAsync ?? _impl.SaveBudgetNoteRecipientAsync;
        _saveBudgetAsync = saveBudgetAsync ?? _impl.SaveBudgetAsync;
        _hasWriteRightAsync = hasWriteRightAsync ?? _impl.HasWriteRightAsync;
    }
    /// <summary>
    /// All eight fields are set on every construction path, so none of the forwarding methods below
    /// can hit a null delegate.
    /// </summary>
    private readonly Func<INotesConverter> _getNotesConverter;
    private readonly Func<string> _getUsername;
    private readonly Func<Guid> _getUserId;
    private readonly Func<Task<List<User>>> _getBudgetUsersAsync;
    private readonly Func<Guid, Task<List<BudgetNoteRecipient>>> _getBudgetNoteRecipientAsync;
    private readonly Func<Guid, Guid, Guid[], bool, Task> _saveBudgetNoteRecipientAsync;
    private readonly Func<Budget, Task> _saveBudgetAsync;
    private readonly Func<Right, Task<bool>> _hasWriteRightAsync;
    public INotesConverter GetNotesConverter()
    {
        return this._getNotesConverter();
    }
    public string GetUsername()
    {
        return this._getUsername();
    }
    public Guid GetUserId()
    {
        return this._getUserId();
    }
    public Task<List<User>> GetBudgetUsersAsync()
    {
        return this._getBudgetUsersAsync();
    }
    public Task<List<BudgetNoteRecipient>> GetBudgetNoteRecipientAsync(Guid budgetId)
    {
        return this._getBudgetNoteRecipientAsync(budgetId);
    }
    /// <summary>
    /// Arguments pass through unchanged, including a null or empty userIds array. What happens to
    /// them depends only on the bound delegate.
    /// </summary>
    public Task SaveBudgetNoteRecipientAsync(Guid noteId, Guid budgetId, Guid[] userIds, bool leader)
    {
        return this._saveBudgetNoteRecipientAsync(noteId, budgetId, userIds, leader);
    }
    public Task SaveBudgetAsync(Budget budget)
    {
        return this._saveBudgetAsync(budget);
    }
    public Task<bool> HasWriteRightAsync(Right right)
    {
        return this._hasWriteRightAsync(right);
    }
    /// <summary>
    /// Declares no members, so each call made on it resolves to the default interface bodies in
    /// IChatViewCommand.
    /// </summary>
    private class DefaultImplementation : IChatViewCommand
    {
    }
}
