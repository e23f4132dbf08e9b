/*
 * Declares the commands a simple addition view can invoke: fetching delivery terms, reporting a
 * changed addition, and saving the simple part, description text or delivery terms, or deleting a
 * delivery term. SimplePresenter builds a SimpleViewCommand from six delegates given in the same
 * order as these members.
 */
using Autofac;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Services;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Shared;

namespace Misazo.MeldeVan.Invoicing.Views.Addition.Simple;

[DelegatingContractImplementation]
public interface ISimpleViewCommand : ICommand
{
    /// <summary>
    /// Each default body does nothing: an implementer that overrides no member returns an empty
    /// term list and completed tasks.
    /// </summary>
    public Task<List<DeliveryTerm>> GetTermsAsync() => Task.FromResult(new List<DeliveryTerm>());

    public Task AdditionChangedAsync(Domain.Entities.Addition addition) => Task.CompletedTask;

    public Task SaveAdditionSimpleAsync() => Task.CompletedTask;

    public Task SaveDescriptionTextAsync(string rtf, string plain) => Task.CompletedTask;

    public Task DeleteDeliveryTermAsync(DeliveryTerm term) => Task.CompletedTask;

    public Task SaveDeliveryTermAsync(DeliveryTerm term) => Task.CompletedTask;
}
