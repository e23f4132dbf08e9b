/*
 * Declares a command contract whose two members have default bodies that finish at once with a
 * completed task, so an implementer may override either, both or neither.
 */
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Invoicing.Views.Addition.NsNotification;

[DelegatingContractImplementation]
public interface INsNotificationViewCommand : ICommand
{
    Task SaveTextAsync(global::Misazo.MeldeVan.Domain.Entities.Text text)
    {
        return Task.CompletedTask;
    }

    Task AdditionChangedAsync(global::Misazo.MeldeVan.Domain.Entities.Addition addition)
    {
        return Task.CompletedTask;
    }
}
