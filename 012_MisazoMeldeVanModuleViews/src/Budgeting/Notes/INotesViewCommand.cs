/*
 * Declares the callbacks a notes view uses through its command, each with a default body: a
 * converter over a System.Text.Json serializer, an empty list of notes, and a mark-read that does
 * nothing.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Infrastructure.Services;

namespace Misazo.MeldeVan.Module.Views.Budgeting.Notes
{
    [DelegatingContractImplementation]
    public interface INotesViewCommand : ICommand
    {
        INotesConverter GetNotesConverter() => new NotesConverter(new Json.SystemTextJsonSerializer());
        /// <summary>
        /// The default returns a new empty list that has already completed, so a view with no
        /// command wired up simply shows no notes.
        /// </summary>
        Task<List<BudgetNoteRecipient>> GetMyNotesAsync() => Task.FromResult(new List<BudgetNoteRecipient>());
        Task MarkReadAsync(BudgetNoteRecipient bnr) => Task.CompletedTask;
    }
}
