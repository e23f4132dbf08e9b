/*
 * View contract for a project's prognosis: it loads asynchronously or filters synchronously by a
 * selected chapter, and takes a write permission flag and addition keys from its caller.
 */
using System;
using System.Threading.Tasks;

using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Module.Views.PostnrEditor;

namespace Misazo.MeldeVan.Invoicing.Views.Prognosis
{
    public delegate IPresenter<IPrognosisView> PrognosisFactory(Guid projectId);

    public interface IPrognosisView : IViewWithCommand<IPrognosisViewCommand>
    {
        Task LoadPrognosisAsync(SelectedChapterArgs chapter);
        void FilterPrognosis(SelectedChapterArgs chapter);
        void SetPermission(bool canWrite);
        void SetAdditionKeys(Guid[] keys);
    }
}
