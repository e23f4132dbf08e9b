/*
 * Declares the chat view's command contract and gives every member a default body, so an
 * implementer that declares nothing still compiles and runs. Most defaults do nothing: an empty
 * string, Guid.Empty, empty lists, completed tasks, and no write right. Only GetNotesConverter
 * builds a real object.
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

[Misazo.MeldeVan.Generator.DelegatingContractImplementationAttribute]
public interface IChatViewCommand : ICommand
{
    // References to external command implementaitons
    // To be overwritten by generated source
    public INotesConverter GetNotesConverter()
    {
        // Builds a new converter and a new System.Text.Json-based serializer on every call. No
        // instance is cached or shared between callers.
        return new Misazo.MeldeVan.Infrastructure.Services.NotesConverter(new Misazo.MeldeVan.Json.SystemTextJsonSerializer());
    }
    public string GetUsername()
    {
        return string.Empty;
    }
    public Guid GetUserId()
    {
        return Guid.Empty;
    }
    public Task<List<User>> GetBudgetUsersAsync()
    {
        // Returns a new empty list for each call, so a caller that adds to it does not affect
        // later calls.
        return Task.FromResult(new List<User>());
    }
    public Task<List<BudgetNoteRecipient>> GetBudgetNoteRecipientAsync(Guid budgetId)
    {
        return Task.FromResult(new List<BudgetNoteRecipient>());
    }
    public Task SaveBudgetNoteRecipientAsync(Guid noteId, Guid budgetId, Guid[] userIds, bool leader)
    {
        return Task.CompletedTask;
    }
    public Task SaveBudgetAsync(Budget budget)
    {
        return Task.CompletedTask;
    }
    public Task<bool> HasWriteRightAsync(Right right)
    {
        // With this default, every right is reported as not writable unless a delegate replaces
        // it.
        return Task.FromResult(false);
    }
}
