/*
 * Declares the AmaImport view contract, whose only member loads a document by file name, and a
 * delegate that returns its presenter for a project id and an optional addition id.
 */
using System;
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Module.Views.Budgeting.AmaImport;

public delegate IPresenter<IAmaImportView> AmaImportFactory(Guid projectId, Guid? additionId);

public interface IAmaImportView : IViewWithCommand<IAmaImportViewCommand>
{
    void LoadDocument(string file);
}
