/*
 * Declares a per-project subcontractor evaluation view with a settable title, loading of
 * subcontractors and a tender, and retrieval of selected revision keys.
 */
using System;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Budgeting.Views.Subcontractor.Evaluation
{
    public delegate IPresenter<IEvaluationView> EvaluationFactory(Guid projectId);

    public interface IEvaluationView :
        IViewWithCommand<IEvaluationViewCommand>
    {
        String Title { get; set; }

        void LoadSubcontractors();

        void LoadTender(Tender tender);

        Guid[] GetSelectedRevisionKeys();
    }
}
