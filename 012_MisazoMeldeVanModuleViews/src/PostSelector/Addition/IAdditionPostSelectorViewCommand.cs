/*
 * Adds a view-ready hook to the post selector command contract; its default body returns a
 * completed task, so implementers may leave it out.
 */
using System.Threading.Tasks;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Module.Views.PostnrEditor;

namespace Misazo.MeldeVan.Module.Views.PostSelector.Addition;

[DelegatingContractImplementation]
public interface IAdditionPostSelectorViewCommand : IPostSelectorViewCommand
{
    Task ViewReadyAsync() => Task.CompletedTask;
}
