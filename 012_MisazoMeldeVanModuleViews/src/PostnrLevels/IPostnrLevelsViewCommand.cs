/*
 * Declares the callbacks the postnr levels view raises: view ready, schema save, addition change,
 * editor refresh and chapter regeneration. Each default body returns a completed task, so an
 * implementer may skip any of them.
 */
using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Module.Views.PostnrLevels;

[DelegatingContractImplementation]
public interface IPostnrLevelsViewCommand : ICommand
{
    Task ViewReadyAsync() => Task.CompletedTask;
    Task SaveSchemaAsync() => Task.CompletedTask;
    Task AdditionChangedAsync(Addition addition) => Task.CompletedTask;
    Task RefreshPostnrEditorAsync() => Task.CompletedTask;
    Task RegenerateChaptersAsync(Guid chapterId) => Task.CompletedTask;
}
