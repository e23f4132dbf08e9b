/*
 * Declares the per-project subcontractor view, which offers separate asynchronous reload and
 * refresh operations for tenders.
 */
using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Budgeting.Views.Subcontractor
{
    public delegate IPresenter<ISubcontractorView> SubcontractorFactory(Guid projectId);

    public interface ISubcontractorView :
        IViewWithCommand<ISubcontractorViewCommand>
    {
        Task ReloadTendersAsync();

        Task RefreshTendersAsync();
    }
}
