using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Module.Views.Budgeting.Revision
{
    /// <summary>
    /// Handles commands and queries for the revision view requested by its presenter.
    /// </summary>
    [DelegatingContractImplementation]
    public interface IRevisionViewCommand : ICommand
    {
        /// <summary>
        /// Is called when the view is ready.
        /// </summary>
        /// <returns>The task which completes when the response to this event is complete.</returns>
        Task ViewReadyAsync() => Task.CompletedTask;

        /// <summary>
        /// These default bodies do nothing, so an implementation overrides only the commands it
        /// handles.
        /// </summary>
        Task CancelRevisionAsync(Misazo.MeldeVan.Domain.Entities.Revision revision) => Task.CompletedTask;
        Task AdditionChangedAsync(Addition addition) => Task.CompletedTask;
        Task PrintAsync(Misazo.MeldeVan.Domain.Entities.Revision revision) => Task.CompletedTask;
        Task ReloadRequiredAsync() => Task.CompletedTask;
        /// <summary>
        /// Deleting a revision is refused unless an implementation allows it.
        /// </summary>
        bool AllowedDelete(Misazo.MeldeVan.Domain.Entities.Revision revision) => false;
        /// <summary>
        /// Defaults return empty arrays rather than null, so callers get no XML and no errors.
        /// </summary>
        Task<byte[]> GetRevisionXmlAsync(Guid revisionId) => Task.FromResult(Array.Empty<byte>());
        Task<string[]> GetRevisionXmlErrorsAsync(Guid revisionId) => Task.FromResult(Array.Empty<string>());
        Task EliminateRevisionsAsync() => Task.CompletedTask;
    }
}
