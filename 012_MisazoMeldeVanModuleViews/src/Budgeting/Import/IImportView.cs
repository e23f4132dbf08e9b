/*
 * Declares the import view contract, which loads a document by file name, and a delegate that
 * returns its presenter for a project id and an optional addition id.
 */
using System;
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Module.Views.Budgeting.Import;

public interface IImportView : IViewWithCommand<IImportViewCommand>
{
    void LoadDocument(string file);
}

public delegate IPresenter<IImportView> ImportFactory(Guid projectId, Guid? additionId);
