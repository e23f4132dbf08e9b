/*
 * Defines the accompany letter view's command contract with default bodies: loading and saving do
 * nothing, every write right is denied, and the documents view is a new one with a default
 * command.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Module.Views.Documents.AccompanyLetter;

namespace Misazo.MeldeVan.Module.Views.Settings.AccompanyLetter;

[DelegatingContractImplementation]
public partial interface IAccompanyLetterViewCommand : ICommand
{
    public Task ViewReadyAsync() => Task.CompletedTask;

    public Task SaveAccompanyLetterAsync() => Task.CompletedTask;

    public bool HasWriteRight(Right right) => false;

    public IAccompanyLetterDocView GetDocumentsView() => new AccompanyLetterDocView(new AccompanyLetterDocViewCommand());
}
