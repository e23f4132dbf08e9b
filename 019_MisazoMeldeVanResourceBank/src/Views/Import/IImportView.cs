/*
 * Contract for a view that loads a document from a file path, plus the factory delegate that
 * builds its presenter.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.ResourceBank.Views.Import
{
    public interface IImportView : IViewWithCommand<IImportViewCommand>
    {
        void LoadDocument(string file);
    }

    public delegate IPresenter<IImportView> ImportFactory();
}
