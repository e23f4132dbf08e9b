/*
 * Import view contract whose one member loads a document from a file.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Invoicing.Views.Import
{
    public interface IImportView : IViewWithCommand<IImportViewCommand>
    {
        void LoadDocument(string file);
    }
}
